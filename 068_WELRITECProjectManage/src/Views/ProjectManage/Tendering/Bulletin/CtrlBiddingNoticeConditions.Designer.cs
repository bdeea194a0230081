namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin
{
    partial class CtrlBiddingNoticeConditions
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle21 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle22 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle23 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle24 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle25 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle26 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle27 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle28 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle29 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle30 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle31 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle32 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle33 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle34 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle35 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle36 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle37 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle38 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle39 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle40 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.label5 = new System.Windows.Forms.Label();
            this.lblTenderMethodDesc = new System.Windows.Forms.Label();
            this.panelEx18 = new Comm.Controls.VCL.PanelEx();
            this.panelEx6 = new Comm.Controls.VCL.PanelEx();
            this.panelEx11 = new Comm.Controls.VCL.PanelEx();
            this.label4 = new System.Windows.Forms.Label();
            this.panelEx10 = new Comm.Controls.VCL.PanelEx();
            this.lblBuyersName = new System.Windows.Forms.Label();
            this.panelEx17 = new Comm.Controls.VCL.PanelEx();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.lblFund = new System.Windows.Forms.Label();
            this.panelEx9 = new Comm.Controls.VCL.PanelEx();
            this.label6 = new System.Windows.Forms.Label();
            this.panelEx16 = new Comm.Controls.VCL.PanelEx();
            this.panelEx20 = new Comm.Controls.VCL.PanelEx();
            this.lblUpperMoney = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panelEx19 = new Comm.Controls.VCL.PanelEx();
            this.txtprojectMoney = new System.Windows.Forms.TextBox();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.panelEx12 = new Comm.Controls.VCL.PanelEx();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlTitle = new Comm.Controls.VCL.PanelEx();
            this.lblTitleMark = new System.Windows.Forms.Label();
            this.panelEx15 = new Comm.Controls.VCL.PanelEx();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.panelEx13 = new Comm.Controls.VCL.PanelEx();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.panelEx7 = new Comm.Controls.VCL.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTenderName = new System.Windows.Forms.Label();
            this.panelEx14 = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.panelEx18.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.panelEx11.SuspendLayout();
            this.panelEx10.SuspendLayout();
            this.panelEx17.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.panelEx9.SuspendLayout();
            this.panelEx16.SuspendLayout();
            this.panelEx20.SuspendLayout();
            this.panelEx19.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx12.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.panelEx15.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx13.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx7.SuspendLayout();
            this.panelEx14.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label5.Location = new System.Drawing.Point(94, 11);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 19);
            this.label5.TabIndex = 1;
            this.label5.Text = "招标方式";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTenderMethodDesc
            // 
            this.lblTenderMethodDesc.AutoSize = true;
            this.lblTenderMethodDesc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblTenderMethodDesc.Location = new System.Drawing.Point(4, 11);
            this.lblTenderMethodDesc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTenderMethodDesc.Name = "lblTenderMethodDesc";
            this.lblTenderMethodDesc.Size = new System.Drawing.Size(100, 19);
            this.lblTenderMethodDesc.TabIndex = 1;
            this.lblTenderMethodDesc.Text = "武汉工业园工程";
            // 
            // panelEx18
            // 
            this.panelEx18.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle21.LineWidth = 1F;
            tBorderRenderStyle21.ShowBottomLine = false;
            tBorderRenderStyle21.ShowLeftLine = false;
            tBorderRenderStyle21.ShowRightLine = false;
            tBorderRenderStyle21.ShowTopLine = false;
            this.panelEx18.BorderRenderStyle = tBorderRenderStyle21;
            this.panelEx18.Controls.Add(this.lblTenderMethodDesc);
            this.panelEx18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx18.Location = new System.Drawing.Point(164, 0);
            this.panelEx18.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx18.Name = "panelEx18";
            this.panelEx18.Size = new System.Drawing.Size(734, 42);
            this.panelEx18.TabIndex = 2;
            // 
            // panelEx6
            // 
            this.panelEx6.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle22.LineWidth = 1F;
            tBorderRenderStyle22.ShowBottomLine = false;
            tBorderRenderStyle22.ShowLeftLine = false;
            tBorderRenderStyle22.ShowRightLine = false;
            tBorderRenderStyle22.ShowTopLine = false;
            this.panelEx6.BorderRenderStyle = tBorderRenderStyle22;
            this.panelEx6.Controls.Add(this.panelEx18);
            this.panelEx6.Controls.Add(this.panelEx11);
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx6.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.panelEx6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.panelEx6.Location = new System.Drawing.Point(0, 190);
            this.panelEx6.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(898, 42);
            this.panelEx6.TabIndex = 10;
            // 
            // panelEx11
            // 
            this.panelEx11.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle23.LineWidth = 1F;
            tBorderRenderStyle23.ShowBottomLine = false;
            tBorderRenderStyle23.ShowLeftLine = false;
            tBorderRenderStyle23.ShowRightLine = false;
            tBorderRenderStyle23.ShowTopLine = false;
            this.panelEx11.BorderRenderStyle = tBorderRenderStyle23;
            this.panelEx11.Controls.Add(this.label5);
            this.panelEx11.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx11.Location = new System.Drawing.Point(0, 0);
            this.panelEx11.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Size = new System.Drawing.Size(164, 42);
            this.panelEx11.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label4.Location = new System.Drawing.Point(107, 11);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 19);
            this.label4.TabIndex = 1;
            this.label4.Text = "招标人";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelEx10
            // 
            this.panelEx10.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle24.LineWidth = 1F;
            tBorderRenderStyle24.ShowBottomLine = false;
            tBorderRenderStyle24.ShowLeftLine = false;
            tBorderRenderStyle24.ShowRightLine = false;
            tBorderRenderStyle24.ShowTopLine = false;
            this.panelEx10.BorderRenderStyle = tBorderRenderStyle24;
            this.panelEx10.Controls.Add(this.label4);
            this.panelEx10.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx10.Location = new System.Drawing.Point(0, 0);
            this.panelEx10.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx10.Name = "panelEx10";
            this.panelEx10.Size = new System.Drawing.Size(164, 42);
            this.panelEx10.TabIndex = 1;
            // 
            // lblBuyersName
            // 
            this.lblBuyersName.AutoSize = true;
            this.lblBuyersName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblBuyersName.Location = new System.Drawing.Point(4, 11);
            this.lblBuyersName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBuyersName.Name = "lblBuyersName";
            this.lblBuyersName.Size = new System.Drawing.Size(100, 19);
            this.lblBuyersName.TabIndex = 1;
            this.lblBuyersName.Text = "武汉工业园工程";
            // 
            // panelEx17
            // 
            this.panelEx17.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle25.LineWidth = 1F;
            tBorderRenderStyle25.ShowBottomLine = false;
            tBorderRenderStyle25.ShowLeftLine = false;
            tBorderRenderStyle25.ShowRightLine = false;
            tBorderRenderStyle25.ShowTopLine = false;
            this.panelEx17.BorderRenderStyle = tBorderRenderStyle25;
            this.panelEx17.Controls.Add(this.lblBuyersName);
            this.panelEx17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx17.Location = new System.Drawing.Point(164, 0);
            this.panelEx17.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx17.Name = "panelEx17";
            this.panelEx17.Size = new System.Drawing.Size(734, 42);
            this.panelEx17.TabIndex = 2;
            // 
            // panelEx5
            // 
            this.panelEx5.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle26.LineWidth = 1F;
            tBorderRenderStyle26.ShowBottomLine = false;
            tBorderRenderStyle26.ShowLeftLine = false;
            tBorderRenderStyle26.ShowRightLine = false;
            tBorderRenderStyle26.ShowTopLine = false;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle26;
            this.panelEx5.Controls.Add(this.panelEx17);
            this.panelEx5.Controls.Add(this.panelEx10);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx5.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.panelEx5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.panelEx5.Location = new System.Drawing.Point(0, 148);
            this.panelEx5.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(898, 42);
            this.panelEx5.TabIndex = 9;
            // 
            // lblFund
            // 
            this.lblFund.AutoSize = true;
            this.lblFund.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblFund.Location = new System.Drawing.Point(94, 11);
            this.lblFund.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFund.Name = "lblFund";
            this.lblFund.Size = new System.Drawing.Size(61, 19);
            this.lblFund.TabIndex = 1;
            this.lblFund.Text = "项目资金";
            this.lblFund.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelEx9
            // 
            this.panelEx9.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle27.LineWidth = 1F;
            tBorderRenderStyle27.ShowBottomLine = false;
            tBorderRenderStyle27.ShowLeftLine = false;
            tBorderRenderStyle27.ShowRightLine = false;
            tBorderRenderStyle27.ShowTopLine = false;
            this.panelEx9.BorderRenderStyle = tBorderRenderStyle27;
            this.panelEx9.Controls.Add(this.label6);
            this.panelEx9.Controls.Add(this.lblFund);
            this.panelEx9.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx9.Location = new System.Drawing.Point(0, 0);
            this.panelEx9.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx9.Name = "panelEx9";
            this.panelEx9.Size = new System.Drawing.Size(164, 42);
            this.panelEx9.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(79, 11);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(15, 19);
            this.label6.TabIndex = 122;
            this.label6.Text = "*";
            // 
            // panelEx16
            // 
            this.panelEx16.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle28.LineWidth = 1F;
            tBorderRenderStyle28.ShowBottomLine = false;
            tBorderRenderStyle28.ShowLeftLine = false;
            tBorderRenderStyle28.ShowRightLine = false;
            tBorderRenderStyle28.ShowTopLine = false;
            this.panelEx16.BorderRenderStyle = tBorderRenderStyle28;
            this.panelEx16.Controls.Add(this.panelEx20);
            this.panelEx16.Controls.Add(this.panelEx19);
            this.panelEx16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx16.Location = new System.Drawing.Point(0, 0);
            this.panelEx16.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx16.Name = "panelEx16";
            this.panelEx16.Size = new System.Drawing.Size(734, 42);
            this.panelEx16.TabIndex = 2;
            // 
            // panelEx20
            // 
            this.panelEx20.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx20.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle29.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle29.LineWidth = 0.5F;
            tBorderRenderStyle29.ShowBottomLine = false;
            tBorderRenderStyle29.ShowLeftLine = false;
            tBorderRenderStyle29.ShowRightLine = false;
            tBorderRenderStyle29.ShowTopLine = false;
            this.panelEx20.BorderRenderStyle = tBorderRenderStyle29;
            this.panelEx20.Controls.Add(this.lblUpperMoney);
            this.panelEx20.Controls.Add(this.label2);
            this.panelEx20.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(187)))), ((int)(((byte)(205)))));
            this.panelEx20.Location = new System.Drawing.Point(184, 5);
            this.panelEx20.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.panelEx20.Name = "panelEx20";
            this.panelEx20.Size = new System.Drawing.Size(523, 32);
            this.panelEx20.TabIndex = 117;
            // 
            // lblUpperMoney
            // 
            this.lblUpperMoney.AutoSize = true;
            this.lblUpperMoney.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUpperMoney.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblUpperMoney.Location = new System.Drawing.Point(32, 6);
            this.lblUpperMoney.Name = "lblUpperMoney";
            this.lblUpperMoney.Size = new System.Drawing.Size(0, 19);
            this.lblUpperMoney.TabIndex = 118;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label2.Location = new System.Drawing.Point(4, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(22, 19);
            this.label2.TabIndex = 117;
            this.label2.Text = "元";
            // 
            // panelEx19
            // 
            this.panelEx19.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle30.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle30.LineWidth = 0.5F;
            this.panelEx19.BorderRenderStyle = tBorderRenderStyle30;
            this.panelEx19.Controls.Add(this.txtprojectMoney);
            this.panelEx19.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(187)))), ((int)(((byte)(205)))));
            this.panelEx19.Location = new System.Drawing.Point(1, 5);
            this.panelEx19.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.panelEx19.Name = "panelEx19";
            this.panelEx19.Size = new System.Drawing.Size(175, 32);
            this.panelEx19.TabIndex = 114;
            // 
            // txtprojectMoney
            // 
            this.txtprojectMoney.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtprojectMoney.BackColor = System.Drawing.Color.White;
            this.txtprojectMoney.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtprojectMoney.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtprojectMoney.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtprojectMoney.Location = new System.Drawing.Point(4, 7);
            this.txtprojectMoney.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.txtprojectMoney.MaxLength = 16;
            this.txtprojectMoney.Name = "txtprojectMoney";
            this.txtprojectMoney.Size = new System.Drawing.Size(168, 18);
            this.txtprojectMoney.TabIndex = 7;
            this.txtprojectMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtprojectMoney.TextChanged += new System.EventHandler(this.txtprojectMoney_TextChanged);
            this.txtprojectMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtprojectMoney_KeyPress);
            // 
            // panelEx4
            // 
            this.panelEx4.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle31.LineWidth = 1F;
            tBorderRenderStyle31.ShowBottomLine = false;
            tBorderRenderStyle31.ShowLeftLine = false;
            tBorderRenderStyle31.ShowRightLine = false;
            tBorderRenderStyle31.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle31;
            this.panelEx4.Controls.Add(this.panelEx12);
            this.panelEx4.Controls.Add(this.panelEx9);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx4.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.panelEx4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.panelEx4.Location = new System.Drawing.Point(0, 106);
            this.panelEx4.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(898, 42);
            this.panelEx4.TabIndex = 8;
            // 
            // panelEx12
            // 
            tBorderRenderStyle32.LineWidth = 1F;
            tBorderRenderStyle32.ShowBottomLine = false;
            tBorderRenderStyle32.ShowLeftLine = false;
            tBorderRenderStyle32.ShowRightLine = false;
            tBorderRenderStyle32.ShowTopLine = false;
            this.panelEx12.BorderRenderStyle = tBorderRenderStyle32;
            this.panelEx12.Controls.Add(this.panelEx16);
            this.panelEx12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx12.Location = new System.Drawing.Point(164, 0);
            this.panelEx12.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx12.Name = "panelEx12";
            this.panelEx12.Size = new System.Drawing.Size(734, 42);
            this.panelEx12.TabIndex = 2;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblTitle.Location = new System.Drawing.Point(94, 11);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(61, 19);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "公告标题";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle33.LineWidth = 1F;
            tBorderRenderStyle33.ShowBottomLine = false;
            tBorderRenderStyle33.ShowLeftLine = false;
            tBorderRenderStyle33.ShowRightLine = false;
            tBorderRenderStyle33.ShowTopLine = false;
            this.pnlTitle.BorderRenderStyle = tBorderRenderStyle33;
            this.pnlTitle.Controls.Add(this.lblTitleMark);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(4);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(164, 42);
            this.pnlTitle.TabIndex = 1;
            // 
            // lblTitleMark
            // 
            this.lblTitleMark.AutoSize = true;
            this.lblTitleMark.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitleMark.ForeColor = System.Drawing.Color.Red;
            this.lblTitleMark.Location = new System.Drawing.Point(79, 11);
            this.lblTitleMark.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitleMark.Name = "lblTitleMark";
            this.lblTitleMark.Size = new System.Drawing.Size(15, 19);
            this.lblTitleMark.TabIndex = 121;
            this.lblTitleMark.Text = "*";
            // 
            // panelEx15
            // 
            this.panelEx15.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle34.LineWidth = 1F;
            tBorderRenderStyle34.ShowBottomLine = false;
            tBorderRenderStyle34.ShowLeftLine = false;
            tBorderRenderStyle34.ShowRightLine = false;
            tBorderRenderStyle34.ShowTopLine = false;
            this.panelEx15.BorderRenderStyle = tBorderRenderStyle34;
            this.panelEx15.Controls.Add(this.panelEx1);
            this.panelEx15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx15.Location = new System.Drawing.Point(0, 0);
            this.panelEx15.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx15.Name = "panelEx15";
            this.panelEx15.Size = new System.Drawing.Size(734, 42);
            this.panelEx15.TabIndex = 2;
            // 
            // panelEx1
            // 
            this.panelEx1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle35.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle35.LineWidth = 0.5F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle35;
            this.panelEx1.Controls.Add(this.txtTitle);
            this.panelEx1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(187)))), ((int)(((byte)(205)))));
            this.panelEx1.Location = new System.Drawing.Point(1, 5);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(638, 32);
            this.panelEx1.TabIndex = 113;
            // 
            // txtTitle
            // 
            this.txtTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTitle.BackColor = System.Drawing.Color.White;
            this.txtTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTitle.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.txtTitle.Location = new System.Drawing.Point(4, 7);
            this.txtTitle.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.txtTitle.MaxLength = 50;
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(631, 18);
            this.txtTitle.TabIndex = 7;
            // 
            // panelEx13
            // 
            tBorderRenderStyle36.LineWidth = 1F;
            tBorderRenderStyle36.ShowBottomLine = false;
            tBorderRenderStyle36.ShowLeftLine = false;
            tBorderRenderStyle36.ShowRightLine = false;
            tBorderRenderStyle36.ShowTopLine = false;
            this.panelEx13.BorderRenderStyle = tBorderRenderStyle36;
            this.panelEx13.Controls.Add(this.panelEx15);
            this.panelEx13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx13.Location = new System.Drawing.Point(164, 0);
            this.panelEx13.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx13.Name = "panelEx13";
            this.panelEx13.Size = new System.Drawing.Size(734, 42);
            this.panelEx13.TabIndex = 3;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle37.LineWidth = 1F;
            tBorderRenderStyle37.ShowBottomLine = false;
            tBorderRenderStyle37.ShowLeftLine = false;
            tBorderRenderStyle37.ShowRightLine = false;
            tBorderRenderStyle37.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle37;
            this.panelEx3.Controls.Add(this.panelEx13);
            this.panelEx3.Controls.Add(this.pnlTitle);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.panelEx3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.panelEx3.Location = new System.Drawing.Point(0, 64);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(898, 42);
            this.panelEx3.TabIndex = 7;
            // 
            // panelEx7
            // 
            this.panelEx7.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle38.LineWidth = 1F;
            tBorderRenderStyle38.ShowBottomLine = false;
            tBorderRenderStyle38.ShowLeftLine = false;
            tBorderRenderStyle38.ShowRightLine = false;
            tBorderRenderStyle38.ShowTopLine = false;
            this.panelEx7.BorderRenderStyle = tBorderRenderStyle38;
            this.panelEx7.Controls.Add(this.label1);
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx7.Location = new System.Drawing.Point(0, 0);
            this.panelEx7.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new System.Drawing.Size(164, 42);
            this.panelEx7.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.label1.Location = new System.Drawing.Point(68, 11);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 19);
            this.label1.TabIndex = 2;
            this.label1.Text = "招标项目名称";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTenderName
            // 
            this.lblTenderName.AutoSize = true;
            this.lblTenderName.BackColor = System.Drawing.Color.White;
            this.lblTenderName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.lblTenderName.Location = new System.Drawing.Point(4, 11);
            this.lblTenderName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTenderName.Name = "lblTenderName";
            this.lblTenderName.Size = new System.Drawing.Size(100, 19);
            this.lblTenderName.TabIndex = 0;
            this.lblTenderName.Text = "武汉工业园工程";
            // 
            // panelEx14
            // 
            this.panelEx14.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle39.LineWidth = 1F;
            tBorderRenderStyle39.ShowBottomLine = false;
            tBorderRenderStyle39.ShowLeftLine = false;
            tBorderRenderStyle39.ShowRightLine = false;
            tBorderRenderStyle39.ShowTopLine = false;
            this.panelEx14.BorderRenderStyle = tBorderRenderStyle39;
            this.panelEx14.Controls.Add(this.lblTenderName);
            this.panelEx14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.panelEx14.Location = new System.Drawing.Point(164, 0);
            this.panelEx14.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx14.Name = "panelEx14";
            this.panelEx14.Size = new System.Drawing.Size(734, 42);
            this.panelEx14.TabIndex = 1;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle40.LineWidth = 1F;
            tBorderRenderStyle40.ShowBottomLine = false;
            tBorderRenderStyle40.ShowLeftLine = false;
            tBorderRenderStyle40.ShowRightLine = false;
            tBorderRenderStyle40.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle40;
            this.panelEx2.Controls.Add(this.panelEx14);
            this.panelEx2.Controls.Add(this.panelEx7);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.panelEx2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.panelEx2.Location = new System.Drawing.Point(0, 22);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(898, 42);
            this.panelEx2.TabIndex = 6;
            // 
            // CtrlBiddingNoticeConditions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelEx6);
            this.Controls.Add(this.panelEx5);
            this.Controls.Add(this.panelEx4);
            this.Controls.Add(this.panelEx3);
            this.Controls.Add(this.panelEx2);
            this.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "CtrlBiddingNoticeConditions";
            this.Padding = new System.Windows.Forms.Padding(0, 22, 0, 0);
            this.Size = new System.Drawing.Size(898, 275);
            this.Load += new System.EventHandler(this.CtrlBiddingNoticeConditions_Load);
            this.panelEx18.ResumeLayout(false);
            this.panelEx18.PerformLayout();
            this.panelEx6.ResumeLayout(false);
            this.panelEx11.ResumeLayout(false);
            this.panelEx11.PerformLayout();
            this.panelEx10.ResumeLayout(false);
            this.panelEx10.PerformLayout();
            this.panelEx17.ResumeLayout(false);
            this.panelEx17.PerformLayout();
            this.panelEx5.ResumeLayout(false);
            this.panelEx9.ResumeLayout(false);
            this.panelEx9.PerformLayout();
            this.panelEx16.ResumeLayout(false);
            this.panelEx20.ResumeLayout(false);
            this.panelEx20.PerformLayout();
            this.panelEx19.ResumeLayout(false);
            this.panelEx19.PerformLayout();
            this.panelEx4.ResumeLayout(false);
            this.panelEx12.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.panelEx15.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.panelEx13.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx7.ResumeLayout(false);
            this.panelEx7.PerformLayout();
            this.panelEx14.ResumeLayout(false);
            this.panelEx14.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblTenderMethodDesc;
        private Comm.Controls.VCL.PanelEx panelEx18;
        private Comm.Controls.VCL.PanelEx panelEx6;
        private Comm.Controls.VCL.PanelEx panelEx11;
        private System.Windows.Forms.Label label4;
        private Comm.Controls.VCL.PanelEx panelEx10;
        private System.Windows.Forms.Label lblBuyersName;
        private Comm.Controls.VCL.PanelEx panelEx17;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private System.Windows.Forms.Label lblFund;
        private Comm.Controls.VCL.PanelEx panelEx9;
        private Comm.Controls.VCL.PanelEx panelEx16;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private Comm.Controls.VCL.PanelEx panelEx12;
        private System.Windows.Forms.Label lblTitle;
        private Comm.Controls.VCL.PanelEx pnlTitle;
        private Comm.Controls.VCL.PanelEx panelEx15;
        private Comm.Controls.VCL.PanelEx panelEx13;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.PanelEx panelEx7;
        private System.Windows.Forms.Label lblTenderName;
        private Comm.Controls.VCL.PanelEx panelEx14;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.Label label1;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.TextBox txtTitle;
        private Comm.Controls.VCL.PanelEx panelEx19;
        private System.Windows.Forms.TextBox txtprojectMoney;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblTitleMark;
        private Comm.Controls.VCL.PanelEx panelEx20;
        private System.Windows.Forms.Label lblUpperMoney;
        private System.Windows.Forms.Label label2;
    }
}
