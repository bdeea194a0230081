namespace WELRITEC.BatchPacksBidOpeningV4.View
{
    partial class CtrlSign_PRIVITO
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
            this.lblCompany = new System.Windows.Forms.Label();
            this.txtOrgName = new System.Windows.Forms.TextBox();
            this.txtProjectLeader = new System.Windows.Forms.TextBox();
            this.lblProjectLeader = new System.Windows.Forms.Label();
            this.txtEmailAddress = new System.Windows.Forms.TextBox();
            this.lblEmailAddress = new System.Windows.Forms.Label();
            this.txtWorkCompanyname = new System.Windows.Forms.TextBox();
            this.lblWorkCompanyname = new System.Windows.Forms.Label();
            this.btnSign = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblWorkCompanynameTip = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblEmailAddressTip = new System.Windows.Forms.Label();
            this.lblProjectLeaderTip = new System.Windows.Forms.Label();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.panelEx21 = new Comm.Controls.VCL.PanelEx();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelEx26 = new Comm.Controls.VCL.PanelEx();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlAddAttachment = new Comm.Controls.VCL.PanelEx();
            this.lblAddAttachment = new Comm.Controls.VCL.LabelRound();
            this.panelEx29 = new Comm.Controls.VCL.PanelEx();
            this.label7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panelBidLoading = new System.Windows.Forms.Panel();
            this.lblRemainingTime = new System.Windows.Forms.Label();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.lblFileSize = new System.Windows.Forms.Label();
            this.lblDes = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.panelEx15 = new Comm.Controls.VCL.PanelEx();
            this.panelEx16 = new Comm.Controls.VCL.PanelEx();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.lblWorkCompanynameSize = new System.Windows.Forms.Label();
            this.panelEx17 = new Comm.Controls.VCL.PanelEx();
            this.panelEx12 = new Comm.Controls.VCL.PanelEx();
            this.panelEx13 = new Comm.Controls.VCL.PanelEx();
            this.lblEmailAddressSize = new System.Windows.Forms.Label();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.panelEx14 = new Comm.Controls.VCL.PanelEx();
            this.panelEx22 = new Comm.Controls.VCL.PanelEx();
            this.panelEx23 = new Comm.Controls.VCL.PanelEx();
            this.lblProjectLeaderTelSize = new System.Windows.Forms.Label();
            this.panelEx24 = new Comm.Controls.VCL.PanelEx();
            this.txtProjectLeaderTel = new System.Windows.Forms.TextBox();
            this.lblProjectLeaderTelTip = new System.Windows.Forms.Label();
            this.panelEx25 = new Comm.Controls.VCL.PanelEx();
            this.lblProjectLeaderTel = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panelEx9 = new Comm.Controls.VCL.PanelEx();
            this.panelEx10 = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.lblProjectLeaderSize = new System.Windows.Forms.Label();
            this.panelEx11 = new Comm.Controls.VCL.PanelEx();
            this.panelEx6 = new Comm.Controls.VCL.PanelEx();
            this.panelEx8 = new Comm.Controls.VCL.PanelEx();
            this.panelEx7 = new Comm.Controls.VCL.PanelEx();
            this.picSign = new System.Windows.Forms.PictureBox();
            this.panelEx5.SuspendLayout();
            this.panelEx21.SuspendLayout();
            this.panelEx26.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.pnlAddAttachment.SuspendLayout();
            this.panelEx29.SuspendLayout();
            this.panelBidLoading.SuspendLayout();
            this.panelEx15.SuspendLayout();
            this.panelEx16.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx17.SuspendLayout();
            this.panelEx12.SuspendLayout();
            this.panelEx13.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx14.SuspendLayout();
            this.panelEx22.SuspendLayout();
            this.panelEx23.SuspendLayout();
            this.panelEx24.SuspendLayout();
            this.panelEx25.SuspendLayout();
            this.panelEx9.SuspendLayout();
            this.panelEx10.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx11.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.panelEx8.SuspendLayout();
            this.panelEx7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSign)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCompany
            // 
            this.lblCompany.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCompany.AutoSize = true;
            this.lblCompany.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCompany.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCompany.Location = new System.Drawing.Point(55, 9);
            this.lblCompany.Margin = new System.Windows.Forms.Padding(0);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(61, 19);
            this.lblCompany.TabIndex = 0;
            this.lblCompany.Text = "单位名称";
            this.lblCompany.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtOrgName
            // 
            this.txtOrgName.BackColor = System.Drawing.Color.White;
            this.txtOrgName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtOrgName.Enabled = false;
            this.txtOrgName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtOrgName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtOrgName.Location = new System.Drawing.Point(8, 9);
            this.txtOrgName.MaxLength = 50;
            this.txtOrgName.Name = "txtOrgName";
            this.txtOrgName.ReadOnly = true;
            this.txtOrgName.ShortcutsEnabled = false;
            this.txtOrgName.Size = new System.Drawing.Size(459, 16);
            this.txtOrgName.TabIndex = 1;
            this.txtOrgName.TextChanged += new System.EventHandler(this.txtRemark_TextChanged);
            this.txtOrgName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrgName_KeyPress);
            // 
            // txtProjectLeader
            // 
            this.txtProjectLeader.BackColor = System.Drawing.Color.White;
            this.txtProjectLeader.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtProjectLeader.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtProjectLeader.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtProjectLeader.Location = new System.Drawing.Point(3, 4);
            this.txtProjectLeader.Margin = new System.Windows.Forms.Padding(0);
            this.txtProjectLeader.MaxLength = 30;
            this.txtProjectLeader.Name = "txtProjectLeader";
            this.txtProjectLeader.ShortcutsEnabled = false;
            this.txtProjectLeader.Size = new System.Drawing.Size(196, 16);
            this.txtProjectLeader.TabIndex = 3;
            this.txtProjectLeader.TextChanged += new System.EventHandler(this.txtRemark_TextChanged);
            this.txtProjectLeader.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrgName_KeyPress);
            // 
            // lblProjectLeader
            // 
            this.lblProjectLeader.AutoSize = true;
            this.lblProjectLeader.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblProjectLeader.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblProjectLeader.Location = new System.Drawing.Point(49, 9);
            this.lblProjectLeader.Margin = new System.Windows.Forms.Padding(0);
            this.lblProjectLeader.Name = "lblProjectLeader";
            this.lblProjectLeader.Size = new System.Drawing.Size(61, 19);
            this.lblProjectLeader.TabIndex = 2;
            this.lblProjectLeader.Text = "授权代表";
            this.lblProjectLeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtEmailAddress
            // 
            this.txtEmailAddress.BackColor = System.Drawing.Color.White;
            this.txtEmailAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtEmailAddress.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtEmailAddress.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtEmailAddress.Location = new System.Drawing.Point(3, 4);
            this.txtEmailAddress.Margin = new System.Windows.Forms.Padding(0);
            this.txtEmailAddress.MaxLength = 50;
            this.txtEmailAddress.Name = "txtEmailAddress";
            this.txtEmailAddress.ShortcutsEnabled = false;
            this.txtEmailAddress.Size = new System.Drawing.Size(196, 16);
            this.txtEmailAddress.TabIndex = 5;
            this.txtEmailAddress.TextChanged += new System.EventHandler(this.txtRemark_TextChanged);
            // 
            // lblEmailAddress
            // 
            this.lblEmailAddress.AutoSize = true;
            this.lblEmailAddress.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEmailAddress.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblEmailAddress.Location = new System.Drawing.Point(39, 9);
            this.lblEmailAddress.Margin = new System.Windows.Forms.Padding(0);
            this.lblEmailAddress.Name = "lblEmailAddress";
            this.lblEmailAddress.Size = new System.Drawing.Size(100, 19);
            this.lblEmailAddress.TabIndex = 4;
            this.lblEmailAddress.Text = "签到人联系邮箱";
            this.lblEmailAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtWorkCompanyname
            // 
            this.txtWorkCompanyname.BackColor = System.Drawing.Color.White;
            this.txtWorkCompanyname.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtWorkCompanyname.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtWorkCompanyname.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtWorkCompanyname.Location = new System.Drawing.Point(3, 4);
            this.txtWorkCompanyname.Margin = new System.Windows.Forms.Padding(0);
            this.txtWorkCompanyname.MaxLength = 50;
            this.txtWorkCompanyname.Name = "txtWorkCompanyname";
            this.txtWorkCompanyname.ShortcutsEnabled = false;
            this.txtWorkCompanyname.Size = new System.Drawing.Size(196, 16);
            this.txtWorkCompanyname.TabIndex = 6;
            this.txtWorkCompanyname.TextChanged += new System.EventHandler(this.txtRemark_TextChanged);
            // 
            // lblWorkCompanyname
            // 
            this.lblWorkCompanyname.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblWorkCompanyname.AutoSize = true;
            this.lblWorkCompanyname.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblWorkCompanyname.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblWorkCompanyname.Location = new System.Drawing.Point(58, 9);
            this.lblWorkCompanyname.Margin = new System.Windows.Forms.Padding(0);
            this.lblWorkCompanyname.Name = "lblWorkCompanyname";
            this.lblWorkCompanyname.Size = new System.Drawing.Size(61, 19);
            this.lblWorkCompanyname.TabIndex = 8;
            this.lblWorkCompanyname.Text = "工作单位";
            this.lblWorkCompanyname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSign
            // 
            this.btnSign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnSign.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.btnSign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSign.FlatAppearance.BorderSize = 0;
            this.btnSign.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSign.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSign.ForeColor = System.Drawing.Color.White;
            this.btnSign.Location = new System.Drawing.Point(214, 18);
            this.btnSign.Name = "btnSign";
            this.btnSign.Size = new System.Drawing.Size(100, 30);
            this.btnSign.TabIndex = 17;
            this.btnSign.Text = "提交";
            this.btnSign.UseVisualStyleBackColor = false;
            this.btnSign.Click += new System.EventHandler(this.btnSign_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(40, 10);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 18);
            this.label8.TabIndex = 19;
            this.label8.Text = "*";
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(30, 10);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 18);
            this.label9.TabIndex = 20;
            this.label9.Text = "*";
            // 
            // lblWorkCompanynameTip
            // 
            this.lblWorkCompanynameTip.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblWorkCompanynameTip.AutoSize = true;
            this.lblWorkCompanynameTip.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblWorkCompanynameTip.ForeColor = System.Drawing.Color.Red;
            this.lblWorkCompanynameTip.Location = new System.Drawing.Point(258, 10);
            this.lblWorkCompanynameTip.Name = "lblWorkCompanynameTip";
            this.lblWorkCompanynameTip.Size = new System.Drawing.Size(30, 16);
            this.lblWorkCompanynameTip.TabIndex = 117;
            this.lblWorkCompanynameTip.Text = "提示";
            this.lblWorkCompanynameTip.Visible = false;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(49, 10);
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 18);
            this.label6.TabIndex = 116;
            this.label6.Text = "*";
            // 
            // lblEmailAddressTip
            // 
            this.lblEmailAddressTip.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblEmailAddressTip.AutoSize = true;
            this.lblEmailAddressTip.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEmailAddressTip.ForeColor = System.Drawing.Color.Red;
            this.lblEmailAddressTip.Location = new System.Drawing.Point(251, 10);
            this.lblEmailAddressTip.Name = "lblEmailAddressTip";
            this.lblEmailAddressTip.Size = new System.Drawing.Size(30, 16);
            this.lblEmailAddressTip.TabIndex = 115;
            this.lblEmailAddressTip.Text = "提示";
            this.lblEmailAddressTip.Visible = false;
            // 
            // lblProjectLeaderTip
            // 
            this.lblProjectLeaderTip.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblProjectLeaderTip.AutoSize = true;
            this.lblProjectLeaderTip.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblProjectLeaderTip.ForeColor = System.Drawing.Color.Red;
            this.lblProjectLeaderTip.Location = new System.Drawing.Point(251, 10);
            this.lblProjectLeaderTip.Name = "lblProjectLeaderTip";
            this.lblProjectLeaderTip.Size = new System.Drawing.Size(30, 16);
            this.lblProjectLeaderTip.TabIndex = 114;
            this.lblProjectLeaderTip.Text = "提示";
            this.lblProjectLeaderTip.Visible = false;
            // 
            // panelEx5
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle1.LineWidth = 1F;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx5.Controls.Add(this.panelEx21);
            this.panelEx5.Controls.Add(this.panelEx26);
            this.panelEx5.Controls.Add(this.panelBidLoading);
            this.panelEx5.Controls.Add(this.panelEx15);
            this.panelEx5.Controls.Add(this.panelEx12);
            this.panelEx5.Controls.Add(this.panelEx22);
            this.panelEx5.Controls.Add(this.panelEx9);
            this.panelEx5.Controls.Add(this.panelEx6);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx5.Location = new System.Drawing.Point(16, 16);
            this.panelEx5.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(638, 286);
            this.panelEx5.TabIndex = 115;
            // 
            // panelEx21
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle2.LineWidth = 0F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx21.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx21.Controls.Add(this.btnCancel);
            this.panelEx21.Controls.Add(this.btnSign);
            this.panelEx21.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx21.Location = new System.Drawing.Point(0, 232);
            this.panelEx21.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx21.Name = "panelEx21";
            this.panelEx21.Size = new System.Drawing.Size(638, 77);
            this.panelEx21.TabIndex = 5;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(325, 18);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 30);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelEx26
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(237, 237, 237);
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx26.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx26.Controls.Add(this.flowLayoutPanel1);
            this.panelEx26.Controls.Add(this.panelEx29);
            this.panelEx26.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx26.Location = new System.Drawing.Point(0, 175);
            this.panelEx26.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx26.Name = "panelEx26";
            this.panelEx26.Size = new System.Drawing.Size(638, 57);
            this.panelEx26.TabIndex = 19;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.pnlAddAttachment);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(167, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(471, 57);
            this.flowLayoutPanel1.TabIndex = 1;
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
            this.pnlAddAttachment.TabIndex = 34;
            // 
            // lblAddAttachment
            // 
            this.lblAddAttachment.BackColor = System.Drawing.Color.White;
            this.lblAddAttachment.BorderColor = System.Drawing.Color.White;
            this.lblAddAttachment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddAttachment.ForeColor = System.Drawing.Color.FromArgb(14, 54, 106);
            this.lblAddAttachment.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAddAttachment.Location = new System.Drawing.Point(6, 1);
            this.lblAddAttachment.Name = "lblAddAttachment";
            this.lblAddAttachment.Radius = 3;
            this.lblAddAttachment.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblAddAttachment.Size = new System.Drawing.Size(94, 32);
            this.lblAddAttachment.TabIndex = 12;
            this.lblAddAttachment.Text = "    添加附件";
            this.lblAddAttachment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAddAttachment.Click += new System.EventHandler(this.lblAddAttachment_Click);
            // 
            // panelEx29
            // 
            this.panelEx29.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle5.LineWidth = 0F;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx29.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx29.Controls.Add(this.label7);
            this.panelEx29.Controls.Add(this.label10);
            this.panelEx29.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx29.Location = new System.Drawing.Point(0, 0);
            this.panelEx29.Name = "panelEx29";
            this.panelEx29.Size = new System.Drawing.Size(167, 57);
            this.panelEx29.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label7.Location = new System.Drawing.Point(70, 20);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 19);
            this.label7.TabIndex = 6;
            this.label7.Text = "附件";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(61, 19);
            this.label10.Margin = new System.Windows.Forms.Padding(0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 18);
            this.label10.TabIndex = 117;
            this.label10.Text = "*";
            // 
            // panelBidLoading
            // 
            this.panelBidLoading.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.panelBidLoading.Controls.Add(this.lblRemainingTime);
            this.panelBidLoading.Controls.Add(this.lblSpeed);
            this.panelBidLoading.Controls.Add(this.lblFileSize);
            this.panelBidLoading.Controls.Add(this.lblDes);
            this.panelBidLoading.Controls.Add(this.progressBar);
            this.panelBidLoading.Location = new System.Drawing.Point(61, 79);
            this.panelBidLoading.Name = "panelBidLoading";
            this.panelBidLoading.Size = new System.Drawing.Size(421, 87);
            this.panelBidLoading.TabIndex = 109;
            this.panelBidLoading.Visible = false;
            // 
            // lblRemainingTime
            // 
            this.lblRemainingTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRemainingTime.AutoEllipsis = true;
            this.lblRemainingTime.BackColor = System.Drawing.Color.Transparent;
            this.lblRemainingTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemainingTime.ForeColor = System.Drawing.Color.White;
            this.lblRemainingTime.Location = new System.Drawing.Point(285, 59);
            this.lblRemainingTime.Name = "lblRemainingTime";
            this.lblRemainingTime.Size = new System.Drawing.Size(127, 14);
            this.lblRemainingTime.TabIndex = 25;
            this.lblRemainingTime.Text = "剩余时间：";
            // 
            // lblSpeed
            // 
            this.lblSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.BackColor = System.Drawing.Color.Transparent;
            this.lblSpeed.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSpeed.ForeColor = System.Drawing.Color.White;
            this.lblSpeed.Location = new System.Drawing.Point(149, 57);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(74, 19);
            this.lblSpeed.TabIndex = 25;
            this.lblSpeed.Text = "上传速度：";
            // 
            // lblFileSize
            // 
            this.lblFileSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFileSize.AutoSize = true;
            this.lblFileSize.BackColor = System.Drawing.Color.Transparent;
            this.lblFileSize.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFileSize.ForeColor = System.Drawing.Color.White;
            this.lblFileSize.Location = new System.Drawing.Point(29, 57);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Size = new System.Drawing.Size(74, 19);
            this.lblFileSize.TabIndex = 24;
            this.lblFileSize.Text = "文件大小：";
            // 
            // lblDes
            // 
            this.lblDes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDes.AutoEllipsis = true;
            this.lblDes.BackColor = System.Drawing.Color.Transparent;
            this.lblDes.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDes.ForeColor = System.Drawing.Color.White;
            this.lblDes.Location = new System.Drawing.Point(9, 7);
            this.lblDes.Name = "lblDes";
            this.lblDes.Size = new System.Drawing.Size(403, 22);
            this.lblDes.TabIndex = 23;
            this.lblDes.Text = "正在上传文件...";
            // 
            // progressBar
            // 
            this.progressBar.ForeColor = System.Drawing.Color.RoyalBlue;
            this.progressBar.Location = new System.Drawing.Point(13, 32);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(399, 10);
            this.progressBar.TabIndex = 22;
            // 
            // panelEx15
            // 
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(237, 237, 237);
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowTopLine = false;
            this.panelEx15.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx15.Controls.Add(this.panelEx16);
            this.panelEx15.Controls.Add(this.panelEx17);
            this.panelEx15.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx15.Location = new System.Drawing.Point(0, 140);
            this.panelEx15.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx15.Name = "panelEx15";
            this.panelEx15.Size = new System.Drawing.Size(638, 35);
            this.panelEx15.TabIndex = 3;
            // 
            // panelEx16
            // 
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle7.LineWidth = 0F;
            tBorderRenderStyle7.ShowTopLine = false;
            this.panelEx16.BorderRenderStyle = tBorderRenderStyle7;
            this.panelEx16.Controls.Add(this.lblWorkCompanynameTip);
            this.panelEx16.Controls.Add(this.panelEx3);
            this.panelEx16.Controls.Add(this.lblWorkCompanynameSize);
            this.panelEx16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx16.Location = new System.Drawing.Point(167, 0);
            this.panelEx16.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx16.Name = "panelEx16";
            this.panelEx16.Size = new System.Drawing.Size(471, 35);
            this.panelEx16.TabIndex = 0;
            // 
            // panelEx3
            // 
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle8.LineWidth = 1F;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle8;
            this.panelEx3.Controls.Add(this.txtWorkCompanyname);
            this.panelEx3.Location = new System.Drawing.Point(8, 5);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(200, 25);
            this.panelEx3.TabIndex = 0;
            // 
            // lblWorkCompanynameSize
            // 
            this.lblWorkCompanynameSize.AutoSize = true;
            this.lblWorkCompanynameSize.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblWorkCompanynameSize.ForeColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.lblWorkCompanynameSize.Location = new System.Drawing.Point(211, 9);
            this.lblWorkCompanynameSize.Name = "lblWorkCompanynameSize";
            this.lblWorkCompanynameSize.Size = new System.Drawing.Size(47, 19);
            this.lblWorkCompanynameSize.TabIndex = 4;
            this.lblWorkCompanynameSize.Text = "1/100";
            this.lblWorkCompanynameSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelEx17
            // 
            this.panelEx17.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle9.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle9.LineWidth = 0F;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.panelEx17.BorderRenderStyle = tBorderRenderStyle9;
            this.panelEx17.Controls.Add(this.lblWorkCompanyname);
            this.panelEx17.Controls.Add(this.label6);
            this.panelEx17.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx17.Location = new System.Drawing.Point(0, 0);
            this.panelEx17.Name = "panelEx17";
            this.panelEx17.Size = new System.Drawing.Size(167, 35);
            this.panelEx17.TabIndex = 0;
            // 
            // panelEx12
            // 
            tBorderRenderStyle10.LineColor = System.Drawing.Color.FromArgb(237, 237, 237);
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowTopLine = false;
            this.panelEx12.BorderRenderStyle = tBorderRenderStyle10;
            this.panelEx12.Controls.Add(this.panelEx13);
            this.panelEx12.Controls.Add(this.panelEx14);
            this.panelEx12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx12.Location = new System.Drawing.Point(0, 105);
            this.panelEx12.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx12.Name = "panelEx12";
            this.panelEx12.Size = new System.Drawing.Size(638, 35);
            this.panelEx12.TabIndex = 2;
            // 
            // panelEx13
            // 
            tBorderRenderStyle11.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle11.LineWidth = 0F;
            tBorderRenderStyle11.ShowTopLine = false;
            this.panelEx13.BorderRenderStyle = tBorderRenderStyle11;
            this.panelEx13.Controls.Add(this.lblEmailAddressSize);
            this.panelEx13.Controls.Add(this.panelEx1);
            this.panelEx13.Controls.Add(this.lblEmailAddressTip);
            this.panelEx13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx13.Location = new System.Drawing.Point(167, 0);
            this.panelEx13.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx13.Name = "panelEx13";
            this.panelEx13.Size = new System.Drawing.Size(471, 35);
            this.panelEx13.TabIndex = 0;
            // 
            // lblEmailAddressSize
            // 
            this.lblEmailAddressSize.AutoSize = true;
            this.lblEmailAddressSize.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEmailAddressSize.ForeColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.lblEmailAddressSize.Location = new System.Drawing.Point(211, 9);
            this.lblEmailAddressSize.Name = "lblEmailAddressSize";
            this.lblEmailAddressSize.Size = new System.Drawing.Size(39, 19);
            this.lblEmailAddressSize.TabIndex = 4;
            this.lblEmailAddressSize.Text = "1/50";
            this.lblEmailAddressSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelEx1
            // 
            tBorderRenderStyle12.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle12.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle12;
            this.panelEx1.Controls.Add(this.txtEmailAddress);
            this.panelEx1.Location = new System.Drawing.Point(8, 5);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(200, 25);
            this.panelEx1.TabIndex = 0;
            // 
            // panelEx14
            // 
            this.panelEx14.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle13.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle13.LineWidth = 0F;
            tBorderRenderStyle13.ShowRightLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.panelEx14.BorderRenderStyle = tBorderRenderStyle13;
            this.panelEx14.Controls.Add(this.lblEmailAddress);
            this.panelEx14.Controls.Add(this.label9);
            this.panelEx14.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx14.Location = new System.Drawing.Point(0, 0);
            this.panelEx14.Name = "panelEx14";
            this.panelEx14.Size = new System.Drawing.Size(167, 35);
            this.panelEx14.TabIndex = 0;
            // 
            // panelEx22
            // 
            tBorderRenderStyle14.LineColor = System.Drawing.Color.FromArgb(237, 237, 237);
            tBorderRenderStyle14.LineWidth = 1F;
            tBorderRenderStyle14.ShowTopLine = false;
            this.panelEx22.BorderRenderStyle = tBorderRenderStyle14;
            this.panelEx22.Controls.Add(this.panelEx23);
            this.panelEx22.Controls.Add(this.panelEx25);
            this.panelEx22.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx22.Location = new System.Drawing.Point(0, 70);
            this.panelEx22.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx22.Name = "panelEx22";
            this.panelEx22.Size = new System.Drawing.Size(638, 35);
            this.panelEx22.TabIndex = 6;
            // 
            // panelEx23
            // 
            tBorderRenderStyle15.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle15.LineWidth = 0F;
            tBorderRenderStyle15.ShowTopLine = false;
            this.panelEx23.BorderRenderStyle = tBorderRenderStyle15;
            this.panelEx23.Controls.Add(this.lblProjectLeaderTelSize);
            this.panelEx23.Controls.Add(this.panelEx24);
            this.panelEx23.Controls.Add(this.lblProjectLeaderTelTip);
            this.panelEx23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx23.Location = new System.Drawing.Point(167, 0);
            this.panelEx23.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx23.Name = "panelEx23";
            this.panelEx23.Size = new System.Drawing.Size(471, 35);
            this.panelEx23.TabIndex = 0;
            // 
            // lblProjectLeaderTelSize
            // 
            this.lblProjectLeaderTelSize.AutoSize = true;
            this.lblProjectLeaderTelSize.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblProjectLeaderTelSize.ForeColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.lblProjectLeaderTelSize.Location = new System.Drawing.Point(211, 9);
            this.lblProjectLeaderTelSize.Name = "lblProjectLeaderTelSize";
            this.lblProjectLeaderTelSize.Size = new System.Drawing.Size(39, 19);
            this.lblProjectLeaderTelSize.TabIndex = 4;
            this.lblProjectLeaderTelSize.Text = "1/20";
            this.lblProjectLeaderTelSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelEx24
            // 
            tBorderRenderStyle16.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle16.LineWidth = 1F;
            this.panelEx24.BorderRenderStyle = tBorderRenderStyle16;
            this.panelEx24.Controls.Add(this.txtProjectLeaderTel);
            this.panelEx24.Location = new System.Drawing.Point(8, 5);
            this.panelEx24.Name = "panelEx24";
            this.panelEx24.Size = new System.Drawing.Size(200, 25);
            this.panelEx24.TabIndex = 0;
            // 
            // txtProjectLeaderTel
            // 
            this.txtProjectLeaderTel.BackColor = System.Drawing.Color.White;
            this.txtProjectLeaderTel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtProjectLeaderTel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtProjectLeaderTel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtProjectLeaderTel.Location = new System.Drawing.Point(3, 4);
            this.txtProjectLeaderTel.Margin = new System.Windows.Forms.Padding(0);
            this.txtProjectLeaderTel.MaxLength = 20;
            this.txtProjectLeaderTel.Name = "txtProjectLeaderTel";
            this.txtProjectLeaderTel.ShortcutsEnabled = false;
            this.txtProjectLeaderTel.Size = new System.Drawing.Size(196, 16);
            this.txtProjectLeaderTel.TabIndex = 5;
            this.txtProjectLeaderTel.TextChanged += new System.EventHandler(this.txtRemark_TextChanged);
            // 
            // lblProjectLeaderTelTip
            // 
            this.lblProjectLeaderTelTip.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblProjectLeaderTelTip.AutoSize = true;
            this.lblProjectLeaderTelTip.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblProjectLeaderTelTip.ForeColor = System.Drawing.Color.Red;
            this.lblProjectLeaderTelTip.Location = new System.Drawing.Point(251, 10);
            this.lblProjectLeaderTelTip.Name = "lblProjectLeaderTelTip";
            this.lblProjectLeaderTelTip.Size = new System.Drawing.Size(30, 16);
            this.lblProjectLeaderTelTip.TabIndex = 115;
            this.lblProjectLeaderTelTip.Text = "提示";
            this.lblProjectLeaderTelTip.Visible = false;
            // 
            // panelEx25
            // 
            this.panelEx25.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle17.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle17.LineWidth = 0F;
            tBorderRenderStyle17.ShowRightLine = false;
            tBorderRenderStyle17.ShowTopLine = false;
            this.panelEx25.BorderRenderStyle = tBorderRenderStyle17;
            this.panelEx25.Controls.Add(this.lblProjectLeaderTel);
            this.panelEx25.Controls.Add(this.label4);
            this.panelEx25.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx25.Location = new System.Drawing.Point(0, 0);
            this.panelEx25.Name = "panelEx25";
            this.panelEx25.Size = new System.Drawing.Size(167, 35);
            this.panelEx25.TabIndex = 0;
            // 
            // lblProjectLeaderTel
            // 
            this.lblProjectLeaderTel.AutoSize = true;
            this.lblProjectLeaderTel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblProjectLeaderTel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblProjectLeaderTel.Location = new System.Drawing.Point(37, 9);
            this.lblProjectLeaderTel.Margin = new System.Windows.Forms.Padding(0);
            this.lblProjectLeaderTel.Name = "lblProjectLeaderTel";
            this.lblProjectLeaderTel.Size = new System.Drawing.Size(87, 19);
            this.lblProjectLeaderTel.TabIndex = 4;
            this.lblProjectLeaderTel.Text = "授权代表电话";
            this.lblProjectLeaderTel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(28, 10);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 18);
            this.label4.TabIndex = 20;
            this.label4.Text = "*";
            // 
            // panelEx9
            // 
            tBorderRenderStyle18.LineColor = System.Drawing.Color.FromArgb(237, 237, 237);
            tBorderRenderStyle18.LineWidth = 1F;
            tBorderRenderStyle18.ShowTopLine = false;
            this.panelEx9.BorderRenderStyle = tBorderRenderStyle18;
            this.panelEx9.Controls.Add(this.panelEx10);
            this.panelEx9.Controls.Add(this.panelEx11);
            this.panelEx9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx9.Location = new System.Drawing.Point(0, 35);
            this.panelEx9.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx9.Name = "panelEx9";
            this.panelEx9.Size = new System.Drawing.Size(638, 35);
            this.panelEx9.TabIndex = 1;
            // 
            // panelEx10
            // 
            tBorderRenderStyle19.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle19.LineWidth = 0F;
            tBorderRenderStyle19.ShowTopLine = false;
            this.panelEx10.BorderRenderStyle = tBorderRenderStyle19;
            this.panelEx10.Controls.Add(this.panelEx2);
            this.panelEx10.Controls.Add(this.lblProjectLeaderSize);
            this.panelEx10.Controls.Add(this.lblProjectLeaderTip);
            this.panelEx10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx10.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelEx10.Location = new System.Drawing.Point(167, 0);
            this.panelEx10.Name = "panelEx10";
            this.panelEx10.Size = new System.Drawing.Size(471, 35);
            this.panelEx10.TabIndex = 0;
            // 
            // panelEx2
            // 
            tBorderRenderStyle20.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle20.LineWidth = 1F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle20;
            this.panelEx2.Controls.Add(this.txtProjectLeader);
            this.panelEx2.Location = new System.Drawing.Point(8, 5);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(200, 25);
            this.panelEx2.TabIndex = 0;
            // 
            // lblProjectLeaderSize
            // 
            this.lblProjectLeaderSize.AutoSize = true;
            this.lblProjectLeaderSize.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblProjectLeaderSize.ForeColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.lblProjectLeaderSize.Location = new System.Drawing.Point(210, 9);
            this.lblProjectLeaderSize.Name = "lblProjectLeaderSize";
            this.lblProjectLeaderSize.Size = new System.Drawing.Size(39, 19);
            this.lblProjectLeaderSize.TabIndex = 4;
            this.lblProjectLeaderSize.Text = "1/30";
            this.lblProjectLeaderSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelEx11
            // 
            this.panelEx11.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle21.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle21.LineWidth = 0F;
            tBorderRenderStyle21.ShowRightLine = false;
            tBorderRenderStyle21.ShowTopLine = false;
            this.panelEx11.BorderRenderStyle = tBorderRenderStyle21;
            this.panelEx11.Controls.Add(this.lblProjectLeader);
            this.panelEx11.Controls.Add(this.label8);
            this.panelEx11.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx11.Location = new System.Drawing.Point(0, 0);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Size = new System.Drawing.Size(167, 35);
            this.panelEx11.TabIndex = 0;
            // 
            // panelEx6
            // 
            tBorderRenderStyle22.LineColor = System.Drawing.Color.FromArgb(237, 237, 237);
            tBorderRenderStyle22.LineWidth = 1F;
            tBorderRenderStyle22.ShowTopLine = false;
            this.panelEx6.BorderRenderStyle = tBorderRenderStyle22;
            this.panelEx6.Controls.Add(this.panelEx8);
            this.panelEx6.Controls.Add(this.panelEx7);
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx6.Location = new System.Drawing.Point(0, 0);
            this.panelEx6.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(638, 35);
            this.panelEx6.TabIndex = 0;
            // 
            // panelEx8
            // 
            tBorderRenderStyle23.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle23.LineWidth = 0F;
            this.panelEx8.BorderRenderStyle = tBorderRenderStyle23;
            this.panelEx8.Controls.Add(this.txtOrgName);
            this.panelEx8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx8.Location = new System.Drawing.Point(167, 0);
            this.panelEx8.Name = "panelEx8";
            this.panelEx8.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx8.Size = new System.Drawing.Size(471, 35);
            this.panelEx8.TabIndex = 0;
            // 
            // panelEx7
            // 
            this.panelEx7.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle24.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle24.LineWidth = 0F;
            tBorderRenderStyle24.ShowRightLine = false;
            this.panelEx7.BorderRenderStyle = tBorderRenderStyle24;
            this.panelEx7.Controls.Add(this.lblCompany);
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx7.Location = new System.Drawing.Point(0, 0);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new System.Drawing.Size(167, 35);
            this.panelEx7.TabIndex = 0;
            // 
            // picSign
            // 
            this.picSign.BackColor = System.Drawing.Color.Transparent;
            this.picSign.Image = WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.yiQianDao2;
            this.picSign.Location = new System.Drawing.Point(554, 18);
            this.picSign.Margin = new System.Windows.Forms.Padding(0);
            this.picSign.Name = "picSign";
            this.picSign.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.picSign.Size = new System.Drawing.Size(82, 82);
            this.picSign.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picSign.TabIndex = 19;
            this.picSign.TabStop = false;
            this.picSign.Visible = false;
            // 
            // CtrlSign_PRIVITO
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.picSign);
            this.Controls.Add(this.panelEx5);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlSign_PRIVITO";
            this.Padding = new System.Windows.Forms.Padding(16);
            this.Size = new System.Drawing.Size(670, 306);
            this.Load += new System.EventHandler(this.CtrlSign_Load);
            this.panelEx5.ResumeLayout(false);
            this.panelEx21.ResumeLayout(false);
            this.panelEx26.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.pnlAddAttachment.ResumeLayout(false);
            this.panelEx29.ResumeLayout(false);
            this.panelEx29.PerformLayout();
            this.panelBidLoading.ResumeLayout(false);
            this.panelBidLoading.PerformLayout();
            this.panelEx15.ResumeLayout(false);
            this.panelEx16.ResumeLayout(false);
            this.panelEx16.PerformLayout();
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.panelEx17.ResumeLayout(false);
            this.panelEx17.PerformLayout();
            this.panelEx12.ResumeLayout(false);
            this.panelEx13.ResumeLayout(false);
            this.panelEx13.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.panelEx14.ResumeLayout(false);
            this.panelEx14.PerformLayout();
            this.panelEx22.ResumeLayout(false);
            this.panelEx23.ResumeLayout(false);
            this.panelEx23.PerformLayout();
            this.panelEx24.ResumeLayout(false);
            this.panelEx24.PerformLayout();
            this.panelEx25.ResumeLayout(false);
            this.panelEx25.PerformLayout();
            this.panelEx9.ResumeLayout(false);
            this.panelEx10.ResumeLayout(false);
            this.panelEx10.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.panelEx11.ResumeLayout(false);
            this.panelEx11.PerformLayout();
            this.panelEx6.ResumeLayout(false);
            this.panelEx8.ResumeLayout(false);
            this.panelEx8.PerformLayout();
            this.panelEx7.ResumeLayout(false);
            this.panelEx7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSign)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.TextBox txtOrgName;
        private System.Windows.Forms.TextBox txtProjectLeader;
        private System.Windows.Forms.Label lblProjectLeader;
        private System.Windows.Forms.TextBox txtEmailAddress;
        private System.Windows.Forms.Label lblEmailAddress;
        private System.Windows.Forms.TextBox txtWorkCompanyname;
        private System.Windows.Forms.Label lblWorkCompanyname;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblEmailAddressTip;
        private System.Windows.Forms.Label lblProjectLeaderTip;
        public System.Windows.Forms.Button btnSign;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblWorkCompanynameTip;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private Comm.Controls.VCL.PanelEx panelEx21;
        public System.Windows.Forms.Button btnCancel;
        private Comm.Controls.VCL.PanelEx panelEx15;
        private Comm.Controls.VCL.PanelEx panelEx16;
        private Comm.Controls.VCL.PanelEx panelEx17;
        private Comm.Controls.VCL.PanelEx panelEx12;
        private Comm.Controls.VCL.PanelEx panelEx13;
        private Comm.Controls.VCL.PanelEx panelEx14;
        private Comm.Controls.VCL.PanelEx panelEx9;
        private Comm.Controls.VCL.PanelEx panelEx10;
        private Comm.Controls.VCL.PanelEx panelEx11;
        private Comm.Controls.VCL.PanelEx panelEx6;
        private Comm.Controls.VCL.PanelEx panelEx8;
        private Comm.Controls.VCL.PanelEx panelEx7;
        private System.Windows.Forms.Label lblWorkCompanynameSize;
        private System.Windows.Forms.Label lblEmailAddressSize;
        private System.Windows.Forms.Label lblProjectLeaderSize;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.PictureBox picSign;
        private Comm.Controls.VCL.PanelEx panelEx22;
        private Comm.Controls.VCL.PanelEx panelEx23;
        private System.Windows.Forms.Label lblProjectLeaderTelSize;
        private Comm.Controls.VCL.PanelEx panelEx24;
        private System.Windows.Forms.TextBox txtProjectLeaderTel;
        private System.Windows.Forms.Label lblProjectLeaderTelTip;
        private Comm.Controls.VCL.PanelEx panelEx25;
        private System.Windows.Forms.Label lblProjectLeaderTel;
        private System.Windows.Forms.Label label4;
        private Comm.Controls.VCL.PanelEx panelEx26;
        private Comm.Controls.VCL.PanelEx panelEx29;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Comm.Controls.VCL.PanelEx pnlAddAttachment;
        private Comm.Controls.VCL.LabelRound lblAddAttachment;
        private System.Windows.Forms.Panel panelBidLoading;
        private System.Windows.Forms.Label lblRemainingTime;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.Label lblFileSize;
        private System.Windows.Forms.Label lblDes;
        private System.Windows.Forms.ProgressBar progressBar;
    }
}
