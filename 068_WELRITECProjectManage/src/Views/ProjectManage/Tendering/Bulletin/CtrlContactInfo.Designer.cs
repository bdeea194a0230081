namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin
{
    partial class CtrlContactInfo
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlContactInfo));
            this.pnlAgent4 = new Comm.Controls.VCL.PanelEx();
            this.label15 = new System.Windows.Forms.Label();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.txtAgentLinkerAddress = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlAgent3 = new Comm.Controls.VCL.PanelEx();
            this.label16 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.txtAgentLinkerEmail = new System.Windows.Forms.TextBox();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.txtAgentLinkerTel = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlAgent2 = new Comm.Controls.VCL.PanelEx();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panelEx7 = new Comm.Controls.VCL.PanelEx();
            this.txtAgentLinkerName = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.panelEx8 = new Comm.Controls.VCL.PanelEx();
            this.txtAgentName = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.pnlAgent1 = new Comm.Controls.VCL.PanelEx();
            this.label13 = new System.Windows.Forms.Label();
            this.panelPartFourBody3 = new Comm.Controls.VCL.PanelEx();
            this.label4 = new System.Windows.Forms.Label();
            this.panelEx25 = new Comm.Controls.VCL.PanelEx();
            this.txtBuyersLinkerAddress = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.panelPartFourBody2 = new Comm.Controls.VCL.PanelEx();
            this.label14 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.panelEx24 = new Comm.Controls.VCL.PanelEx();
            this.txtBuyersLinkerEmail = new System.Windows.Forms.TextBox();
            this.panelEx22 = new Comm.Controls.VCL.PanelEx();
            this.txtBuyersLinkerTel = new System.Windows.Forms.TextBox();
            this.lblPurchaserLinkerEmail = new System.Windows.Forms.Label();
            this.lblPurchaserLinkerTel = new System.Windows.Forms.Label();
            this.panelPartFourBody1 = new Comm.Controls.VCL.PanelEx();
            this.label3 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.panelEx23 = new Comm.Controls.VCL.PanelEx();
            this.txtBuyersLinkerName = new System.Windows.Forms.TextBox();
            this.lblPurchaserLinkerName = new System.Windows.Forms.Label();
            this.panelEx33 = new Comm.Controls.VCL.PanelEx();
            this.txtBuyersName = new System.Windows.Forms.TextBox();
            this.lblPurchaserName = new System.Windows.Forms.Label();
            this.panelPartTwoHeader = new Comm.Controls.VCL.PanelEx();
            this.label10 = new System.Windows.Forms.Label();
            this.picLoadingContactInfo = new System.Windows.Forms.PictureBox();
            this.pnlAgent4.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlAgent3.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.pnlAgent2.SuspendLayout();
            this.panelEx7.SuspendLayout();
            this.panelEx8.SuspendLayout();
            this.pnlAgent1.SuspendLayout();
            this.panelPartFourBody3.SuspendLayout();
            this.panelEx25.SuspendLayout();
            this.panelPartFourBody2.SuspendLayout();
            this.panelEx24.SuspendLayout();
            this.panelEx22.SuspendLayout();
            this.panelPartFourBody1.SuspendLayout();
            this.panelEx23.SuspendLayout();
            this.panelEx33.SuspendLayout();
            this.panelPartTwoHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoadingContactInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlAgent4
            // 
            this.pnlAgent4.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle1.LineWidth = 0.5F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlAgent4.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlAgent4.Controls.Add(this.label15);
            this.pnlAgent4.Controls.Add(this.panelEx2);
            this.pnlAgent4.Controls.Add(this.label1);
            this.pnlAgent4.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAgent4.Location = new System.Drawing.Point(0, 294);
            this.pnlAgent4.Margin = new System.Windows.Forms.Padding(4);
            this.pnlAgent4.Name = "pnlAgent4";
            this.pnlAgent4.Size = new System.Drawing.Size(946, 40);
            this.pnlAgent4.TabIndex = 138;
            this.pnlAgent4.TabStop = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(97, 14);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(17, 17);
            this.label15.TabIndex = 122;
            this.label15.Text = "* ";
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle2.LineWidth = 0.5F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx2.Controls.Add(this.txtAgentLinkerAddress);
            this.panelEx2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx2.ForeColor = System.Drawing.Color.FromArgb(179, 187, 205);
            this.panelEx2.Location = new System.Drawing.Point(153, 4);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(775, 32);
            this.panelEx2.TabIndex = 1;
            // 
            // txtAgentLinkerAddress
            // 
            this.txtAgentLinkerAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAgentLinkerAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAgentLinkerAddress.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtAgentLinkerAddress.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.txtAgentLinkerAddress.Location = new System.Drawing.Point(4, 7);
            this.txtAgentLinkerAddress.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtAgentLinkerAddress.MaxLength = 100;
            this.txtAgentLinkerAddress.Name = "txtAgentLinkerAddress";
            this.txtAgentLinkerAddress.Size = new System.Drawing.Size(767, 18);
            this.txtAgentLinkerAddress.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.label1.Location = new System.Drawing.Point(113, 11);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 19);
            this.label1.TabIndex = 114;
            this.label1.Text = "地址";
            // 
            // pnlAgent3
            // 
            this.pnlAgent3.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle3.LineWidth = 0.5F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlAgent3.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlAgent3.Controls.Add(this.label16);
            this.pnlAgent3.Controls.Add(this.label2);
            this.pnlAgent3.Controls.Add(this.panelEx4);
            this.pnlAgent3.Controls.Add(this.panelEx5);
            this.pnlAgent3.Controls.Add(this.label5);
            this.pnlAgent3.Controls.Add(this.label6);
            this.pnlAgent3.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAgent3.Location = new System.Drawing.Point(0, 254);
            this.pnlAgent3.Margin = new System.Windows.Forms.Padding(4);
            this.pnlAgent3.Name = "pnlAgent3";
            this.pnlAgent3.Size = new System.Drawing.Size(946, 40);
            this.pnlAgent3.TabIndex = 137;
            this.pnlAgent3.TabStop = true;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label16.ForeColor = System.Drawing.Color.Red;
            this.label16.Location = new System.Drawing.Point(547, 14);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(17, 17);
            this.label16.TabIndex = 122;
            this.label16.Text = "* ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(97, 14);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 17);
            this.label2.TabIndex = 120;
            this.label2.Text = "* ";
            // 
            // panelEx4
            // 
            this.panelEx4.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle4.LineWidth = 0.5F;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx4.Controls.Add(this.txtAgentLinkerEmail);
            this.panelEx4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx4.ForeColor = System.Drawing.Color.FromArgb(179, 187, 205);
            this.panelEx4.Location = new System.Drawing.Point(603, 4);
            this.panelEx4.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(326, 32);
            this.panelEx4.TabIndex = 0;
            // 
            // txtAgentLinkerEmail
            // 
            this.txtAgentLinkerEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAgentLinkerEmail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAgentLinkerEmail.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtAgentLinkerEmail.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.txtAgentLinkerEmail.Location = new System.Drawing.Point(4, 7);
            this.txtAgentLinkerEmail.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtAgentLinkerEmail.MaxLength = 50;
            this.txtAgentLinkerEmail.Name = "txtAgentLinkerEmail";
            this.txtAgentLinkerEmail.Size = new System.Drawing.Size(319, 18);
            this.txtAgentLinkerEmail.TabIndex = 8;
            // 
            // panelEx5
            // 
            this.panelEx5.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle5.LineWidth = 0.5F;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx5.Controls.Add(this.txtAgentLinkerTel);
            this.panelEx5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx5.ForeColor = System.Drawing.Color.FromArgb(179, 187, 205);
            this.panelEx5.Location = new System.Drawing.Point(153, 4);
            this.panelEx5.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(325, 32);
            this.panelEx5.TabIndex = 1;
            // 
            // txtAgentLinkerTel
            // 
            this.txtAgentLinkerTel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAgentLinkerTel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAgentLinkerTel.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtAgentLinkerTel.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.txtAgentLinkerTel.Location = new System.Drawing.Point(4, 7);
            this.txtAgentLinkerTel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtAgentLinkerTel.MaxLength = 11;
            this.txtAgentLinkerTel.Name = "txtAgentLinkerTel";
            this.txtAgentLinkerTel.Size = new System.Drawing.Size(315, 18);
            this.txtAgentLinkerTel.TabIndex = 7;
            this.txtAgentLinkerTel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBuyersLinkerTel_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.label5.Location = new System.Drawing.Point(563, 11);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 19);
            this.label5.TabIndex = 113;
            this.label5.Text = "邮箱";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.label6.Location = new System.Drawing.Point(113, 11);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 19);
            this.label6.TabIndex = 113;
            this.label6.Text = "电话";
            // 
            // pnlAgent2
            // 
            this.pnlAgent2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle6.LineWidth = 0.5F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlAgent2.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlAgent2.Controls.Add(this.label7);
            this.pnlAgent2.Controls.Add(this.label8);
            this.pnlAgent2.Controls.Add(this.panelEx7);
            this.pnlAgent2.Controls.Add(this.label11);
            this.pnlAgent2.Controls.Add(this.panelEx8);
            this.pnlAgent2.Controls.Add(this.label12);
            this.pnlAgent2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAgent2.Location = new System.Drawing.Point(0, 214);
            this.pnlAgent2.Margin = new System.Windows.Forms.Padding(4);
            this.pnlAgent2.Name = "pnlAgent2";
            this.pnlAgent2.Size = new System.Drawing.Size(946, 40);
            this.pnlAgent2.TabIndex = 136;
            this.pnlAgent2.TabStop = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(533, 14);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 17);
            this.label7.TabIndex = 117;
            this.label7.Text = "* ";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(74, 14);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 17);
            this.label8.TabIndex = 119;
            this.label8.Text = "* ";
            // 
            // panelEx7
            // 
            this.panelEx7.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle7.LineWidth = 0.5F;
            this.panelEx7.BorderRenderStyle = tBorderRenderStyle7;
            this.panelEx7.Controls.Add(this.txtAgentLinkerName);
            this.panelEx7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx7.ForeColor = System.Drawing.Color.FromArgb(179, 187, 205);
            this.panelEx7.Location = new System.Drawing.Point(603, 4);
            this.panelEx7.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new System.Drawing.Size(326, 32);
            this.panelEx7.TabIndex = 0;
            // 
            // txtAgentLinkerName
            // 
            this.txtAgentLinkerName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAgentLinkerName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAgentLinkerName.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtAgentLinkerName.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.txtAgentLinkerName.Location = new System.Drawing.Point(4, 7);
            this.txtAgentLinkerName.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtAgentLinkerName.MaxLength = 50;
            this.txtAgentLinkerName.Name = "txtAgentLinkerName";
            this.txtAgentLinkerName.Size = new System.Drawing.Size(319, 18);
            this.txtAgentLinkerName.TabIndex = 6;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.label11.Location = new System.Drawing.Point(550, 11);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(48, 19);
            this.label11.TabIndex = 114;
            this.label11.Text = "联系人";
            // 
            // panelEx8
            // 
            this.panelEx8.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle8.LineWidth = 0.5F;
            this.panelEx8.BorderRenderStyle = tBorderRenderStyle8;
            this.panelEx8.Controls.Add(this.txtAgentName);
            this.panelEx8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx8.ForeColor = System.Drawing.Color.FromArgb(179, 187, 205);
            this.panelEx8.Location = new System.Drawing.Point(153, 4);
            this.panelEx8.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panelEx8.Name = "panelEx8";
            this.panelEx8.Size = new System.Drawing.Size(326, 32);
            this.panelEx8.TabIndex = 0;
            // 
            // txtAgentName
            // 
            this.txtAgentName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAgentName.BackColor = System.Drawing.SystemColors.Control;
            this.txtAgentName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAgentName.Cursor = System.Windows.Forms.Cursors.No;
            this.txtAgentName.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtAgentName.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.txtAgentName.Location = new System.Drawing.Point(4, 7);
            this.txtAgentName.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtAgentName.MaxLength = 50;
            this.txtAgentName.Name = "txtAgentName";
            this.txtAgentName.ReadOnly = true;
            this.txtAgentName.Size = new System.Drawing.Size(318, 18);
            this.txtAgentName.TabIndex = 5;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.label12.Location = new System.Drawing.Point(87, 11);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(61, 19);
            this.label12.TabIndex = 114;
            this.label12.Text = "代理机构";
            // 
            // pnlAgent1
            // 
            this.pnlAgent1.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle9.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle9.LineWidth = 0F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.pnlAgent1.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlAgent1.Controls.Add(this.label13);
            this.pnlAgent1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.pnlAgent1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAgent1.Location = new System.Drawing.Point(0, 172);
            this.pnlAgent1.Margin = new System.Windows.Forms.Padding(4);
            this.pnlAgent1.Name = "pnlAgent1";
            this.pnlAgent1.Size = new System.Drawing.Size(946, 42);
            this.pnlAgent1.TabIndex = 139;
            this.pnlAgent1.TabStop = true;
            this.pnlAgent1.Tag = "panelPartTwoBody";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.label13.Location = new System.Drawing.Point(54, 11);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(93, 20);
            this.label13.TabIndex = 116;
            this.label13.Tag = "panelPartTwoBody";
            this.label13.Text = "招标代理机构";
            // 
            // panelPartFourBody3
            // 
            this.panelPartFourBody3.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle10.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle10.LineWidth = 0.5F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.panelPartFourBody3.BorderRenderStyle = tBorderRenderStyle10;
            this.panelPartFourBody3.Controls.Add(this.label4);
            this.panelPartFourBody3.Controls.Add(this.panelEx25);
            this.panelPartFourBody3.Controls.Add(this.label45);
            this.panelPartFourBody3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPartFourBody3.Location = new System.Drawing.Point(0, 132);
            this.panelPartFourBody3.Margin = new System.Windows.Forms.Padding(4);
            this.panelPartFourBody3.Name = "panelPartFourBody3";
            this.panelPartFourBody3.Size = new System.Drawing.Size(946, 40);
            this.panelPartFourBody3.TabIndex = 134;
            this.panelPartFourBody3.TabStop = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(96, 14);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 17);
            this.label4.TabIndex = 121;
            this.label4.Text = "* ";
            // 
            // panelEx25
            // 
            this.panelEx25.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle11.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle11.LineWidth = 0.5F;
            this.panelEx25.BorderRenderStyle = tBorderRenderStyle11;
            this.panelEx25.Controls.Add(this.txtBuyersLinkerAddress);
            this.panelEx25.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx25.ForeColor = System.Drawing.Color.FromArgb(179, 187, 205);
            this.panelEx25.Location = new System.Drawing.Point(153, 4);
            this.panelEx25.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panelEx25.Name = "panelEx25";
            this.panelEx25.Size = new System.Drawing.Size(775, 32);
            this.panelEx25.TabIndex = 1;
            // 
            // txtBuyersLinkerAddress
            // 
            this.txtBuyersLinkerAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBuyersLinkerAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBuyersLinkerAddress.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBuyersLinkerAddress.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.txtBuyersLinkerAddress.Location = new System.Drawing.Point(4, 7);
            this.txtBuyersLinkerAddress.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtBuyersLinkerAddress.MaxLength = 100;
            this.txtBuyersLinkerAddress.Name = "txtBuyersLinkerAddress";
            this.txtBuyersLinkerAddress.Size = new System.Drawing.Size(767, 18);
            this.txtBuyersLinkerAddress.TabIndex = 4;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label45.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.label45.Location = new System.Drawing.Point(113, 11);
            this.label45.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(35, 19);
            this.label45.TabIndex = 114;
            this.label45.Text = "地址";
            // 
            // panelPartFourBody2
            // 
            this.panelPartFourBody2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle12.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle12.LineWidth = 0.5F;
            tBorderRenderStyle12.ShowBottomLine = false;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            tBorderRenderStyle12.ShowTopLine = false;
            this.panelPartFourBody2.BorderRenderStyle = tBorderRenderStyle12;
            this.panelPartFourBody2.Controls.Add(this.label14);
            this.panelPartFourBody2.Controls.Add(this.label9);
            this.panelPartFourBody2.Controls.Add(this.panelEx24);
            this.panelPartFourBody2.Controls.Add(this.panelEx22);
            this.panelPartFourBody2.Controls.Add(this.lblPurchaserLinkerEmail);
            this.panelPartFourBody2.Controls.Add(this.lblPurchaserLinkerTel);
            this.panelPartFourBody2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPartFourBody2.Location = new System.Drawing.Point(0, 92);
            this.panelPartFourBody2.Margin = new System.Windows.Forms.Padding(4);
            this.panelPartFourBody2.Name = "panelPartFourBody2";
            this.panelPartFourBody2.Size = new System.Drawing.Size(946, 40);
            this.panelPartFourBody2.TabIndex = 133;
            this.panelPartFourBody2.TabStop = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label14.ForeColor = System.Drawing.Color.Red;
            this.label14.Location = new System.Drawing.Point(547, 14);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(17, 17);
            this.label14.TabIndex = 122;
            this.label14.Text = "* ";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(96, 14);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 17);
            this.label9.TabIndex = 120;
            this.label9.Text = "* ";
            // 
            // panelEx24
            // 
            this.panelEx24.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle13.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle13.LineWidth = 0.5F;
            this.panelEx24.BorderRenderStyle = tBorderRenderStyle13;
            this.panelEx24.Controls.Add(this.txtBuyersLinkerEmail);
            this.panelEx24.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx24.ForeColor = System.Drawing.Color.FromArgb(179, 187, 205);
            this.panelEx24.Location = new System.Drawing.Point(603, 4);
            this.panelEx24.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panelEx24.Name = "panelEx24";
            this.panelEx24.Size = new System.Drawing.Size(326, 32);
            this.panelEx24.TabIndex = 0;
            // 
            // txtBuyersLinkerEmail
            // 
            this.txtBuyersLinkerEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBuyersLinkerEmail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBuyersLinkerEmail.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBuyersLinkerEmail.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.txtBuyersLinkerEmail.Location = new System.Drawing.Point(4, 7);
            this.txtBuyersLinkerEmail.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtBuyersLinkerEmail.MaxLength = 50;
            this.txtBuyersLinkerEmail.Name = "txtBuyersLinkerEmail";
            this.txtBuyersLinkerEmail.Size = new System.Drawing.Size(319, 18);
            this.txtBuyersLinkerEmail.TabIndex = 3;
            // 
            // panelEx22
            // 
            this.panelEx22.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle14.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle14.LineWidth = 0.5F;
            this.panelEx22.BorderRenderStyle = tBorderRenderStyle14;
            this.panelEx22.Controls.Add(this.txtBuyersLinkerTel);
            this.panelEx22.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx22.ForeColor = System.Drawing.Color.FromArgb(179, 187, 205);
            this.panelEx22.Location = new System.Drawing.Point(153, 4);
            this.panelEx22.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panelEx22.Name = "panelEx22";
            this.panelEx22.Size = new System.Drawing.Size(326, 32);
            this.panelEx22.TabIndex = 1;
            // 
            // txtBuyersLinkerTel
            // 
            this.txtBuyersLinkerTel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBuyersLinkerTel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBuyersLinkerTel.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBuyersLinkerTel.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.txtBuyersLinkerTel.Location = new System.Drawing.Point(4, 7);
            this.txtBuyersLinkerTel.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtBuyersLinkerTel.MaxLength = 11;
            this.txtBuyersLinkerTel.Name = "txtBuyersLinkerTel";
            this.txtBuyersLinkerTel.Size = new System.Drawing.Size(316, 18);
            this.txtBuyersLinkerTel.TabIndex = 2;
            this.txtBuyersLinkerTel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBuyersLinkerTel_KeyPress);
            // 
            // lblPurchaserLinkerEmail
            // 
            this.lblPurchaserLinkerEmail.AutoSize = true;
            this.lblPurchaserLinkerEmail.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPurchaserLinkerEmail.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.lblPurchaserLinkerEmail.Location = new System.Drawing.Point(563, 11);
            this.lblPurchaserLinkerEmail.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPurchaserLinkerEmail.Name = "lblPurchaserLinkerEmail";
            this.lblPurchaserLinkerEmail.Size = new System.Drawing.Size(35, 19);
            this.lblPurchaserLinkerEmail.TabIndex = 113;
            this.lblPurchaserLinkerEmail.Text = "邮箱";
            // 
            // lblPurchaserLinkerTel
            // 
            this.lblPurchaserLinkerTel.AutoSize = true;
            this.lblPurchaserLinkerTel.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPurchaserLinkerTel.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.lblPurchaserLinkerTel.Location = new System.Drawing.Point(113, 11);
            this.lblPurchaserLinkerTel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPurchaserLinkerTel.Name = "lblPurchaserLinkerTel";
            this.lblPurchaserLinkerTel.Size = new System.Drawing.Size(35, 19);
            this.lblPurchaserLinkerTel.TabIndex = 113;
            this.lblPurchaserLinkerTel.Text = "电话";
            // 
            // panelPartFourBody1
            // 
            this.panelPartFourBody1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle15.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle15.LineWidth = 0.5F;
            tBorderRenderStyle15.ShowBottomLine = false;
            tBorderRenderStyle15.ShowLeftLine = false;
            tBorderRenderStyle15.ShowRightLine = false;
            tBorderRenderStyle15.ShowTopLine = false;
            this.panelPartFourBody1.BorderRenderStyle = tBorderRenderStyle15;
            this.panelPartFourBody1.Controls.Add(this.label3);
            this.panelPartFourBody1.Controls.Add(this.label51);
            this.panelPartFourBody1.Controls.Add(this.panelEx23);
            this.panelPartFourBody1.Controls.Add(this.lblPurchaserLinkerName);
            this.panelPartFourBody1.Controls.Add(this.panelEx33);
            this.panelPartFourBody1.Controls.Add(this.lblPurchaserName);
            this.panelPartFourBody1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPartFourBody1.Location = new System.Drawing.Point(0, 52);
            this.panelPartFourBody1.Margin = new System.Windows.Forms.Padding(4);
            this.panelPartFourBody1.Name = "panelPartFourBody1";
            this.panelPartFourBody1.Size = new System.Drawing.Size(946, 40);
            this.panelPartFourBody1.TabIndex = 132;
            this.panelPartFourBody1.TabStop = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(534, 14);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 17);
            this.label3.TabIndex = 117;
            this.label3.Text = "* ";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label51.ForeColor = System.Drawing.Color.Red;
            this.label51.Location = new System.Drawing.Point(84, 14);
            this.label51.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(17, 17);
            this.label51.TabIndex = 119;
            this.label51.Text = "* ";
            // 
            // panelEx23
            // 
            this.panelEx23.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle16.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle16.LineWidth = 0.5F;
            this.panelEx23.BorderRenderStyle = tBorderRenderStyle16;
            this.panelEx23.Controls.Add(this.txtBuyersLinkerName);
            this.panelEx23.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx23.ForeColor = System.Drawing.Color.FromArgb(179, 187, 205);
            this.panelEx23.Location = new System.Drawing.Point(603, 4);
            this.panelEx23.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panelEx23.Name = "panelEx23";
            this.panelEx23.Size = new System.Drawing.Size(326, 32);
            this.panelEx23.TabIndex = 0;
            // 
            // txtBuyersLinkerName
            // 
            this.txtBuyersLinkerName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBuyersLinkerName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBuyersLinkerName.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBuyersLinkerName.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.txtBuyersLinkerName.Location = new System.Drawing.Point(4, 7);
            this.txtBuyersLinkerName.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtBuyersLinkerName.MaxLength = 50;
            this.txtBuyersLinkerName.Name = "txtBuyersLinkerName";
            this.txtBuyersLinkerName.Size = new System.Drawing.Size(319, 18);
            this.txtBuyersLinkerName.TabIndex = 1;
            // 
            // lblPurchaserLinkerName
            // 
            this.lblPurchaserLinkerName.AutoSize = true;
            this.lblPurchaserLinkerName.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPurchaserLinkerName.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.lblPurchaserLinkerName.Location = new System.Drawing.Point(550, 11);
            this.lblPurchaserLinkerName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPurchaserLinkerName.Name = "lblPurchaserLinkerName";
            this.lblPurchaserLinkerName.Size = new System.Drawing.Size(48, 19);
            this.lblPurchaserLinkerName.TabIndex = 114;
            this.lblPurchaserLinkerName.Text = "联系人";
            // 
            // panelEx33
            // 
            this.panelEx33.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle17.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle17.LineWidth = 0.5F;
            this.panelEx33.BorderRenderStyle = tBorderRenderStyle17;
            this.panelEx33.Controls.Add(this.txtBuyersName);
            this.panelEx33.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx33.ForeColor = System.Drawing.Color.FromArgb(179, 187, 205);
            this.panelEx33.Location = new System.Drawing.Point(153, 4);
            this.panelEx33.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panelEx33.Name = "panelEx33";
            this.panelEx33.Size = new System.Drawing.Size(326, 32);
            this.panelEx33.TabIndex = 0;
            // 
            // txtBuyersName
            // 
            this.txtBuyersName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBuyersName.BackColor = System.Drawing.SystemColors.Control;
            this.txtBuyersName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBuyersName.Cursor = System.Windows.Forms.Cursors.No;
            this.txtBuyersName.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBuyersName.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.txtBuyersName.Location = new System.Drawing.Point(4, 7);
            this.txtBuyersName.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtBuyersName.MaxLength = 50;
            this.txtBuyersName.Name = "txtBuyersName";
            this.txtBuyersName.ReadOnly = true;
            this.txtBuyersName.Size = new System.Drawing.Size(319, 18);
            this.txtBuyersName.TabIndex = 0;
            // 
            // lblPurchaserName
            // 
            this.lblPurchaserName.AutoSize = true;
            this.lblPurchaserName.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPurchaserName.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.lblPurchaserName.Location = new System.Drawing.Point(100, 11);
            this.lblPurchaserName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPurchaserName.Name = "lblPurchaserName";
            this.lblPurchaserName.Size = new System.Drawing.Size(48, 19);
            this.lblPurchaserName.TabIndex = 114;
            this.lblPurchaserName.Text = "招标人";
            // 
            // panelPartTwoHeader
            // 
            this.panelPartTwoHeader.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle18.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle18.LineWidth = 0F;
            tBorderRenderStyle18.ShowBottomLine = false;
            tBorderRenderStyle18.ShowLeftLine = false;
            tBorderRenderStyle18.ShowRightLine = false;
            tBorderRenderStyle18.ShowTopLine = false;
            this.panelPartTwoHeader.BorderRenderStyle = tBorderRenderStyle18;
            this.panelPartTwoHeader.Controls.Add(this.label10);
            this.panelPartTwoHeader.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.panelPartTwoHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPartTwoHeader.Location = new System.Drawing.Point(0, 10);
            this.panelPartTwoHeader.Margin = new System.Windows.Forms.Padding(4);
            this.panelPartTwoHeader.Name = "panelPartTwoHeader";
            this.panelPartTwoHeader.Size = new System.Drawing.Size(946, 42);
            this.panelPartTwoHeader.TabIndex = 135;
            this.panelPartTwoHeader.TabStop = true;
            this.panelPartTwoHeader.Tag = "panelPartTwoBody";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.label10.Location = new System.Drawing.Point(54, 11);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(79, 20);
            this.label10.TabIndex = 116;
            this.label10.Tag = "panelPartTwoBody";
            this.label10.Text = "招标人信息";
            // 
            // picLoadingContactInfo
            // 
            this.picLoadingContactInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoadingContactInfo.BackColor = System.Drawing.Color.Transparent;
            this.picLoadingContactInfo.Image = ((System.Drawing.Image)(resources.GetObject("picLoadingContactInfo.Image")));
            this.picLoadingContactInfo.Location = new System.Drawing.Point(457, 258);
            this.picLoadingContactInfo.Name = "picLoadingContactInfo";
            this.picLoadingContactInfo.Size = new System.Drawing.Size(32, 32);
            this.picLoadingContactInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoadingContactInfo.TabIndex = 147;
            this.picLoadingContactInfo.TabStop = false;
            this.picLoadingContactInfo.Visible = false;
            // 
            // CtrlContactInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.picLoadingContactInfo);
            this.Controls.Add(this.pnlAgent4);
            this.Controls.Add(this.pnlAgent3);
            this.Controls.Add(this.pnlAgent2);
            this.Controls.Add(this.pnlAgent1);
            this.Controls.Add(this.panelPartFourBody3);
            this.Controls.Add(this.panelPartFourBody2);
            this.Controls.Add(this.panelPartFourBody1);
            this.Controls.Add(this.panelPartTwoHeader);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CtrlContactInfo";
            this.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.Size = new System.Drawing.Size(946, 574);
            this.pnlAgent4.ResumeLayout(false);
            this.pnlAgent4.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.pnlAgent3.ResumeLayout(false);
            this.pnlAgent3.PerformLayout();
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            this.panelEx5.ResumeLayout(false);
            this.panelEx5.PerformLayout();
            this.pnlAgent2.ResumeLayout(false);
            this.pnlAgent2.PerformLayout();
            this.panelEx7.ResumeLayout(false);
            this.panelEx7.PerformLayout();
            this.panelEx8.ResumeLayout(false);
            this.panelEx8.PerformLayout();
            this.pnlAgent1.ResumeLayout(false);
            this.pnlAgent1.PerformLayout();
            this.panelPartFourBody3.ResumeLayout(false);
            this.panelPartFourBody3.PerformLayout();
            this.panelEx25.ResumeLayout(false);
            this.panelEx25.PerformLayout();
            this.panelPartFourBody2.ResumeLayout(false);
            this.panelPartFourBody2.PerformLayout();
            this.panelEx24.ResumeLayout(false);
            this.panelEx24.PerformLayout();
            this.panelEx22.ResumeLayout(false);
            this.panelEx22.PerformLayout();
            this.panelPartFourBody1.ResumeLayout(false);
            this.panelPartFourBody1.PerformLayout();
            this.panelEx23.ResumeLayout(false);
            this.panelEx23.PerformLayout();
            this.panelEx33.ResumeLayout(false);
            this.panelEx33.PerformLayout();
            this.panelPartTwoHeader.ResumeLayout(false);
            this.panelPartTwoHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoadingContactInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlAgent4;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.TextBox txtAgentLinkerAddress;
        private System.Windows.Forms.Label label1;
        private Comm.Controls.VCL.PanelEx pnlAgent3;
        private System.Windows.Forms.Label label2;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private System.Windows.Forms.TextBox txtAgentLinkerEmail;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private System.Windows.Forms.TextBox txtAgentLinkerTel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private Comm.Controls.VCL.PanelEx pnlAgent2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private Comm.Controls.VCL.PanelEx panelEx7;
        private System.Windows.Forms.TextBox txtAgentLinkerName;
        private System.Windows.Forms.Label label11;
        private Comm.Controls.VCL.PanelEx panelEx8;
        private System.Windows.Forms.TextBox txtAgentName;
        private System.Windows.Forms.Label label12;
        private Comm.Controls.VCL.PanelEx pnlAgent1;
        private System.Windows.Forms.Label label13;
        private Comm.Controls.VCL.PanelEx panelPartFourBody3;
        private Comm.Controls.VCL.PanelEx panelEx25;
        private System.Windows.Forms.TextBox txtBuyersLinkerAddress;
        private System.Windows.Forms.Label label45;
        private Comm.Controls.VCL.PanelEx panelPartFourBody2;
        private System.Windows.Forms.Label label9;
        private Comm.Controls.VCL.PanelEx panelEx24;
        private System.Windows.Forms.TextBox txtBuyersLinkerEmail;
        private Comm.Controls.VCL.PanelEx panelEx22;
        private System.Windows.Forms.TextBox txtBuyersLinkerTel;
        private System.Windows.Forms.Label lblPurchaserLinkerEmail;
        private System.Windows.Forms.Label lblPurchaserLinkerTel;
        private Comm.Controls.VCL.PanelEx panelPartFourBody1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label51;
        private Comm.Controls.VCL.PanelEx panelEx23;
        private System.Windows.Forms.TextBox txtBuyersLinkerName;
        private System.Windows.Forms.Label lblPurchaserLinkerName;
        private Comm.Controls.VCL.PanelEx panelEx33;
        private System.Windows.Forms.TextBox txtBuyersName;
        private System.Windows.Forms.Label lblPurchaserName;
        private Comm.Controls.VCL.PanelEx panelPartTwoHeader;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.PictureBox picLoadingContactInfo;
    }
}
