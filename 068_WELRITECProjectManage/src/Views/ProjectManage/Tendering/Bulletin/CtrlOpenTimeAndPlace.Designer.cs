namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin
{
    partial class CtrlOpenTimeAndPlace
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
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle12 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle13 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle14 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlOpenTimeAndPlace));
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle15 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle16 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle17 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle18 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle19 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle20 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle21 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlAddress1 = new Comm.Controls.VCL.PanelEx();
            this.panelEx25 = new Comm.Controls.VCL.PanelEx();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.pnlTime = new Comm.Controls.VCL.PanelEx();
            this.dtpOpenTime = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.lblPurchaserLinkerTel = new System.Windows.Forms.Label();
            this.pnlDecryptContent = new Comm.Controls.VCL.PanelEx();
            this.panelEx9 = new Comm.Controls.VCL.PanelEx();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlOpenType = new Comm.Controls.VCL.PanelEx();
            this.panelEx7 = new Comm.Controls.VCL.PanelEx();
            this.label51 = new System.Windows.Forms.Label();
            this.lblPurchaserName = new System.Windows.Forms.Label();
            this.pnlDecryptType = new Comm.Controls.VCL.PanelEx();
            this.panelPartTwoHeader = new Comm.Controls.VCL.PanelEx();
            this.pnlOpenMethod = new Comm.Controls.VCL.PanelEx();
            this.panelEx11 = new Comm.Controls.VCL.PanelEx();
            this.pnlTwoMethod = new Comm.Controls.VCL.PanelEx();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panelEx10 = new Comm.Controls.VCL.PanelEx();
            this.pnlTenderRules = new Comm.Controls.VCL.PanelEx();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.pnlAddress2 = new Comm.Controls.VCL.PanelEx();
            this.label13 = new System.Windows.Forms.Label();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.txtAddress3 = new System.Windows.Forms.TextBox();
            this.btnAddress = new System.Windows.Forms.Button();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlOpenMethod2 = new Comm.Controls.VCL.PanelEx();
            this.panelEx13 = new Comm.Controls.VCL.PanelEx();
            this.dtpEconomicOpenBidStartTime = new System.Windows.Forms.DateTimePicker();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.panelEx12 = new Comm.Controls.VCL.PanelEx();
            this.dtpTechnicalOpenBidStartTime = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panelEx8 = new Comm.Controls.VCL.PanelEx();
            this.pnlAddress1.SuspendLayout();
            this.panelEx25.SuspendLayout();
            this.pnlTime.SuspendLayout();
            this.pnlDecryptContent.SuspendLayout();
            this.panelEx9.SuspendLayout();
            this.panelEx7.SuspendLayout();
            this.pnlOpenMethod.SuspendLayout();
            this.panelEx11.SuspendLayout();
            this.panelEx10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.pnlAddress2.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.pnlOpenMethod2.SuspendLayout();
            this.panelEx13.SuspendLayout();
            this.panelEx12.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlAddress1
            // 
            this.pnlAddress1.BackColor = System.Drawing.Color.White;
            borderRenderStyle1.LineColor = System.Drawing.Color.Transparent;
            borderRenderStyle1.LineWidth = 0.5F;
            borderRenderStyle1.ShowBottomLine = false;
            borderRenderStyle1.ShowLeftLine = false;
            borderRenderStyle1.ShowRightLine = false;
            borderRenderStyle1.ShowTopLine = false;
            this.pnlAddress1.BorderRenderStyle = borderRenderStyle1;
            this.pnlAddress1.Controls.Add(this.panelEx25);
            this.pnlAddress1.Controls.Add(this.label45);
            this.pnlAddress1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAddress1.Location = new System.Drawing.Point(0, 182);
            this.pnlAddress1.Margin = new System.Windows.Forms.Padding(4);
            this.pnlAddress1.Name = "pnlAddress1";
            this.pnlAddress1.Size = new System.Drawing.Size(970, 40);
            this.pnlAddress1.TabIndex = 138;
            this.pnlAddress1.TabStop = true;
            // 
            // panelEx25
            // 
            this.panelEx25.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panelEx25.BackColor = System.Drawing.Color.White;
            borderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            borderRenderStyle2.LineWidth = 0.5F;
            borderRenderStyle2.ShowBottomLine = false;
            borderRenderStyle2.ShowLeftLine = false;
            borderRenderStyle2.ShowRightLine = false;
            borderRenderStyle2.ShowTopLine = false;
            this.panelEx25.BorderRenderStyle = borderRenderStyle2;
            this.panelEx25.Controls.Add(this.txtAddress);
            this.panelEx25.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(187)))), ((int)(((byte)(205)))));
            this.panelEx25.Location = new System.Drawing.Point(196, 4);
            this.panelEx25.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panelEx25.Name = "panelEx25";
            this.panelEx25.Size = new System.Drawing.Size(706, 32);
            this.panelEx25.TabIndex = 1;
            // 
            // txtAddress
            // 
            this.txtAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAddress.BackColor = System.Drawing.Color.White;
            this.txtAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAddress.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtAddress.Location = new System.Drawing.Point(4, 7);
            this.txtAddress.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtAddress.MaxLength = 100;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.ReadOnly = true;
            this.txtAddress.Size = new System.Drawing.Size(698, 18);
            this.txtAddress.TabIndex = 4;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label45.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label45.Location = new System.Drawing.Point(129, 10);
            this.label45.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(61, 19);
            this.label45.TabIndex = 114;
            this.label45.Text = "开标地点";
            // 
            // pnlTime
            // 
            this.pnlTime.BackColor = System.Drawing.Color.White;
            borderRenderStyle3.LineColor = System.Drawing.Color.Transparent;
            borderRenderStyle3.LineWidth = 0.5F;
            borderRenderStyle3.ShowBottomLine = false;
            borderRenderStyle3.ShowLeftLine = false;
            borderRenderStyle3.ShowRightLine = false;
            borderRenderStyle3.ShowTopLine = false;
            this.pnlTime.BorderRenderStyle = borderRenderStyle3;
            this.pnlTime.Controls.Add(this.dtpOpenTime);
            this.pnlTime.Controls.Add(this.label9);
            this.pnlTime.Controls.Add(this.lblPurchaserLinkerTel);
            this.pnlTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTime.Location = new System.Drawing.Point(0, 142);
            this.pnlTime.Margin = new System.Windows.Forms.Padding(4);
            this.pnlTime.Name = "pnlTime";
            this.pnlTime.Size = new System.Drawing.Size(970, 40);
            this.pnlTime.TabIndex = 137;
            this.pnlTime.TabStop = true;
            // 
            // dtpOpenTime
            // 
            this.dtpOpenTime.CustomFormat = "yyy-MM-dd HH:mm";
            this.dtpOpenTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpOpenTime.Location = new System.Drawing.Point(196, 8);
            this.dtpOpenTime.Name = "dtpOpenTime";
            this.dtpOpenTime.Size = new System.Drawing.Size(164, 25);
            this.dtpOpenTime.TabIndex = 121;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(112, 11);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(19, 19);
            this.label9.TabIndex = 120;
            this.label9.Text = "* ";
            // 
            // lblPurchaserLinkerTel
            // 
            this.lblPurchaserLinkerTel.AutoSize = true;
            this.lblPurchaserLinkerTel.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPurchaserLinkerTel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblPurchaserLinkerTel.Location = new System.Drawing.Point(129, 11);
            this.lblPurchaserLinkerTel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPurchaserLinkerTel.Name = "lblPurchaserLinkerTel";
            this.lblPurchaserLinkerTel.Size = new System.Drawing.Size(61, 19);
            this.lblPurchaserLinkerTel.TabIndex = 113;
            this.lblPurchaserLinkerTel.Text = "开标时间";
            // 
            // pnlDecryptContent
            // 
            this.pnlDecryptContent.BackColor = System.Drawing.Color.White;
            borderRenderStyle4.LineColor = System.Drawing.Color.Transparent;
            borderRenderStyle4.LineWidth = 0.5F;
            borderRenderStyle4.ShowBottomLine = false;
            borderRenderStyle4.ShowLeftLine = false;
            borderRenderStyle4.ShowRightLine = false;
            borderRenderStyle4.ShowTopLine = false;
            this.pnlDecryptContent.BorderRenderStyle = borderRenderStyle4;
            this.pnlDecryptContent.Controls.Add(this.panelEx9);
            this.pnlDecryptContent.Controls.Add(this.panelEx7);
            this.pnlDecryptContent.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDecryptContent.Location = new System.Drawing.Point(0, 22);
            this.pnlDecryptContent.Margin = new System.Windows.Forms.Padding(4);
            this.pnlDecryptContent.Name = "pnlDecryptContent";
            this.pnlDecryptContent.Size = new System.Drawing.Size(970, 40);
            this.pnlDecryptContent.TabIndex = 136;
            this.pnlDecryptContent.TabStop = true;
            // 
            // panelEx9
            // 
            borderRenderStyle5.LineWidth = 1F;
            borderRenderStyle5.ShowBottomLine = false;
            borderRenderStyle5.ShowLeftLine = false;
            borderRenderStyle5.ShowRightLine = false;
            borderRenderStyle5.ShowTopLine = false;
            this.panelEx9.BorderRenderStyle = borderRenderStyle5;
            this.panelEx9.Controls.Add(this.label2);
            this.panelEx9.Controls.Add(this.label1);
            this.panelEx9.Controls.Add(this.pnlOpenType);
            this.panelEx9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx9.Location = new System.Drawing.Point(492, 0);
            this.panelEx9.Name = "panelEx9";
            this.panelEx9.Size = new System.Drawing.Size(478, 40);
            this.panelEx9.TabIndex = 146;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(40, 11);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 19);
            this.label2.TabIndex = 122;
            this.label2.Text = "* ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label1.Location = new System.Drawing.Point(59, 11);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 19);
            this.label1.TabIndex = 121;
            this.label1.Text = "开标方式";
            // 
            // pnlOpenType
            // 
            this.pnlOpenType.BackColor = System.Drawing.Color.White;
            borderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            borderRenderStyle6.LineWidth = 0.5F;
            borderRenderStyle6.ShowBottomLine = false;
            borderRenderStyle6.ShowLeftLine = false;
            borderRenderStyle6.ShowRightLine = false;
            borderRenderStyle6.ShowTopLine = false;
            this.pnlOpenType.BorderRenderStyle = borderRenderStyle6;
            this.pnlOpenType.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlOpenType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.pnlOpenType.Location = new System.Drawing.Point(128, 9);
            this.pnlOpenType.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.pnlOpenType.Name = "pnlOpenType";
            this.pnlOpenType.Size = new System.Drawing.Size(338, 23);
            this.pnlOpenType.TabIndex = 123;
            // 
            // panelEx7
            // 
            borderRenderStyle7.LineWidth = 1F;
            borderRenderStyle7.ShowBottomLine = false;
            borderRenderStyle7.ShowLeftLine = false;
            borderRenderStyle7.ShowRightLine = false;
            borderRenderStyle7.ShowTopLine = false;
            this.panelEx7.BorderRenderStyle = borderRenderStyle7;
            this.panelEx7.Controls.Add(this.label51);
            this.panelEx7.Controls.Add(this.lblPurchaserName);
            this.panelEx7.Controls.Add(this.pnlDecryptType);
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx7.Location = new System.Drawing.Point(0, 0);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new System.Drawing.Size(492, 40);
            this.panelEx7.TabIndex = 124;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label51.ForeColor = System.Drawing.Color.Red;
            this.label51.Location = new System.Drawing.Point(84, 11);
            this.label51.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(19, 19);
            this.label51.TabIndex = 119;
            this.label51.Text = "* ";
            // 
            // lblPurchaserName
            // 
            this.lblPurchaserName.AutoSize = true;
            this.lblPurchaserName.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPurchaserName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblPurchaserName.Location = new System.Drawing.Point(103, 11);
            this.lblPurchaserName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPurchaserName.Name = "lblPurchaserName";
            this.lblPurchaserName.Size = new System.Drawing.Size(87, 19);
            this.lblPurchaserName.TabIndex = 114;
            this.lblPurchaserName.Text = "标书解密方式";
            // 
            // pnlDecryptType
            // 
            this.pnlDecryptType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pnlDecryptType.BackColor = System.Drawing.Color.White;
            borderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            borderRenderStyle8.LineWidth = 0.5F;
            borderRenderStyle8.ShowBottomLine = false;
            borderRenderStyle8.ShowLeftLine = false;
            borderRenderStyle8.ShowRightLine = false;
            borderRenderStyle8.ShowTopLine = false;
            this.pnlDecryptType.BorderRenderStyle = borderRenderStyle8;
            this.pnlDecryptType.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlDecryptType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.pnlDecryptType.Location = new System.Drawing.Point(195, 9);
            this.pnlDecryptType.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.pnlDecryptType.Name = "pnlDecryptType";
            this.pnlDecryptType.Size = new System.Drawing.Size(289, 23);
            this.pnlDecryptType.TabIndex = 0;
            // 
            // panelPartTwoHeader
            // 
            this.panelPartTwoHeader.BackColor = System.Drawing.Color.Transparent;
            borderRenderStyle9.LineColor = System.Drawing.Color.Transparent;
            borderRenderStyle9.LineWidth = 0F;
            borderRenderStyle9.ShowBottomLine = false;
            borderRenderStyle9.ShowLeftLine = false;
            borderRenderStyle9.ShowRightLine = false;
            borderRenderStyle9.ShowTopLine = false;
            this.panelPartTwoHeader.BorderRenderStyle = borderRenderStyle9;
            this.panelPartTwoHeader.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.panelPartTwoHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPartTwoHeader.Location = new System.Drawing.Point(0, 0);
            this.panelPartTwoHeader.Margin = new System.Windows.Forms.Padding(4);
            this.panelPartTwoHeader.Name = "panelPartTwoHeader";
            this.panelPartTwoHeader.Size = new System.Drawing.Size(970, 22);
            this.panelPartTwoHeader.TabIndex = 139;
            this.panelPartTwoHeader.TabStop = true;
            this.panelPartTwoHeader.Tag = "panelPartTwoBody";
            // 
            // pnlOpenMethod
            // 
            this.pnlOpenMethod.BackColor = System.Drawing.Color.White;
            borderRenderStyle10.LineColor = System.Drawing.Color.Transparent;
            borderRenderStyle10.LineWidth = 0.5F;
            borderRenderStyle10.ShowBottomLine = false;
            borderRenderStyle10.ShowLeftLine = false;
            borderRenderStyle10.ShowRightLine = false;
            borderRenderStyle10.ShowTopLine = false;
            this.pnlOpenMethod.BorderRenderStyle = borderRenderStyle10;
            this.pnlOpenMethod.Controls.Add(this.panelEx11);
            this.pnlOpenMethod.Controls.Add(this.panelEx10);
            this.pnlOpenMethod.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOpenMethod.Location = new System.Drawing.Point(0, 62);
            this.pnlOpenMethod.Margin = new System.Windows.Forms.Padding(4);
            this.pnlOpenMethod.Name = "pnlOpenMethod";
            this.pnlOpenMethod.Size = new System.Drawing.Size(970, 40);
            this.pnlOpenMethod.TabIndex = 140;
            this.pnlOpenMethod.TabStop = true;
            // 
            // panelEx11
            // 
            borderRenderStyle11.LineWidth = 1F;
            borderRenderStyle11.ShowBottomLine = false;
            borderRenderStyle11.ShowLeftLine = false;
            borderRenderStyle11.ShowRightLine = false;
            borderRenderStyle11.ShowTopLine = false;
            this.panelEx11.BorderRenderStyle = borderRenderStyle11;
            this.panelEx11.Controls.Add(this.pnlTwoMethod);
            this.panelEx11.Controls.Add(this.label7);
            this.panelEx11.Controls.Add(this.label6);
            this.panelEx11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx11.Location = new System.Drawing.Point(492, 0);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Size = new System.Drawing.Size(478, 40);
            this.panelEx11.TabIndex = 146;
            // 
            // pnlTwoMethod
            // 
            this.pnlTwoMethod.BackColor = System.Drawing.Color.White;
            borderRenderStyle12.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            borderRenderStyle12.LineWidth = 0.5F;
            borderRenderStyle12.ShowBottomLine = false;
            borderRenderStyle12.ShowLeftLine = false;
            borderRenderStyle12.ShowRightLine = false;
            borderRenderStyle12.ShowTopLine = false;
            this.pnlTwoMethod.BorderRenderStyle = borderRenderStyle12;
            this.pnlTwoMethod.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlTwoMethod.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.pnlTwoMethod.Location = new System.Drawing.Point(128, 11);
            this.pnlTwoMethod.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.pnlTwoMethod.Name = "pnlTwoMethod";
            this.pnlTwoMethod.Size = new System.Drawing.Size(338, 23);
            this.pnlTwoMethod.TabIndex = 121;
            this.pnlTwoMethod.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label7.Location = new System.Drawing.Point(20, 11);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 19);
            this.label7.TabIndex = 114;
            this.label7.Text = "两步法开标顺序";
            this.label7.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(2, 11);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(19, 19);
            this.label6.TabIndex = 120;
            this.label6.Text = "* ";
            this.label6.Visible = false;
            // 
            // panelEx10
            // 
            borderRenderStyle13.LineWidth = 1F;
            borderRenderStyle13.ShowBottomLine = false;
            borderRenderStyle13.ShowLeftLine = false;
            borderRenderStyle13.ShowRightLine = false;
            borderRenderStyle13.ShowTopLine = false;
            this.panelEx10.BorderRenderStyle = borderRenderStyle13;
            this.panelEx10.Controls.Add(this.pnlTenderRules);
            this.panelEx10.Controls.Add(this.label5);
            this.panelEx10.Controls.Add(this.label4);
            this.panelEx10.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx10.Location = new System.Drawing.Point(0, 0);
            this.panelEx10.Name = "panelEx10";
            this.panelEx10.Size = new System.Drawing.Size(492, 40);
            this.panelEx10.TabIndex = 146;
            // 
            // pnlTenderRules
            // 
            this.pnlTenderRules.BackColor = System.Drawing.Color.White;
            borderRenderStyle14.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            borderRenderStyle14.LineWidth = 0.5F;
            borderRenderStyle14.ShowBottomLine = false;
            borderRenderStyle14.ShowLeftLine = false;
            borderRenderStyle14.ShowRightLine = false;
            borderRenderStyle14.ShowTopLine = false;
            this.pnlTenderRules.BorderRenderStyle = borderRenderStyle14;
            this.pnlTenderRules.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlTenderRules.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.pnlTenderRules.Location = new System.Drawing.Point(195, 9);
            this.pnlTenderRules.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.pnlTenderRules.Name = "pnlTenderRules";
            this.pnlTenderRules.Size = new System.Drawing.Size(289, 23);
            this.pnlTenderRules.TabIndex = 121;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label5.Location = new System.Drawing.Point(77, 11);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(113, 19);
            this.label5.TabIndex = 114;
            this.label5.Text = "第一阶段投标规则";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(59, 11);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(19, 19);
            this.label4.TabIndex = 120;
            this.label4.Text = "* ";
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(469, 241);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 141;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // pnlAddress2
            // 
            this.pnlAddress2.BackColor = System.Drawing.Color.White;
            borderRenderStyle15.LineColor = System.Drawing.Color.Transparent;
            borderRenderStyle15.LineWidth = 0.5F;
            borderRenderStyle15.ShowBottomLine = false;
            borderRenderStyle15.ShowLeftLine = false;
            borderRenderStyle15.ShowRightLine = false;
            borderRenderStyle15.ShowTopLine = false;
            this.pnlAddress2.BorderRenderStyle = borderRenderStyle15;
            this.pnlAddress2.Controls.Add(this.label13);
            this.pnlAddress2.Controls.Add(this.panelEx4);
            this.pnlAddress2.Controls.Add(this.btnAddress);
            this.pnlAddress2.Controls.Add(this.panelEx3);
            this.pnlAddress2.Controls.Add(this.label3);
            this.pnlAddress2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAddress2.Location = new System.Drawing.Point(0, 222);
            this.pnlAddress2.Margin = new System.Windows.Forms.Padding(4);
            this.pnlAddress2.Name = "pnlAddress2";
            this.pnlAddress2.Size = new System.Drawing.Size(970, 40);
            this.pnlAddress2.TabIndex = 142;
            this.pnlAddress2.TabStop = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label13.ForeColor = System.Drawing.Color.Red;
            this.label13.Location = new System.Drawing.Point(110, 10);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(19, 19);
            this.label13.TabIndex = 146;
            this.label13.Text = "* ";
            // 
            // panelEx4
            // 
            this.panelEx4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panelEx4.BackColor = System.Drawing.Color.White;
            borderRenderStyle16.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            borderRenderStyle16.LineWidth = 0.5F;
            this.panelEx4.BorderRenderStyle = borderRenderStyle16;
            this.panelEx4.Controls.Add(this.txtAddress3);
            this.panelEx4.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(187)))), ((int)(((byte)(205)))));
            this.panelEx4.Location = new System.Drawing.Point(492, 4);
            this.panelEx4.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(410, 32);
            this.panelEx4.TabIndex = 116;
            // 
            // txtAddress3
            // 
            this.txtAddress3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAddress3.BackColor = System.Drawing.Color.White;
            this.txtAddress3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAddress3.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtAddress3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtAddress3.Location = new System.Drawing.Point(4, 7);
            this.txtAddress3.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtAddress3.MaxLength = 500;
            this.txtAddress3.Name = "txtAddress3";
            this.txtAddress3.Size = new System.Drawing.Size(402, 18);
            this.txtAddress3.TabIndex = 4;
            // 
            // btnAddress
            // 
            this.btnAddress.BackColor = System.Drawing.Color.White;
            this.btnAddress.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddress.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(102)))), ((int)(((byte)(219)))));
            this.btnAddress.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddress.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.btnAddress.Location = new System.Drawing.Point(418, 6);
            this.btnAddress.Margin = new System.Windows.Forms.Padding(1);
            this.btnAddress.Name = "btnAddress";
            this.btnAddress.Size = new System.Drawing.Size(66, 27);
            this.btnAddress.TabIndex = 115;
            this.btnAddress.Text = "请选择";
            this.btnAddress.UseVisualStyleBackColor = false;
            this.btnAddress.Click += new System.EventHandler(this.btnAddress_Click);
            // 
            // panelEx3
            // 
            this.panelEx3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panelEx3.BackColor = System.Drawing.Color.White;
            borderRenderStyle17.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            borderRenderStyle17.LineWidth = 0.5F;
            this.panelEx3.BorderRenderStyle = borderRenderStyle17;
            this.panelEx3.Controls.Add(this.txtAddress2);
            this.panelEx3.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(187)))), ((int)(((byte)(205)))));
            this.panelEx3.Location = new System.Drawing.Point(195, 4);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(216, 32);
            this.panelEx3.TabIndex = 1;
            // 
            // txtAddress2
            // 
            this.txtAddress2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAddress2.BackColor = System.Drawing.Color.White;
            this.txtAddress2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAddress2.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtAddress2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtAddress2.Location = new System.Drawing.Point(4, 7);
            this.txtAddress2.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtAddress2.MaxLength = 100;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.ReadOnly = true;
            this.txtAddress2.Size = new System.Drawing.Size(208, 18);
            this.txtAddress2.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label3.Location = new System.Drawing.Point(129, 10);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 19);
            this.label3.TabIndex = 114;
            this.label3.Text = "开标地点";
            // 
            // pnlOpenMethod2
            // 
            this.pnlOpenMethod2.BackColor = System.Drawing.Color.White;
            borderRenderStyle18.LineColor = System.Drawing.Color.Transparent;
            borderRenderStyle18.LineWidth = 0.5F;
            borderRenderStyle18.ShowBottomLine = false;
            borderRenderStyle18.ShowLeftLine = false;
            borderRenderStyle18.ShowRightLine = false;
            borderRenderStyle18.ShowTopLine = false;
            this.pnlOpenMethod2.BorderRenderStyle = borderRenderStyle18;
            this.pnlOpenMethod2.Controls.Add(this.panelEx13);
            this.pnlOpenMethod2.Controls.Add(this.panelEx12);
            this.pnlOpenMethod2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOpenMethod2.Location = new System.Drawing.Point(0, 102);
            this.pnlOpenMethod2.Margin = new System.Windows.Forms.Padding(4);
            this.pnlOpenMethod2.Name = "pnlOpenMethod2";
            this.pnlOpenMethod2.Size = new System.Drawing.Size(970, 40);
            this.pnlOpenMethod2.TabIndex = 143;
            this.pnlOpenMethod2.TabStop = true;
            // 
            // panelEx13
            // 
            borderRenderStyle19.LineWidth = 1F;
            borderRenderStyle19.ShowBottomLine = false;
            borderRenderStyle19.ShowLeftLine = false;
            borderRenderStyle19.ShowRightLine = false;
            borderRenderStyle19.ShowTopLine = false;
            this.panelEx13.BorderRenderStyle = borderRenderStyle19;
            this.panelEx13.Controls.Add(this.dtpEconomicOpenBidStartTime);
            this.panelEx13.Controls.Add(this.label11);
            this.panelEx13.Controls.Add(this.label12);
            this.panelEx13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx13.Location = new System.Drawing.Point(492, 0);
            this.panelEx13.Name = "panelEx13";
            this.panelEx13.Size = new System.Drawing.Size(478, 40);
            this.panelEx13.TabIndex = 147;
            // 
            // dtpEconomicOpenBidStartTime
            // 
            this.dtpEconomicOpenBidStartTime.CustomFormat = "yyy-MM-dd HH:mm";
            this.dtpEconomicOpenBidStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEconomicOpenBidStartTime.Location = new System.Drawing.Point(128, 8);
            this.dtpEconomicOpenBidStartTime.Name = "dtpEconomicOpenBidStartTime";
            this.dtpEconomicOpenBidStartTime.Size = new System.Drawing.Size(164, 25);
            this.dtpEconomicOpenBidStartTime.TabIndex = 126;
            this.dtpEconomicOpenBidStartTime.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(14, 11);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(19, 19);
            this.label11.TabIndex = 125;
            this.label11.Text = "* ";
            this.label11.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label12.Location = new System.Drawing.Point(33, 11);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(87, 19);
            this.label12.TabIndex = 124;
            this.label12.Text = "经济开标时间";
            this.label12.Visible = false;
            // 
            // panelEx12
            // 
            borderRenderStyle20.LineWidth = 1F;
            borderRenderStyle20.ShowBottomLine = false;
            borderRenderStyle20.ShowLeftLine = false;
            borderRenderStyle20.ShowRightLine = false;
            borderRenderStyle20.ShowTopLine = false;
            this.panelEx12.BorderRenderStyle = borderRenderStyle20;
            this.panelEx12.Controls.Add(this.dtpTechnicalOpenBidStartTime);
            this.panelEx12.Controls.Add(this.label8);
            this.panelEx12.Controls.Add(this.label10);
            this.panelEx12.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx12.Location = new System.Drawing.Point(0, 0);
            this.panelEx12.Name = "panelEx12";
            this.panelEx12.Size = new System.Drawing.Size(492, 40);
            this.panelEx12.TabIndex = 146;
            // 
            // dtpTechnicalOpenBidStartTime
            // 
            this.dtpTechnicalOpenBidStartTime.CustomFormat = "yyy-MM-dd HH:mm";
            this.dtpTechnicalOpenBidStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTechnicalOpenBidStartTime.Location = new System.Drawing.Point(196, 8);
            this.dtpTechnicalOpenBidStartTime.Name = "dtpTechnicalOpenBidStartTime";
            this.dtpTechnicalOpenBidStartTime.Size = new System.Drawing.Size(164, 25);
            this.dtpTechnicalOpenBidStartTime.TabIndex = 123;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(59, 11);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(19, 19);
            this.label8.TabIndex = 122;
            this.label8.Text = "* ";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label10.Location = new System.Drawing.Point(77, 11);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(113, 19);
            this.label10.TabIndex = 121;
            this.label10.Text = "商务技术开标时间";
            // 
            // panelEx8
            // 
            borderRenderStyle21.LineWidth = 1F;
            borderRenderStyle21.ShowBottomLine = false;
            borderRenderStyle21.ShowLeftLine = false;
            borderRenderStyle21.ShowRightLine = false;
            borderRenderStyle21.ShowTopLine = false;
            this.panelEx8.BorderRenderStyle = borderRenderStyle21;
            this.panelEx8.Location = new System.Drawing.Point(60, 363);
            this.panelEx8.Name = "panelEx8";
            this.panelEx8.Size = new System.Drawing.Size(200, 100);
            this.panelEx8.TabIndex = 145;
            // 
            // CtrlOpenTimeAndPlace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelEx8);
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.pnlAddress2);
            this.Controls.Add(this.pnlAddress1);
            this.Controls.Add(this.pnlTime);
            this.Controls.Add(this.pnlOpenMethod2);
            this.Controls.Add(this.pnlOpenMethod);
            this.Controls.Add(this.pnlDecryptContent);
            this.Controls.Add(this.panelPartTwoHeader);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlOpenTimeAndPlace";
            this.Size = new System.Drawing.Size(970, 514);
            this.pnlAddress1.ResumeLayout(false);
            this.pnlAddress1.PerformLayout();
            this.panelEx25.ResumeLayout(false);
            this.panelEx25.PerformLayout();
            this.pnlTime.ResumeLayout(false);
            this.pnlTime.PerformLayout();
            this.pnlDecryptContent.ResumeLayout(false);
            this.panelEx9.ResumeLayout(false);
            this.panelEx9.PerformLayout();
            this.panelEx7.ResumeLayout(false);
            this.panelEx7.PerformLayout();
            this.pnlOpenMethod.ResumeLayout(false);
            this.panelEx11.ResumeLayout(false);
            this.panelEx11.PerformLayout();
            this.panelEx10.ResumeLayout(false);
            this.panelEx10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.pnlAddress2.ResumeLayout(false);
            this.pnlAddress2.PerformLayout();
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.pnlOpenMethod2.ResumeLayout(false);
            this.panelEx13.ResumeLayout(false);
            this.panelEx13.PerformLayout();
            this.panelEx12.ResumeLayout(false);
            this.panelEx12.PerformLayout();
            this.ResumeLayout(false);
        }

        private Comm.Controls.VCL.PanelEx pnlAddress1;
        private Comm.Controls.VCL.PanelEx panelEx25;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label label45;
        private Comm.Controls.VCL.PanelEx pnlTime;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblPurchaserLinkerTel;
        private Comm.Controls.VCL.PanelEx pnlDecryptContent;
        private System.Windows.Forms.Label label51;
        private Comm.Controls.VCL.PanelEx pnlDecryptType;
        private System.Windows.Forms.Label lblPurchaserName;
        private Comm.Controls.VCL.PanelEx panelPartTwoHeader;
        private Comm.Controls.VCL.PanelEx pnlOpenMethod;
        private System.Windows.Forms.DateTimePicker dtpOpenTime;
        private System.Windows.Forms.PictureBox picLoading;
        private Comm.Controls.VCL.PanelEx pnlAddress2;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnAddress;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private System.Windows.Forms.TextBox txtAddress3;
        private Comm.Controls.VCL.PanelEx pnlOpenMethod2;
        private Comm.Controls.VCL.PanelEx pnlTenderRules;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private Comm.Controls.VCL.PanelEx pnlTwoMethod;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private Comm.Controls.VCL.PanelEx pnlOpenType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Comm.Controls.VCL.PanelEx panelEx9;
        private Comm.Controls.VCL.PanelEx panelEx7;
        private Comm.Controls.VCL.PanelEx panelEx10;
        private Comm.Controls.VCL.PanelEx panelEx8;
        private Comm.Controls.VCL.PanelEx panelEx11;
        private Comm.Controls.VCL.PanelEx panelEx12;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DateTimePicker dtpTechnicalOpenBidStartTime;
        private Comm.Controls.VCL.PanelEx panelEx13;
        private System.Windows.Forms.DateTimePicker dtpEconomicOpenBidStartTime;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
    }
}
