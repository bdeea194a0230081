namespace WELRITEC.BidOpeningObjection.Controls
{
    partial class CtrlObjection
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle13 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle14 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle15 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle16 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle17 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle18 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle19 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle20 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle21 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelExM = new Comm.Controls.VCL.PanelEx();
            this.panelExAnswerDetail = new Comm.Controls.VCL.PanelEx();
            this.panelEx29 = new Comm.Controls.VCL.PanelEx();
            this.labRecoveryLinkerTel = new System.Windows.Forms.Label();
            this.labRecoveryLinker = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panelEx17 = new Comm.Controls.VCL.PanelEx();
            this.panelEx18 = new Comm.Controls.VCL.PanelEx();
            this.flowAttachmentRecovery = new System.Windows.Forms.FlowLayoutPanel();
            this.panelEx19 = new Comm.Controls.VCL.PanelEx();
            this.label16 = new System.Windows.Forms.Label();
            this.panelEx20 = new Comm.Controls.VCL.PanelEx();
            this.panelEx21 = new Comm.Controls.VCL.PanelEx();
            this.labRecoveryContent = new System.Windows.Forms.Label();
            this.panelEx22 = new Comm.Controls.VCL.PanelEx();
            this.label18 = new System.Windows.Forms.Label();
            this.panelExAnswer = new Comm.Controls.VCL.PanelEx();
            this.labRecoveryTime = new System.Windows.Forms.Label();
            this.btnExpandRecovery = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panelExAskDetail = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.label7 = new System.Windows.Forms.Label();
            this.labAsklinkerEMail = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.labAsklinkerTel = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labAsklinker = new System.Windows.Forms.Label();
            this.panelEx13 = new Comm.Controls.VCL.PanelEx();
            this.panelEx14 = new Comm.Controls.VCL.PanelEx();
            this.flowAttachment = new System.Windows.Forms.FlowLayoutPanel();
            this.panelEx15 = new Comm.Controls.VCL.PanelEx();
            this.label11 = new System.Windows.Forms.Label();
            this.panelEx10 = new Comm.Controls.VCL.PanelEx();
            this.panelEx11 = new Comm.Controls.VCL.PanelEx();
            this.labAskContent = new System.Windows.Forms.Label();
            this.panelEx12 = new Comm.Controls.VCL.PanelEx();
            this.label10 = new System.Windows.Forms.Label();
            this.panelExAsk = new Comm.Controls.VCL.PanelEx();
            this.pictureBoxM = new System.Windows.Forms.PictureBox();
            this.labRecoveryStatus1 = new System.Windows.Forms.Label();
            this.btnExpandASK = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.labAskTime = new System.Windows.Forms.Label();
            this.panelExTitle = new Comm.Controls.VCL.PanelEx();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labRecoveryStatus = new System.Windows.Forms.Label();
            this.labAskTitle = new System.Windows.Forms.Label();
            this.panelExM.SuspendLayout();
            this.panelExAnswerDetail.SuspendLayout();
            this.panelEx29.SuspendLayout();
            this.panelEx17.SuspendLayout();
            this.panelEx18.SuspendLayout();
            this.panelEx19.SuspendLayout();
            this.panelEx20.SuspendLayout();
            this.panelEx21.SuspendLayout();
            this.panelEx22.SuspendLayout();
            this.panelExAnswer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnExpandRecovery)).BeginInit();
            this.panelExAskDetail.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx13.SuspendLayout();
            this.panelEx14.SuspendLayout();
            this.panelEx15.SuspendLayout();
            this.panelEx10.SuspendLayout();
            this.panelEx11.SuspendLayout();
            this.panelEx12.SuspendLayout();
            this.panelExAsk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExpandASK)).BeginInit();
            this.panelExTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelExM
            // 
            this.panelExM.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.RoyalBlue;
            tBorderRenderStyle1.LineWidth = 1F;
            this.panelExM.BorderRenderStyle = tBorderRenderStyle1;
            this.panelExM.Controls.Add(this.panelExAnswerDetail);
            this.panelExM.Controls.Add(this.panelExAnswer);
            this.panelExM.Controls.Add(this.panelExAskDetail);
            this.panelExM.Controls.Add(this.panelExAsk);
            this.panelExM.Controls.Add(this.panelExTitle);
            this.panelExM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExM.Location = new System.Drawing.Point(0, 0);
            this.panelExM.Margin = new System.Windows.Forms.Padding(0);
            this.panelExM.Name = "panelExM";
            this.panelExM.Size = new System.Drawing.Size(700, 435);
            this.panelExM.TabIndex = 62;
            // 
            // panelExAnswerDetail
            // 
            this.panelExAnswerDetail.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.RoyalBlue;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelExAnswerDetail.BorderRenderStyle = tBorderRenderStyle2;
            this.panelExAnswerDetail.Controls.Add(this.panelEx29);
            this.panelExAnswerDetail.Controls.Add(this.panelEx17);
            this.panelExAnswerDetail.Controls.Add(this.panelEx20);
            this.panelExAnswerDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelExAnswerDetail.Location = new System.Drawing.Point(0, 281);
            this.panelExAnswerDetail.Margin = new System.Windows.Forms.Padding(0);
            this.panelExAnswerDetail.Name = "panelExAnswerDetail";
            this.panelExAnswerDetail.Padding = new System.Windows.Forms.Padding(2, 3, 2, 1);
            this.panelExAnswerDetail.Size = new System.Drawing.Size(700, 155);
            this.panelExAnswerDetail.TabIndex = 68;
            // 
            // panelEx29
            // 
            this.panelEx29.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.RoyalBlue;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx29.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx29.Controls.Add(this.labRecoveryLinkerTel);
            this.panelEx29.Controls.Add(this.labRecoveryLinker);
            this.panelEx29.Controls.Add(this.label4);
            this.panelEx29.Controls.Add(this.label5);
            this.panelEx29.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx29.Location = new System.Drawing.Point(2, 121);
            this.panelEx29.Margin = new System.Windows.Forms.Padding(1);
            this.panelEx29.Name = "panelEx29";
            this.panelEx29.Size = new System.Drawing.Size(696, 33);
            this.panelEx29.TabIndex = 67;
            // 
            // labRecoveryLinkerTel
            // 
            this.labRecoveryLinkerTel.AutoEllipsis = true;
            this.labRecoveryLinkerTel.Location = new System.Drawing.Point(329, 10);
            this.labRecoveryLinkerTel.Name = "labRecoveryLinkerTel";
            this.labRecoveryLinkerTel.Size = new System.Drawing.Size(107, 17);
            this.labRecoveryLinkerTel.TabIndex = 3;
            // 
            // labRecoveryLinker
            // 
            this.labRecoveryLinker.AutoEllipsis = true;
            this.labRecoveryLinker.Location = new System.Drawing.Point(153, 10);
            this.labRecoveryLinker.Name = "labRecoveryLinker";
            this.labRecoveryLinker.Size = new System.Drawing.Size(92, 17);
            this.labRecoveryLinker.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label4.Location = new System.Drawing.Point(98, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 17);
            this.label4.TabIndex = 32;
            this.label4.Text = "联系人：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label5.Location = new System.Drawing.Point(251, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 17);
            this.label5.TabIndex = 33;
            this.label5.Text = "联系人电话：";
            // 
            // panelEx17
            // 
            this.panelEx17.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.RoyalBlue;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelEx17.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx17.Controls.Add(this.panelEx18);
            this.panelEx17.Controls.Add(this.panelEx19);
            this.panelEx17.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx17.Location = new System.Drawing.Point(2, 85);
            this.panelEx17.Margin = new System.Windows.Forms.Padding(1);
            this.panelEx17.Name = "panelEx17";
            this.panelEx17.Size = new System.Drawing.Size(696, 36);
            this.panelEx17.TabIndex = 71;
            // 
            // panelEx18
            // 
            this.panelEx18.BackColor = System.Drawing.SystemColors.InactiveCaption;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.RoyalBlue;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx18.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx18.Controls.Add(this.flowAttachmentRecovery);
            this.panelEx18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx18.Location = new System.Drawing.Point(98, 0);
            this.panelEx18.Margin = new System.Windows.Forms.Padding(1);
            this.panelEx18.Name = "panelEx18";
            this.panelEx18.Size = new System.Drawing.Size(598, 36);
            this.panelEx18.TabIndex = 67;
            // 
            // flowAttachmentRecovery
            // 
            this.flowAttachmentRecovery.AutoScroll = true;
            this.flowAttachmentRecovery.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.flowAttachmentRecovery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowAttachmentRecovery.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.flowAttachmentRecovery.Location = new System.Drawing.Point(0, 0);
            this.flowAttachmentRecovery.Name = "flowAttachmentRecovery";
            this.flowAttachmentRecovery.Padding = new System.Windows.Forms.Padding(5, 5, 0, 4);
            this.flowAttachmentRecovery.Size = new System.Drawing.Size(598, 36);
            this.flowAttachmentRecovery.TabIndex = 60;
            // 
            // panelEx19
            // 
            this.panelEx19.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.RoyalBlue;
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.panelEx19.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx19.Controls.Add(this.label16);
            this.panelEx19.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx19.Location = new System.Drawing.Point(0, 0);
            this.panelEx19.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx19.Name = "panelEx19";
            this.panelEx19.Padding = new System.Windows.Forms.Padding(2, 3, 0, 0);
            this.panelEx19.Size = new System.Drawing.Size(98, 36);
            this.panelEx19.TabIndex = 66;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(25, 10);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(68, 17);
            this.label16.TabIndex = 26;
            this.label16.Text = "异议附件：";
            // 
            // panelEx20
            // 
            this.panelEx20.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.RoyalBlue;
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.panelEx20.BorderRenderStyle = tBorderRenderStyle7;
            this.panelEx20.Controls.Add(this.panelEx21);
            this.panelEx20.Controls.Add(this.panelEx22);
            this.panelEx20.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx20.Location = new System.Drawing.Point(2, 3);
            this.panelEx20.Margin = new System.Windows.Forms.Padding(1);
            this.panelEx20.Name = "panelEx20";
            this.panelEx20.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.panelEx20.Size = new System.Drawing.Size(696, 82);
            this.panelEx20.TabIndex = 82;
            // 
            // panelEx21
            // 
            this.panelEx21.BackColor = System.Drawing.SystemColors.InactiveBorder;
            tBorderRenderStyle8.LineColor = System.Drawing.Color.RoyalBlue;
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.panelEx21.BorderRenderStyle = tBorderRenderStyle8;
            this.panelEx21.Controls.Add(this.labRecoveryContent);
            this.panelEx21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx21.Location = new System.Drawing.Point(98, 0);
            this.panelEx21.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx21.Name = "panelEx21";
            this.panelEx21.Padding = new System.Windows.Forms.Padding(2, 3, 0, 0);
            this.panelEx21.Size = new System.Drawing.Size(598, 80);
            this.panelEx21.TabIndex = 67;
            // 
            // labRecoveryContent
            // 
            this.labRecoveryContent.Location = new System.Drawing.Point(3, 3);
            this.labRecoveryContent.Name = "labRecoveryContent";
            this.labRecoveryContent.Size = new System.Drawing.Size(594, 76);
            this.labRecoveryContent.TabIndex = 2;
            // 
            // panelEx22
            // 
            this.panelEx22.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle9.LineColor = System.Drawing.Color.RoyalBlue;
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.panelEx22.BorderRenderStyle = tBorderRenderStyle9;
            this.panelEx22.Controls.Add(this.label18);
            this.panelEx22.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx22.Location = new System.Drawing.Point(0, 0);
            this.panelEx22.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx22.Name = "panelEx22";
            this.panelEx22.Padding = new System.Windows.Forms.Padding(2, 3, 0, 0);
            this.panelEx22.Size = new System.Drawing.Size(98, 80);
            this.panelEx22.TabIndex = 66;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(49, 7);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(44, 17);
            this.label18.TabIndex = 34;
            this.label18.Text = "内容：";
            // 
            // panelExAnswer
            // 
            this.panelExAnswer.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle10.LineColor = System.Drawing.Color.RoyalBlue;
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowTopLine = false;
            this.panelExAnswer.BorderRenderStyle = tBorderRenderStyle10;
            this.panelExAnswer.Controls.Add(this.labRecoveryTime);
            this.panelExAnswer.Controls.Add(this.btnExpandRecovery);
            this.panelExAnswer.Controls.Add(this.label3);
            this.panelExAnswer.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelExAnswer.Location = new System.Drawing.Point(0, 241);
            this.panelExAnswer.Margin = new System.Windows.Forms.Padding(0);
            this.panelExAnswer.Name = "panelExAnswer";
            this.panelExAnswer.Size = new System.Drawing.Size(700, 40);
            this.panelExAnswer.TabIndex = 64;
            // 
            // labRecoveryTime
            // 
            this.labRecoveryTime.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labRecoveryTime.AutoEllipsis = true;
            this.labRecoveryTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labRecoveryTime.Location = new System.Drawing.Point(77, 11);
            this.labRecoveryTime.Name = "labRecoveryTime";
            this.labRecoveryTime.Size = new System.Drawing.Size(177, 19);
            this.labRecoveryTime.TabIndex = 5;
            // 
            // btnExpandRecovery
            // 
            this.btnExpandRecovery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExpandRecovery.BackgroundImage = global::WELRITEC.BidOpeningObjection.Properties.Resources.BracketRightThin;
            this.btnExpandRecovery.Location = new System.Drawing.Point(667, 8);
            this.btnExpandRecovery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnExpandRecovery.Name = "btnExpandRecovery";
            this.btnExpandRecovery.Size = new System.Drawing.Size(24, 24);
            this.btnExpandRecovery.TabIndex = 4;
            this.btnExpandRecovery.TabStop = false;
            this.btnExpandRecovery.Click += new System.EventHandler(this.btnExpandRecovery_Click);
            this.btnExpandRecovery.MouseEnter += new System.EventHandler(this.btnExpandRecovery_MouseEnter);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(22, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 19);
            this.label3.TabIndex = 1;
            this.label3.Text = "回复：";
            // 
            // panelExAskDetail
            // 
            this.panelExAskDetail.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle11.LineColor = System.Drawing.Color.RoyalBlue;
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowTopLine = false;
            this.panelExAskDetail.BorderRenderStyle = tBorderRenderStyle11;
            this.panelExAskDetail.Controls.Add(this.panelEx2);
            this.panelExAskDetail.Controls.Add(this.panelEx13);
            this.panelExAskDetail.Controls.Add(this.panelEx10);
            this.panelExAskDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelExAskDetail.Location = new System.Drawing.Point(0, 82);
            this.panelExAskDetail.Margin = new System.Windows.Forms.Padding(1);
            this.panelExAskDetail.Name = "panelExAskDetail";
            this.panelExAskDetail.Padding = new System.Windows.Forms.Padding(2, 3, 3, 1);
            this.panelExAskDetail.Size = new System.Drawing.Size(700, 159);
            this.panelExAskDetail.TabIndex = 65;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle12.LineColor = System.Drawing.Color.RoyalBlue;
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowBottomLine = false;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            tBorderRenderStyle12.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle12;
            this.panelEx2.Controls.Add(this.panelEx3);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(2, 121);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(1);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(695, 36);
            this.panelEx2.TabIndex = 67;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle13.LineColor = System.Drawing.Color.RoyalBlue;
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowBottomLine = false;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle13;
            this.panelEx3.Controls.Add(this.label7);
            this.panelEx3.Controls.Add(this.labAsklinkerEMail);
            this.panelEx3.Controls.Add(this.label9);
            this.panelEx3.Controls.Add(this.labAsklinkerTel);
            this.panelEx3.Controls.Add(this.label8);
            this.panelEx3.Controls.Add(this.labAsklinker);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx3.Location = new System.Drawing.Point(0, 0);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Padding = new System.Windows.Forms.Padding(2, 3, 0, 0);
            this.panelEx3.Size = new System.Drawing.Size(695, 36);
            this.panelEx3.TabIndex = 67;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label7.Location = new System.Drawing.Point(98, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 17);
            this.label7.TabIndex = 32;
            this.label7.Text = "联系人：";
            // 
            // labAsklinkerEMail
            // 
            this.labAsklinkerEMail.AutoEllipsis = true;
            this.labAsklinkerEMail.Location = new System.Drawing.Point(523, 10);
            this.labAsklinkerEMail.Name = "labAsklinkerEMail";
            this.labAsklinkerEMail.Size = new System.Drawing.Size(169, 17);
            this.labAsklinkerEMail.TabIndex = 4;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label9.Location = new System.Drawing.Point(438, 10);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 17);
            this.label9.TabIndex = 34;
            this.label9.Text = "联系人邮件：";
            // 
            // labAsklinkerTel
            // 
            this.labAsklinkerTel.Location = new System.Drawing.Point(329, 10);
            this.labAsklinkerTel.Name = "labAsklinkerTel";
            this.labAsklinkerTel.Size = new System.Drawing.Size(102, 17);
            this.labAsklinkerTel.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label8.Location = new System.Drawing.Point(251, 10);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 17);
            this.label8.TabIndex = 33;
            this.label8.Text = "联系人电话：";
            // 
            // labAsklinker
            // 
            this.labAsklinker.AutoEllipsis = true;
            this.labAsklinker.Location = new System.Drawing.Point(151, 10);
            this.labAsklinker.Name = "labAsklinker";
            this.labAsklinker.Size = new System.Drawing.Size(89, 17);
            this.labAsklinker.TabIndex = 3;
            // 
            // panelEx13
            // 
            this.panelEx13.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle14.LineColor = System.Drawing.Color.RoyalBlue;
            tBorderRenderStyle14.LineWidth = 1F;
            tBorderRenderStyle14.ShowBottomLine = false;
            tBorderRenderStyle14.ShowLeftLine = false;
            tBorderRenderStyle14.ShowRightLine = false;
            tBorderRenderStyle14.ShowTopLine = false;
            this.panelEx13.BorderRenderStyle = tBorderRenderStyle14;
            this.panelEx13.Controls.Add(this.panelEx14);
            this.panelEx13.Controls.Add(this.panelEx15);
            this.panelEx13.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx13.Location = new System.Drawing.Point(2, 85);
            this.panelEx13.Margin = new System.Windows.Forms.Padding(1, 10, 1, 1);
            this.panelEx13.Name = "panelEx13";
            this.panelEx13.Size = new System.Drawing.Size(695, 36);
            this.panelEx13.TabIndex = 71;
            // 
            // panelEx14
            // 
            this.panelEx14.BackColor = System.Drawing.SystemColors.InactiveBorder;
            tBorderRenderStyle15.LineColor = System.Drawing.Color.RoyalBlue;
            tBorderRenderStyle15.LineWidth = 1F;
            tBorderRenderStyle15.ShowBottomLine = false;
            tBorderRenderStyle15.ShowLeftLine = false;
            tBorderRenderStyle15.ShowRightLine = false;
            tBorderRenderStyle15.ShowTopLine = false;
            this.panelEx14.BorderRenderStyle = tBorderRenderStyle15;
            this.panelEx14.Controls.Add(this.flowAttachment);
            this.panelEx14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx14.Location = new System.Drawing.Point(98, 0);
            this.panelEx14.Name = "panelEx14";
            this.panelEx14.Size = new System.Drawing.Size(597, 36);
            this.panelEx14.TabIndex = 67;
            // 
            // flowAttachment
            // 
            this.flowAttachment.AutoScroll = true;
            this.flowAttachment.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.flowAttachment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowAttachment.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.flowAttachment.Location = new System.Drawing.Point(0, 0);
            this.flowAttachment.Name = "flowAttachment";
            this.flowAttachment.Padding = new System.Windows.Forms.Padding(5, 5, 0, 4);
            this.flowAttachment.Size = new System.Drawing.Size(597, 36);
            this.flowAttachment.TabIndex = 60;
            // 
            // panelEx15
            // 
            this.panelEx15.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle16.LineColor = System.Drawing.Color.RoyalBlue;
            tBorderRenderStyle16.LineWidth = 1F;
            tBorderRenderStyle16.ShowBottomLine = false;
            tBorderRenderStyle16.ShowLeftLine = false;
            tBorderRenderStyle16.ShowRightLine = false;
            tBorderRenderStyle16.ShowTopLine = false;
            this.panelEx15.BorderRenderStyle = tBorderRenderStyle16;
            this.panelEx15.Controls.Add(this.label11);
            this.panelEx15.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx15.Location = new System.Drawing.Point(0, 0);
            this.panelEx15.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx15.Name = "panelEx15";
            this.panelEx15.Padding = new System.Windows.Forms.Padding(2, 3, 0, 0);
            this.panelEx15.Size = new System.Drawing.Size(98, 36);
            this.panelEx15.TabIndex = 66;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(26, 10);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 17);
            this.label11.TabIndex = 26;
            this.label11.Text = "异议附件：";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelEx10
            // 
            this.panelEx10.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle17.LineColor = System.Drawing.Color.RoyalBlue;
            tBorderRenderStyle17.LineWidth = 1F;
            tBorderRenderStyle17.ShowBottomLine = false;
            tBorderRenderStyle17.ShowLeftLine = false;
            tBorderRenderStyle17.ShowRightLine = false;
            tBorderRenderStyle17.ShowTopLine = false;
            this.panelEx10.BorderRenderStyle = tBorderRenderStyle17;
            this.panelEx10.Controls.Add(this.panelEx11);
            this.panelEx10.Controls.Add(this.panelEx12);
            this.panelEx10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx10.Location = new System.Drawing.Point(2, 3);
            this.panelEx10.Margin = new System.Windows.Forms.Padding(1, 1, 1, 10);
            this.panelEx10.Name = "panelEx10";
            this.panelEx10.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.panelEx10.Size = new System.Drawing.Size(695, 82);
            this.panelEx10.TabIndex = 70;
            // 
            // panelEx11
            // 
            this.panelEx11.BackColor = System.Drawing.SystemColors.InactiveBorder;
            tBorderRenderStyle18.LineColor = System.Drawing.Color.RoyalBlue;
            tBorderRenderStyle18.LineWidth = 1F;
            tBorderRenderStyle18.ShowBottomLine = false;
            tBorderRenderStyle18.ShowLeftLine = false;
            tBorderRenderStyle18.ShowRightLine = false;
            tBorderRenderStyle18.ShowTopLine = false;
            this.panelEx11.BorderRenderStyle = tBorderRenderStyle18;
            this.panelEx11.Controls.Add(this.labAskContent);
            this.panelEx11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx11.Location = new System.Drawing.Point(98, 0);
            this.panelEx11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Padding = new System.Windows.Forms.Padding(2, 3, 0, 0);
            this.panelEx11.Size = new System.Drawing.Size(597, 80);
            this.panelEx11.TabIndex = 67;
            // 
            // labAskContent
            // 
            this.labAskContent.AutoEllipsis = true;
            this.labAskContent.Location = new System.Drawing.Point(3, 4);
            this.labAskContent.Name = "labAskContent";
            this.labAskContent.Size = new System.Drawing.Size(591, 74);
            this.labAskContent.TabIndex = 2;
            // 
            // panelEx12
            // 
            this.panelEx12.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle19.LineColor = System.Drawing.Color.RoyalBlue;
            tBorderRenderStyle19.LineWidth = 1F;
            tBorderRenderStyle19.ShowBottomLine = false;
            tBorderRenderStyle19.ShowLeftLine = false;
            tBorderRenderStyle19.ShowRightLine = false;
            tBorderRenderStyle19.ShowTopLine = false;
            this.panelEx12.BorderRenderStyle = tBorderRenderStyle19;
            this.panelEx12.Controls.Add(this.label10);
            this.panelEx12.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx12.Location = new System.Drawing.Point(0, 0);
            this.panelEx12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx12.Name = "panelEx12";
            this.panelEx12.Padding = new System.Windows.Forms.Padding(2, 3, 0, 0);
            this.panelEx12.Size = new System.Drawing.Size(98, 80);
            this.panelEx12.TabIndex = 66;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(49, 7);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(44, 17);
            this.label10.TabIndex = 34;
            this.label10.Text = "内容：";
            // 
            // panelExAsk
            // 
            this.panelExAsk.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle20.LineColor = System.Drawing.Color.RoyalBlue;
            tBorderRenderStyle20.LineWidth = 1F;
            this.panelExAsk.BorderRenderStyle = tBorderRenderStyle20;
            this.panelExAsk.Controls.Add(this.pictureBoxM);
            this.panelExAsk.Controls.Add(this.labRecoveryStatus1);
            this.panelExAsk.Controls.Add(this.btnExpandASK);
            this.panelExAsk.Controls.Add(this.label2);
            this.panelExAsk.Controls.Add(this.labAskTime);
            this.panelExAsk.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelExAsk.Location = new System.Drawing.Point(0, 42);
            this.panelExAsk.Margin = new System.Windows.Forms.Padding(0);
            this.panelExAsk.Name = "panelExAsk";
            this.panelExAsk.Size = new System.Drawing.Size(700, 40);
            this.panelExAsk.TabIndex = 66;
            // 
            // pictureBoxM
            // 
            this.pictureBoxM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxM.Image = global::WELRITEC.BidOpeningObjection.Properties.Resources.标记;
            this.pictureBoxM.Location = new System.Drawing.Point(1, 1);
            this.pictureBoxM.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxM.Name = "pictureBoxM";
            this.pictureBoxM.Size = new System.Drawing.Size(21, 30);
            this.pictureBoxM.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxM.TabIndex = 5;
            this.pictureBoxM.TabStop = false;
            // 
            // labRecoveryStatus1
            // 
            this.labRecoveryStatus1.AutoSize = true;
            this.labRecoveryStatus1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labRecoveryStatus1.Location = new System.Drawing.Point(587, 11);
            this.labRecoveryStatus1.Name = "labRecoveryStatus1";
            this.labRecoveryStatus1.Size = new System.Drawing.Size(48, 19);
            this.labRecoveryStatus1.TabIndex = 4;
            this.labRecoveryStatus1.Text = "未回复";
            // 
            // btnExpandASK
            // 
            this.btnExpandASK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExpandASK.BackgroundImage = global::WELRITEC.BidOpeningObjection.Properties.Resources.BracketRightThin;
            this.btnExpandASK.Location = new System.Drawing.Point(667, 8);
            this.btnExpandASK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnExpandASK.Name = "btnExpandASK";
            this.btnExpandASK.Size = new System.Drawing.Size(24, 24);
            this.btnExpandASK.TabIndex = 3;
            this.btnExpandASK.TabStop = false;
            this.btnExpandASK.Click += new System.EventHandler(this.btnExpandASK_Click);
            this.btnExpandASK.MouseEnter += new System.EventHandler(this.btnExpandASK_MouseEnter);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(22, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 19);
            this.label2.TabIndex = 0;
            this.label2.Text = "提问：";
            // 
            // labAskTime
            // 
            this.labAskTime.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labAskTime.AutoEllipsis = true;
            this.labAskTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labAskTime.Location = new System.Drawing.Point(76, 11);
            this.labAskTime.Name = "labAskTime";
            this.labAskTime.Size = new System.Drawing.Size(178, 19);
            this.labAskTime.TabIndex = 0;
            // 
            // panelExTitle
            // 
            this.panelExTitle.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle21.LineColor = System.Drawing.Color.RoyalBlue;
            tBorderRenderStyle21.LineWidth = 1F;
            tBorderRenderStyle21.ShowBottomLine = false;
            this.panelExTitle.BorderRenderStyle = tBorderRenderStyle21;
            this.panelExTitle.Controls.Add(this.pictureBox1);
            this.panelExTitle.Controls.Add(this.labRecoveryStatus);
            this.panelExTitle.Controls.Add(this.labAskTitle);
            this.panelExTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelExTitle.Location = new System.Drawing.Point(0, 0);
            this.panelExTitle.Margin = new System.Windows.Forms.Padding(0);
            this.panelExTitle.Name = "panelExTitle";
            this.panelExTitle.Size = new System.Drawing.Size(700, 42);
            this.panelExTitle.TabIndex = 67;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = global::WELRITEC.BidOpeningObjection.Properties.Resources.标记;
            this.pictureBox1.Location = new System.Drawing.Point(1, 1);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(21, 30);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // labRecoveryStatus
            // 
            this.labRecoveryStatus.AutoSize = true;
            this.labRecoveryStatus.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labRecoveryStatus.Location = new System.Drawing.Point(629, 13);
            this.labRecoveryStatus.Name = "labRecoveryStatus";
            this.labRecoveryStatus.Size = new System.Drawing.Size(48, 19);
            this.labRecoveryStatus.TabIndex = 2;
            this.labRecoveryStatus.Text = "未回复";
            // 
            // labAskTitle
            // 
            this.labAskTitle.AutoEllipsis = true;
            this.labAskTitle.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labAskTitle.Location = new System.Drawing.Point(28, 13);
            this.labAskTitle.Name = "labAskTitle";
            this.labAskTitle.Size = new System.Drawing.Size(586, 19);
            this.labAskTitle.TabIndex = 1;
            this.labAskTitle.Text = "主体标题";
            // 
            // CtrlObjection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelExM);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 10);
            this.Name = "CtrlObjection";
            this.Size = new System.Drawing.Size(700, 435);
            this.Load += new System.EventHandler(this.CtrlObjection_Load);
            this.panelExM.ResumeLayout(false);
            this.panelExAnswerDetail.ResumeLayout(false);
            this.panelEx29.ResumeLayout(false);
            this.panelEx29.PerformLayout();
            this.panelEx17.ResumeLayout(false);
            this.panelEx18.ResumeLayout(false);
            this.panelEx19.ResumeLayout(false);
            this.panelEx19.PerformLayout();
            this.panelEx20.ResumeLayout(false);
            this.panelEx21.ResumeLayout(false);
            this.panelEx22.ResumeLayout(false);
            this.panelEx22.PerformLayout();
            this.panelExAnswer.ResumeLayout(false);
            this.panelExAnswer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnExpandRecovery)).EndInit();
            this.panelExAskDetail.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.panelEx13.ResumeLayout(false);
            this.panelEx14.ResumeLayout(false);
            this.panelEx15.ResumeLayout(false);
            this.panelEx15.PerformLayout();
            this.panelEx10.ResumeLayout(false);
            this.panelEx11.ResumeLayout(false);
            this.panelEx12.ResumeLayout(false);
            this.panelEx12.PerformLayout();
            this.panelExAsk.ResumeLayout(false);
            this.panelExAsk.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnExpandASK)).EndInit();
            this.panelExTitle.ResumeLayout(false);
            this.panelExTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx panelExM;
        private Comm.Controls.VCL.PanelEx panelExTitle;
        private Comm.Controls.VCL.PanelEx panelExAsk;
        private Comm.Controls.VCL.PanelEx panelExAskDetail;
        private Comm.Controls.VCL.PanelEx panelExAnswer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox btnExpandASK;
        private System.Windows.Forms.Label labAskTitle;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labAskTime;
        private System.Windows.Forms.PictureBox btnExpandRecovery;
        private System.Windows.Forms.Label labRecoveryStatus;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private Comm.Controls.VCL.PanelEx panelEx10;
        private Comm.Controls.VCL.PanelEx panelEx11;
        private Comm.Controls.VCL.PanelEx panelEx12;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private Comm.Controls.VCL.PanelEx panelEx13;
        private Comm.Controls.VCL.PanelEx panelEx14;
        private Comm.Controls.VCL.PanelEx panelEx15;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label labAskContent;
        private System.Windows.Forms.Label labAsklinkerEMail;
        private System.Windows.Forms.Label labAsklinkerTel;
        private System.Windows.Forms.Label labAsklinker;
        private Comm.Controls.VCL.PanelEx panelExAnswerDetail;
        private Comm.Controls.VCL.PanelEx panelEx17;
        private Comm.Controls.VCL.PanelEx panelEx18;
        private Comm.Controls.VCL.PanelEx panelEx19;
        private System.Windows.Forms.Label label16;
        private Comm.Controls.VCL.PanelEx panelEx20;
        private Comm.Controls.VCL.PanelEx panelEx21;
        private System.Windows.Forms.Label labRecoveryContent;
        private Comm.Controls.VCL.PanelEx panelEx22;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label labRecoveryLinkerTel;
        private Comm.Controls.VCL.PanelEx panelEx29;
        private System.Windows.Forms.Label labRecoveryLinker;
        private System.Windows.Forms.Label labRecoveryTime;
        private System.Windows.Forms.FlowLayoutPanel flowAttachmentRecovery;
        private System.Windows.Forms.FlowLayoutPanel flowAttachment;
        private System.Windows.Forms.Label labRecoveryStatus1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBoxM;
    }
}
