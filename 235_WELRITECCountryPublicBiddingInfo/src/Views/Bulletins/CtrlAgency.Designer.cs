namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    partial class CtrlAgency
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle22 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle23 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle24 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle25 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle26 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle27 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelEx46 = new Comm.Controls.VCL.PanelEx();
            this.panelPartEigBody4 = new Comm.Controls.VCL.PanelEx();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.panelPartEigBody42 = new Comm.Controls.VCL.PanelEx();
            this.txtTenderAgencyEmail = new System.Windows.Forms.TextBox();
            this.pnlAgencyEmail = new Comm.Controls.VCL.PanelEx();
            this.lblAgencyEmail = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.panelPartEigBody3 = new Comm.Controls.VCL.PanelEx();
            this.panelPartEigBody34 = new Comm.Controls.VCL.PanelEx();
            this.panelEx108 = new Comm.Controls.VCL.PanelEx();
            this.txtTenderAgencyPhoneNumber = new System.Windows.Forms.TextBox();
            this.pnlAgencyPhoneNumber = new Comm.Controls.VCL.PanelEx();
            this.label48 = new System.Windows.Forms.Label();
            this.lblAgencyPhoneNumber = new System.Windows.Forms.Label();
            this.panelPartEigBody32 = new Comm.Controls.VCL.PanelEx();
            this.panelEx48 = new Comm.Controls.VCL.PanelEx();
            this.txtTenderAgencyContactor = new System.Windows.Forms.TextBox();
            this.pnlAgencyContactor = new Comm.Controls.VCL.PanelEx();
            this.lblAgencyContactor = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.panelPartEigBody2 = new Comm.Controls.VCL.PanelEx();
            this.panelPartEigBody24 = new Comm.Controls.VCL.PanelEx();
            this.panelEx106 = new Comm.Controls.VCL.PanelEx();
            this.txtTenderAgencyAddress = new System.Windows.Forms.TextBox();
            this.pnlAgencyAddress = new Comm.Controls.VCL.PanelEx();
            this.label25 = new System.Windows.Forms.Label();
            this.lblAgencyAddress = new System.Windows.Forms.Label();
            this.panelPartEigBody22 = new Comm.Controls.VCL.PanelEx();
            this.panelEx101 = new Comm.Controls.VCL.PanelEx();
            this.txtTenderAgencyCode = new System.Windows.Forms.TextBox();
            this.pnlAgencyCode = new Comm.Controls.VCL.PanelEx();
            this.lblAgencyCode = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.panelPartEigBody1 = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.panelPartEigBody11 = new Comm.Controls.VCL.PanelEx();
            this.txtTenderAgencyName = new System.Windows.Forms.TextBox();
            this.btnTender = new System.Windows.Forms.Button();
            this.pnlAgencyName = new Comm.Controls.VCL.PanelEx();
            this.lblAgencyName = new System.Windows.Forms.Label();
            this.label73 = new System.Windows.Forms.Label();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.label2 = new System.Windows.Forms.Label();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.panelEx6 = new Comm.Controls.VCL.PanelEx();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.panelEx46.SuspendLayout();
            this.panelPartEigBody4.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelPartEigBody42.SuspendLayout();
            this.pnlAgencyEmail.SuspendLayout();
            this.panelPartEigBody3.SuspendLayout();
            this.panelPartEigBody34.SuspendLayout();
            this.panelEx108.SuspendLayout();
            this.pnlAgencyPhoneNumber.SuspendLayout();
            this.panelPartEigBody32.SuspendLayout();
            this.panelEx48.SuspendLayout();
            this.pnlAgencyContactor.SuspendLayout();
            this.panelPartEigBody2.SuspendLayout();
            this.panelPartEigBody24.SuspendLayout();
            this.panelEx106.SuspendLayout();
            this.pnlAgencyAddress.SuspendLayout();
            this.panelPartEigBody22.SuspendLayout();
            this.panelEx101.SuspendLayout();
            this.pnlAgencyCode.SuspendLayout();
            this.panelPartEigBody1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelPartEigBody11.SuspendLayout();
            this.pnlAgencyName.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx46
            // 
            this.panelEx46.BackColor = System.Drawing.Color.WhiteSmoke;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 0.5F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx46.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx46.Controls.Add(this.panelPartEigBody4);
            this.panelEx46.Controls.Add(this.panelPartEigBody3);
            this.panelEx46.Controls.Add(this.panelPartEigBody2);
            this.panelEx46.Controls.Add(this.panelPartEigBody1);
            this.panelEx46.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx46.Location = new System.Drawing.Point(0, 0);
            this.panelEx46.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx46.Name = "panelEx46";
            this.panelEx46.Size = new System.Drawing.Size(869, 144);
            this.panelEx46.TabIndex = 129;
            this.panelEx46.TabStop = true;
            // 
            // panelPartEigBody4
            // 
            this.panelPartEigBody4.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 0.5F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelPartEigBody4.BorderRenderStyle = tBorderRenderStyle2;
            this.panelPartEigBody4.Controls.Add(this.panelEx1);
            this.panelPartEigBody4.Controls.Add(this.pnlAgencyEmail);
            this.panelPartEigBody4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPartEigBody4.Location = new System.Drawing.Point(0, 108);
            this.panelPartEigBody4.Margin = new System.Windows.Forms.Padding(4);
            this.panelPartEigBody4.Name = "panelPartEigBody4";
            this.panelPartEigBody4.Size = new System.Drawing.Size(869, 36);
            this.panelPartEigBody4.TabIndex = 3;
            this.panelPartEigBody4.TabStop = true;
            // 
            // panelEx1
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 0.5F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx1.Controls.Add(this.panelEx5);
            this.panelEx1.Controls.Add(this.panelEx4);
            this.panelEx1.Controls.Add(this.panelEx3);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(165, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(704, 36);
            this.panelEx1.TabIndex = 122;
            // 
            // panelPartEigBody42
            // 
            this.panelPartEigBody42.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle4.LineWidth = 0.5F;
            this.panelPartEigBody42.BorderRenderStyle = tBorderRenderStyle4;
            this.panelPartEigBody42.Controls.Add(this.txtTenderAgencyEmail);
            this.panelPartEigBody42.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelPartEigBody42.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panelPartEigBody42.Location = new System.Drawing.Point(4, 3);
            this.panelPartEigBody42.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panelPartEigBody42.Name = "panelPartEigBody42";
            this.panelPartEigBody42.Size = new System.Drawing.Size(256, 30);
            this.panelPartEigBody42.TabIndex = 0;
            this.panelPartEigBody42.TabStop = true;
            // 
            // txtTenderAgencyEmail
            // 
            this.txtTenderAgencyEmail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTenderAgencyEmail.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTenderAgencyEmail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtTenderAgencyEmail.Location = new System.Drawing.Point(3, 7);
            this.txtTenderAgencyEmail.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtTenderAgencyEmail.MaxLength = 100;
            this.txtTenderAgencyEmail.Name = "txtTenderAgencyEmail";
            this.txtTenderAgencyEmail.Size = new System.Drawing.Size(249, 16);
            this.txtTenderAgencyEmail.TabIndex = 0;
            // 
            // pnlAgencyEmail
            // 
            this.pnlAgencyEmail.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 0.5F;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlAgencyEmail.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlAgencyEmail.Controls.Add(this.lblAgencyEmail);
            this.pnlAgencyEmail.Controls.Add(this.label79);
            this.pnlAgencyEmail.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlAgencyEmail.Location = new System.Drawing.Point(0, 0);
            this.pnlAgencyEmail.Name = "pnlAgencyEmail";
            this.pnlAgencyEmail.Size = new System.Drawing.Size(165, 36);
            this.pnlAgencyEmail.TabIndex = 121;
            // 
            // lblAgencyEmail
            // 
            this.lblAgencyEmail.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblAgencyEmail.AutoSize = true;
            this.lblAgencyEmail.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAgencyEmail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblAgencyEmail.Location = new System.Drawing.Point(54, 10);
            this.lblAgencyEmail.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAgencyEmail.Name = "lblAgencyEmail";
            this.lblAgencyEmail.Size = new System.Drawing.Size(56, 17);
            this.lblAgencyEmail.TabIndex = 116;
            this.lblAgencyEmail.Text = "电子邮箱";
            // 
            // label79
            // 
            this.label79.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label79.AutoSize = true;
            this.label79.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label79.ForeColor = System.Drawing.Color.Red;
            this.label79.Location = new System.Drawing.Point(137, 10);
            this.label79.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(17, 17);
            this.label79.TabIndex = 119;
            this.label79.Text = "* ";
            // 
            // panelPartEigBody3
            // 
            this.panelPartEigBody3.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle6.LineWidth = 0.5F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            this.panelPartEigBody3.BorderRenderStyle = tBorderRenderStyle6;
            this.panelPartEigBody3.Controls.Add(this.panelPartEigBody34);
            this.panelPartEigBody3.Controls.Add(this.pnlAgencyPhoneNumber);
            this.panelPartEigBody3.Controls.Add(this.panelPartEigBody32);
            this.panelPartEigBody3.Controls.Add(this.pnlAgencyContactor);
            this.panelPartEigBody3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPartEigBody3.Location = new System.Drawing.Point(0, 72);
            this.panelPartEigBody3.Margin = new System.Windows.Forms.Padding(4);
            this.panelPartEigBody3.Name = "panelPartEigBody3";
            this.panelPartEigBody3.Size = new System.Drawing.Size(869, 36);
            this.panelPartEigBody3.TabIndex = 2;
            this.panelPartEigBody3.TabStop = true;
            // 
            // panelPartEigBody34
            // 
            this.panelPartEigBody34.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle7.LineWidth = 0.5F;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.panelPartEigBody34.BorderRenderStyle = tBorderRenderStyle7;
            this.panelPartEigBody34.Controls.Add(this.panelEx108);
            this.panelPartEigBody34.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPartEigBody34.Location = new System.Drawing.Point(664, 0);
            this.panelPartEigBody34.Name = "panelPartEigBody34";
            this.panelPartEigBody34.Size = new System.Drawing.Size(205, 36);
            this.panelPartEigBody34.TabIndex = 126;
            // 
            // panelEx108
            // 
            this.panelEx108.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle8.LineWidth = 0.5F;
            this.panelEx108.BorderRenderStyle = tBorderRenderStyle8;
            this.panelEx108.Controls.Add(this.txtTenderAgencyPhoneNumber);
            this.panelEx108.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx108.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panelEx108.Location = new System.Drawing.Point(3, 3);
            this.panelEx108.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx108.Name = "panelEx108";
            this.panelEx108.Size = new System.Drawing.Size(199, 30);
            this.panelEx108.TabIndex = 117;
            // 
            // txtTenderAgencyPhoneNumber
            // 
            this.txtTenderAgencyPhoneNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTenderAgencyPhoneNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTenderAgencyPhoneNumber.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTenderAgencyPhoneNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtTenderAgencyPhoneNumber.Location = new System.Drawing.Point(4, 7);
            this.txtTenderAgencyPhoneNumber.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtTenderAgencyPhoneNumber.MaxLength = 20;
            this.txtTenderAgencyPhoneNumber.Name = "txtTenderAgencyPhoneNumber";
            this.txtTenderAgencyPhoneNumber.Size = new System.Drawing.Size(194, 16);
            this.txtTenderAgencyPhoneNumber.TabIndex = 0;
            // 
            // pnlAgencyPhoneNumber
            // 
            this.pnlAgencyPhoneNumber.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle9.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle9.LineWidth = 0.5F;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.pnlAgencyPhoneNumber.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlAgencyPhoneNumber.Controls.Add(this.label48);
            this.pnlAgencyPhoneNumber.Controls.Add(this.lblAgencyPhoneNumber);
            this.pnlAgencyPhoneNumber.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlAgencyPhoneNumber.Location = new System.Drawing.Point(493, 0);
            this.pnlAgencyPhoneNumber.Name = "pnlAgencyPhoneNumber";
            this.pnlAgencyPhoneNumber.Size = new System.Drawing.Size(171, 36);
            this.pnlAgencyPhoneNumber.TabIndex = 125;
            // 
            // label48
            // 
            this.label48.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label48.ForeColor = System.Drawing.Color.Red;
            this.label48.Location = new System.Drawing.Point(148, 10);
            this.label48.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(17, 17);
            this.label48.TabIndex = 120;
            this.label48.Text = "* ";
            // 
            // lblAgencyPhoneNumber
            // 
            this.lblAgencyPhoneNumber.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblAgencyPhoneNumber.AutoSize = true;
            this.lblAgencyPhoneNumber.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAgencyPhoneNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblAgencyPhoneNumber.Location = new System.Drawing.Point(57, 10);
            this.lblAgencyPhoneNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAgencyPhoneNumber.Name = "lblAgencyPhoneNumber";
            this.lblAgencyPhoneNumber.Size = new System.Drawing.Size(56, 17);
            this.lblAgencyPhoneNumber.TabIndex = 117;
            this.lblAgencyPhoneNumber.Text = "联系电话";
            // 
            // panelPartEigBody32
            // 
            this.panelPartEigBody32.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle10.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle10.LineWidth = 0.5F;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.panelPartEigBody32.BorderRenderStyle = tBorderRenderStyle10;
            this.panelPartEigBody32.Controls.Add(this.panelEx48);
            this.panelPartEigBody32.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelPartEigBody32.Location = new System.Drawing.Point(165, 0);
            this.panelPartEigBody32.Name = "panelPartEigBody32";
            this.panelPartEigBody32.Size = new System.Drawing.Size(328, 36);
            this.panelPartEigBody32.TabIndex = 124;
            // 
            // panelEx48
            // 
            this.panelEx48.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle11.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle11.LineWidth = 0.5F;
            this.panelEx48.BorderRenderStyle = tBorderRenderStyle11;
            this.panelEx48.Controls.Add(this.txtTenderAgencyContactor);
            this.panelEx48.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx48.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panelEx48.Location = new System.Drawing.Point(4, 3);
            this.panelEx48.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx48.Name = "panelEx48";
            this.panelEx48.Size = new System.Drawing.Size(256, 30);
            this.panelEx48.TabIndex = 119;
            // 
            // txtTenderAgencyContactor
            // 
            this.txtTenderAgencyContactor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTenderAgencyContactor.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTenderAgencyContactor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtTenderAgencyContactor.Location = new System.Drawing.Point(4, 7);
            this.txtTenderAgencyContactor.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtTenderAgencyContactor.MaxLength = 50;
            this.txtTenderAgencyContactor.Name = "txtTenderAgencyContactor";
            this.txtTenderAgencyContactor.Size = new System.Drawing.Size(247, 16);
            this.txtTenderAgencyContactor.TabIndex = 0;
            // 
            // pnlAgencyContactor
            // 
            this.pnlAgencyContactor.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle12.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle12.LineWidth = 0.5F;
            tBorderRenderStyle12.ShowTopLine = false;
            this.pnlAgencyContactor.BorderRenderStyle = tBorderRenderStyle12;
            this.pnlAgencyContactor.Controls.Add(this.lblAgencyContactor);
            this.pnlAgencyContactor.Controls.Add(this.label76);
            this.pnlAgencyContactor.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlAgencyContactor.Location = new System.Drawing.Point(0, 0);
            this.pnlAgencyContactor.Name = "pnlAgencyContactor";
            this.pnlAgencyContactor.Size = new System.Drawing.Size(165, 36);
            this.pnlAgencyContactor.TabIndex = 121;
            // 
            // lblAgencyContactor
            // 
            this.lblAgencyContactor.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblAgencyContactor.AutoSize = true;
            this.lblAgencyContactor.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAgencyContactor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblAgencyContactor.Location = new System.Drawing.Point(60, 10);
            this.lblAgencyContactor.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAgencyContactor.Name = "lblAgencyContactor";
            this.lblAgencyContactor.Size = new System.Drawing.Size(44, 17);
            this.lblAgencyContactor.TabIndex = 116;
            this.lblAgencyContactor.Text = "联系人";
            // 
            // label76
            // 
            this.label76.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label76.AutoSize = true;
            this.label76.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label76.ForeColor = System.Drawing.Color.Red;
            this.label76.Location = new System.Drawing.Point(137, 10);
            this.label76.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(17, 17);
            this.label76.TabIndex = 119;
            this.label76.Text = "* ";
            // 
            // panelPartEigBody2
            // 
            this.panelPartEigBody2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle13.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle13.LineWidth = 0.5F;
            tBorderRenderStyle13.ShowBottomLine = false;
            tBorderRenderStyle13.ShowLeftLine = false;
            this.panelPartEigBody2.BorderRenderStyle = tBorderRenderStyle13;
            this.panelPartEigBody2.Controls.Add(this.panelPartEigBody24);
            this.panelPartEigBody2.Controls.Add(this.pnlAgencyAddress);
            this.panelPartEigBody2.Controls.Add(this.panelPartEigBody22);
            this.panelPartEigBody2.Controls.Add(this.pnlAgencyCode);
            this.panelPartEigBody2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPartEigBody2.Location = new System.Drawing.Point(0, 36);
            this.panelPartEigBody2.Margin = new System.Windows.Forms.Padding(4);
            this.panelPartEigBody2.Name = "panelPartEigBody2";
            this.panelPartEigBody2.Size = new System.Drawing.Size(869, 36);
            this.panelPartEigBody2.TabIndex = 1;
            this.panelPartEigBody2.TabStop = true;
            // 
            // panelPartEigBody24
            // 
            this.panelPartEigBody24.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle14.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle14.LineWidth = 0.5F;
            tBorderRenderStyle14.ShowLeftLine = false;
            tBorderRenderStyle14.ShowTopLine = false;
            this.panelPartEigBody24.BorderRenderStyle = tBorderRenderStyle14;
            this.panelPartEigBody24.Controls.Add(this.panelEx106);
            this.panelPartEigBody24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPartEigBody24.Location = new System.Drawing.Point(664, 0);
            this.panelPartEigBody24.Name = "panelPartEigBody24";
            this.panelPartEigBody24.Size = new System.Drawing.Size(205, 36);
            this.panelPartEigBody24.TabIndex = 127;
            // 
            // panelEx106
            // 
            this.panelEx106.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle15.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle15.LineWidth = 0.5F;
            this.panelEx106.BorderRenderStyle = tBorderRenderStyle15;
            this.panelEx106.Controls.Add(this.txtTenderAgencyAddress);
            this.panelEx106.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx106.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panelEx106.Location = new System.Drawing.Point(3, 3);
            this.panelEx106.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx106.Name = "panelEx106";
            this.panelEx106.Size = new System.Drawing.Size(199, 30);
            this.panelEx106.TabIndex = 117;
            // 
            // txtTenderAgencyAddress
            // 
            this.txtTenderAgencyAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTenderAgencyAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTenderAgencyAddress.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTenderAgencyAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtTenderAgencyAddress.Location = new System.Drawing.Point(4, 7);
            this.txtTenderAgencyAddress.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtTenderAgencyAddress.MaxLength = 100;
            this.txtTenderAgencyAddress.Name = "txtTenderAgencyAddress";
            this.txtTenderAgencyAddress.Size = new System.Drawing.Size(194, 16);
            this.txtTenderAgencyAddress.TabIndex = 0;
            // 
            // pnlAgencyAddress
            // 
            this.pnlAgencyAddress.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle16.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle16.LineWidth = 0.5F;
            tBorderRenderStyle16.ShowLeftLine = false;
            tBorderRenderStyle16.ShowTopLine = false;
            this.pnlAgencyAddress.BorderRenderStyle = tBorderRenderStyle16;
            this.pnlAgencyAddress.Controls.Add(this.label25);
            this.pnlAgencyAddress.Controls.Add(this.lblAgencyAddress);
            this.pnlAgencyAddress.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlAgencyAddress.Location = new System.Drawing.Point(493, 0);
            this.pnlAgencyAddress.Name = "pnlAgencyAddress";
            this.pnlAgencyAddress.Size = new System.Drawing.Size(171, 36);
            this.pnlAgencyAddress.TabIndex = 126;
            // 
            // label25
            // 
            this.label25.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label25.ForeColor = System.Drawing.Color.Red;
            this.label25.Location = new System.Drawing.Point(148, 9);
            this.label25.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(17, 17);
            this.label25.TabIndex = 120;
            this.label25.Text = "* ";
            // 
            // lblAgencyAddress
            // 
            this.lblAgencyAddress.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblAgencyAddress.AutoSize = true;
            this.lblAgencyAddress.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAgencyAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblAgencyAddress.Location = new System.Drawing.Point(45, 10);
            this.lblAgencyAddress.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAgencyAddress.Name = "lblAgencyAddress";
            this.lblAgencyAddress.Size = new System.Drawing.Size(80, 17);
            this.lblAgencyAddress.TabIndex = 117;
            this.lblAgencyAddress.Text = "代理机构地址";
            // 
            // panelPartEigBody22
            // 
            this.panelPartEigBody22.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle17.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle17.LineWidth = 0.5F;
            tBorderRenderStyle17.ShowLeftLine = false;
            tBorderRenderStyle17.ShowTopLine = false;
            this.panelPartEigBody22.BorderRenderStyle = tBorderRenderStyle17;
            this.panelPartEigBody22.Controls.Add(this.panelEx101);
            this.panelPartEigBody22.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelPartEigBody22.Location = new System.Drawing.Point(165, 0);
            this.panelPartEigBody22.Name = "panelPartEigBody22";
            this.panelPartEigBody22.Size = new System.Drawing.Size(328, 36);
            this.panelPartEigBody22.TabIndex = 125;
            // 
            // panelEx101
            // 
            this.panelEx101.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle18.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle18.LineWidth = 0.5F;
            this.panelEx101.BorderRenderStyle = tBorderRenderStyle18;
            this.panelEx101.Controls.Add(this.txtTenderAgencyCode);
            this.panelEx101.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx101.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panelEx101.Location = new System.Drawing.Point(4, 3);
            this.panelEx101.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx101.Name = "panelEx101";
            this.panelEx101.Size = new System.Drawing.Size(256, 30);
            this.panelEx101.TabIndex = 119;
            // 
            // txtTenderAgencyCode
            // 
            this.txtTenderAgencyCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTenderAgencyCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTenderAgencyCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtTenderAgencyCode.Location = new System.Drawing.Point(4, 7);
            this.txtTenderAgencyCode.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtTenderAgencyCode.MaxLength = 18;
            this.txtTenderAgencyCode.Name = "txtTenderAgencyCode";
            this.txtTenderAgencyCode.Size = new System.Drawing.Size(247, 16);
            this.txtTenderAgencyCode.TabIndex = 0;
            // 
            // pnlAgencyCode
            // 
            this.pnlAgencyCode.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle19.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle19.LineWidth = 0.5F;
            tBorderRenderStyle19.ShowTopLine = false;
            this.pnlAgencyCode.BorderRenderStyle = tBorderRenderStyle19;
            this.pnlAgencyCode.Controls.Add(this.lblAgencyCode);
            this.pnlAgencyCode.Controls.Add(this.label75);
            this.pnlAgencyCode.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlAgencyCode.Location = new System.Drawing.Point(0, 0);
            this.pnlAgencyCode.Name = "pnlAgencyCode";
            this.pnlAgencyCode.Size = new System.Drawing.Size(165, 36);
            this.pnlAgencyCode.TabIndex = 121;
            // 
            // lblAgencyCode
            // 
            this.lblAgencyCode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblAgencyCode.BackColor = System.Drawing.SystemColors.Control;
            this.lblAgencyCode.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAgencyCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblAgencyCode.Location = new System.Drawing.Point(30, 1);
            this.lblAgencyCode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAgencyCode.Name = "lblAgencyCode";
            this.lblAgencyCode.Size = new System.Drawing.Size(104, 34);
            this.lblAgencyCode.TabIndex = 116;
            this.lblAgencyCode.Text = "代理机构统一社会信用代码";
            this.lblAgencyCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label75
            // 
            this.label75.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label75.AutoSize = true;
            this.label75.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label75.ForeColor = System.Drawing.Color.Red;
            this.label75.Location = new System.Drawing.Point(137, 10);
            this.label75.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(17, 17);
            this.label75.TabIndex = 119;
            this.label75.Text = "* ";
            // 
            // panelPartEigBody1
            // 
            this.panelPartEigBody1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle20.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle20.LineWidth = 0.5F;
            tBorderRenderStyle20.ShowLeftLine = false;
            tBorderRenderStyle20.ShowTopLine = false;
            this.panelPartEigBody1.BorderRenderStyle = tBorderRenderStyle20;
            this.panelPartEigBody1.Controls.Add(this.panelEx2);
            this.panelPartEigBody1.Controls.Add(this.pnlAgencyName);
            this.panelPartEigBody1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPartEigBody1.Location = new System.Drawing.Point(0, 0);
            this.panelPartEigBody1.Margin = new System.Windows.Forms.Padding(4);
            this.panelPartEigBody1.Name = "panelPartEigBody1";
            this.panelPartEigBody1.Size = new System.Drawing.Size(869, 36);
            this.panelPartEigBody1.TabIndex = 0;
            this.panelPartEigBody1.TabStop = true;
            // 
            // panelEx2
            // 
            tBorderRenderStyle21.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle21.LineWidth = 0.5F;
            tBorderRenderStyle21.ShowLeftLine = false;
            tBorderRenderStyle21.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle21;
            this.panelEx2.Controls.Add(this.panelPartEigBody11);
            this.panelEx2.Controls.Add(this.btnTender);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(165, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(704, 36);
            this.panelEx2.TabIndex = 123;
            // 
            // panelPartEigBody11
            // 
            this.panelPartEigBody11.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle22.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle22.LineWidth = 0.5F;
            this.panelPartEigBody11.BorderRenderStyle = tBorderRenderStyle22;
            this.panelPartEigBody11.Controls.Add(this.txtTenderAgencyName);
            this.panelPartEigBody11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelPartEigBody11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panelPartEigBody11.Location = new System.Drawing.Point(4, 3);
            this.panelPartEigBody11.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panelPartEigBody11.Name = "panelPartEigBody11";
            this.panelPartEigBody11.Size = new System.Drawing.Size(256, 30);
            this.panelPartEigBody11.TabIndex = 0;
            this.panelPartEigBody11.TabStop = true;
            // 
            // txtTenderAgencyName
            // 
            this.txtTenderAgencyName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTenderAgencyName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTenderAgencyName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtTenderAgencyName.Location = new System.Drawing.Point(4, 7);
            this.txtTenderAgencyName.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtTenderAgencyName.MaxLength = 100;
            this.txtTenderAgencyName.Name = "txtTenderAgencyName";
            this.txtTenderAgencyName.Size = new System.Drawing.Size(249, 16);
            this.txtTenderAgencyName.TabIndex = 0;
            // 
            // btnTender
            // 
            this.btnTender.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnTender.Location = new System.Drawing.Point(265, 4);
            this.btnTender.Margin = new System.Windows.Forms.Padding(4);
            this.btnTender.Name = "btnTender";
            this.btnTender.Size = new System.Drawing.Size(45, 27);
            this.btnTender.TabIndex = 122;
            this.btnTender.Text = "查询";
            this.btnTender.UseVisualStyleBackColor = true;
            this.btnTender.Click += new System.EventHandler(this.btnTender_Click);
            // 
            // pnlAgencyName
            // 
            this.pnlAgencyName.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle23.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle23.LineWidth = 0.5F;
            tBorderRenderStyle23.ShowTopLine = false;
            this.pnlAgencyName.BorderRenderStyle = tBorderRenderStyle23;
            this.pnlAgencyName.Controls.Add(this.lblAgencyName);
            this.pnlAgencyName.Controls.Add(this.label73);
            this.pnlAgencyName.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlAgencyName.Location = new System.Drawing.Point(0, 0);
            this.pnlAgencyName.Name = "pnlAgencyName";
            this.pnlAgencyName.Size = new System.Drawing.Size(165, 36);
            this.pnlAgencyName.TabIndex = 121;
            // 
            // lblAgencyName
            // 
            this.lblAgencyName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblAgencyName.AutoSize = true;
            this.lblAgencyName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAgencyName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblAgencyName.Location = new System.Drawing.Point(42, 10);
            this.lblAgencyName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAgencyName.Name = "lblAgencyName";
            this.lblAgencyName.Size = new System.Drawing.Size(80, 17);
            this.lblAgencyName.TabIndex = 116;
            this.lblAgencyName.Text = "代理机构名称";
            // 
            // label73
            // 
            this.label73.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label73.AutoSize = true;
            this.label73.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label73.ForeColor = System.Drawing.Color.Red;
            this.label73.Location = new System.Drawing.Point(137, 10);
            this.label73.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(17, 17);
            this.label73.TabIndex = 119;
            this.label73.Text = "* ";
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle24.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle24.LineWidth = 0.5F;
            tBorderRenderStyle24.ShowLeftLine = false;
            tBorderRenderStyle24.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle24;
            this.panelEx3.Controls.Add(this.panelPartEigBody42);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx3.Location = new System.Drawing.Point(0, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(328, 36);
            this.panelEx3.TabIndex = 125;
            // 
            // panelEx4
            // 
            this.panelEx4.BackColor = System.Drawing.SystemColors.Control;
            tBorderRenderStyle25.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle25.LineWidth = 0.5F;
            tBorderRenderStyle25.ShowLeftLine = false;
            tBorderRenderStyle25.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle25;
            this.panelEx4.Controls.Add(this.label2);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx4.Location = new System.Drawing.Point(328, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(171, 36);
            this.panelEx4.TabIndex = 126;
            this.panelEx4.Visible = false;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label2.Location = new System.Drawing.Point(69, 10);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 17);
            this.label2.TabIndex = 117;
            this.label2.Text = "传真";
            // 
            // panelEx5
            // 
            this.panelEx5.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle26.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle26.LineWidth = 0.5F;
            tBorderRenderStyle26.ShowLeftLine = false;
            tBorderRenderStyle26.ShowTopLine = false;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle26;
            this.panelEx5.Controls.Add(this.panelEx6);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx5.Location = new System.Drawing.Point(499, 0);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(205, 36);
            this.panelEx5.TabIndex = 127;
            this.panelEx5.Visible = false;
            // 
            // panelEx6
            // 
            this.panelEx6.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle27.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle27.LineWidth = 0.5F;
            this.panelEx6.BorderRenderStyle = tBorderRenderStyle27;
            this.panelEx6.Controls.Add(this.txtFax);
            this.panelEx6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panelEx6.Location = new System.Drawing.Point(3, 3);
            this.panelEx6.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(199, 30);
            this.panelEx6.TabIndex = 117;
            // 
            // txtFax
            // 
            this.txtFax.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFax.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFax.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtFax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtFax.Location = new System.Drawing.Point(4, 7);
            this.txtFax.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtFax.MaxLength = 20;
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new System.Drawing.Size(194, 16);
            this.txtFax.TabIndex = 0;
            // 
            // CtrlAgency
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx46);
            this.Name = "CtrlAgency";
            this.Size = new System.Drawing.Size(869, 144);
            this.panelEx46.ResumeLayout(false);
            this.panelPartEigBody4.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelPartEigBody42.ResumeLayout(false);
            this.panelPartEigBody42.PerformLayout();
            this.pnlAgencyEmail.ResumeLayout(false);
            this.pnlAgencyEmail.PerformLayout();
            this.panelPartEigBody3.ResumeLayout(false);
            this.panelPartEigBody34.ResumeLayout(false);
            this.panelEx108.ResumeLayout(false);
            this.panelEx108.PerformLayout();
            this.pnlAgencyPhoneNumber.ResumeLayout(false);
            this.pnlAgencyPhoneNumber.PerformLayout();
            this.panelPartEigBody32.ResumeLayout(false);
            this.panelEx48.ResumeLayout(false);
            this.panelEx48.PerformLayout();
            this.pnlAgencyContactor.ResumeLayout(false);
            this.pnlAgencyContactor.PerformLayout();
            this.panelPartEigBody2.ResumeLayout(false);
            this.panelPartEigBody24.ResumeLayout(false);
            this.panelEx106.ResumeLayout(false);
            this.panelEx106.PerformLayout();
            this.pnlAgencyAddress.ResumeLayout(false);
            this.pnlAgencyAddress.PerformLayout();
            this.panelPartEigBody22.ResumeLayout(false);
            this.panelEx101.ResumeLayout(false);
            this.panelEx101.PerformLayout();
            this.pnlAgencyCode.ResumeLayout(false);
            this.pnlAgencyCode.PerformLayout();
            this.panelPartEigBody1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelPartEigBody11.ResumeLayout(false);
            this.panelPartEigBody11.PerformLayout();
            this.pnlAgencyName.ResumeLayout(false);
            this.pnlAgencyName.PerformLayout();
            this.panelEx3.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            this.panelEx5.ResumeLayout(false);
            this.panelEx6.ResumeLayout(false);
            this.panelEx6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx panelEx46;
        private Comm.Controls.VCL.PanelEx panelPartEigBody4;
        private Comm.Controls.VCL.PanelEx panelPartEigBody42;
        private System.Windows.Forms.TextBox txtTenderAgencyEmail;
        private Comm.Controls.VCL.PanelEx pnlAgencyEmail;
        private System.Windows.Forms.Label lblAgencyEmail;
        private System.Windows.Forms.Label label79;
        private Comm.Controls.VCL.PanelEx panelPartEigBody3;
        private Comm.Controls.VCL.PanelEx panelPartEigBody34;
        private Comm.Controls.VCL.PanelEx panelEx108;
        private System.Windows.Forms.TextBox txtTenderAgencyPhoneNumber;
        private Comm.Controls.VCL.PanelEx pnlAgencyPhoneNumber;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label lblAgencyPhoneNumber;
        private Comm.Controls.VCL.PanelEx panelPartEigBody32;
        private Comm.Controls.VCL.PanelEx panelEx48;
        private System.Windows.Forms.TextBox txtTenderAgencyContactor;
        private Comm.Controls.VCL.PanelEx pnlAgencyContactor;
        private System.Windows.Forms.Label lblAgencyContactor;
        private System.Windows.Forms.Label label76;
        private Comm.Controls.VCL.PanelEx panelPartEigBody2;
        private Comm.Controls.VCL.PanelEx panelPartEigBody24;
        private Comm.Controls.VCL.PanelEx panelEx106;
        private System.Windows.Forms.TextBox txtTenderAgencyAddress;
        private Comm.Controls.VCL.PanelEx pnlAgencyAddress;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lblAgencyAddress;
        private Comm.Controls.VCL.PanelEx panelPartEigBody22;
        private Comm.Controls.VCL.PanelEx panelEx101;
        private System.Windows.Forms.TextBox txtTenderAgencyCode;
        private Comm.Controls.VCL.PanelEx pnlAgencyCode;
        private System.Windows.Forms.Label lblAgencyCode;
        private System.Windows.Forms.Label label75;
        private Comm.Controls.VCL.PanelEx panelPartEigBody1;
        private System.Windows.Forms.Button btnTender;
        private Comm.Controls.VCL.PanelEx pnlAgencyName;
        private System.Windows.Forms.Label lblAgencyName;
        private System.Windows.Forms.Label label73;
        private Comm.Controls.VCL.PanelEx panelPartEigBody11;
        private System.Windows.Forms.TextBox txtTenderAgencyName;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private Comm.Controls.VCL.PanelEx panelEx6;
        private System.Windows.Forms.TextBox txtFax;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private System.Windows.Forms.Label label2;
    }
}
