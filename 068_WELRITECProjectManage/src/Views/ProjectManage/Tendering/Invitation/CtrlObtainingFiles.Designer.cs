namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Invitation
{
    partial class CtrlObtainingFiles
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
        /// 设计器支持所需的方法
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
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle12 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle13 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle14 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle15 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle16 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle17 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle18 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.lblTip = new System.Windows.Forms.Label();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.dtpTimeEnd = new System.Windows.Forms.DateTimePicker();
            this.label11 = new System.Windows.Forms.Label();
            this.dtpTimeStart = new System.Windows.Forms.DateTimePicker();
            this.panelEx6 = new Comm.Controls.VCL.PanelEx();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.rbtOffLine = new System.Windows.Forms.RadioButton();
            this.rbtOnLine = new System.Windows.Forms.RadioButton();
            this.panelEx7 = new Comm.Controls.VCL.PanelEx();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlAddress = new Comm.Controls.VCL.PanelEx();
            this.panelEx32 = new Comm.Controls.VCL.PanelEx();
            this.txtBuildAddress = new System.Windows.Forms.TextBox();
            this.btnBuyAreaName = new System.Windows.Forms.Button();
            this.panelEx31 = new Comm.Controls.VCL.PanelEx();
            this.txtBuyDetailAddress = new System.Windows.Forms.TextBox();
            this.panelEx11 = new Comm.Controls.VCL.PanelEx();
            this.label10 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlMoneySetting = new Comm.Controls.VCL.PanelEx();
            this.label6 = new System.Windows.Forms.Label();
            this.rbtByProject = new System.Windows.Forms.RadioButton();
            this.rbtByPack = new System.Windows.Forms.RadioButton();
            this.panelEx8 = new Comm.Controls.VCL.PanelEx();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.pnlBatchSetting = new Comm.Controls.VCL.PanelEx();
            this.lblBatchPriceSetting = new System.Windows.Forms.Label();
            this.pnlProjectSetting = new Comm.Controls.VCL.PanelEx();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.label5 = new System.Windows.Forms.Label();
            this.panelEx19 = new Comm.Controls.VCL.PanelEx();
            this.txtprojectMoney = new System.Windows.Forms.TextBox();
            this.olvPackList = new ObjectListViewEx.ObjectListView();
            this.pnlPackSetting = new Comm.Controls.VCL.PanelEx();
            this.pnlPayMethod = new Comm.Controls.VCL.PanelEx();
            this.chkWeChat = new System.Windows.Forms.CheckBox();
            this.panelEx12 = new Comm.Controls.VCL.PanelEx();
            this.label9 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.panelEx1.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx7.SuspendLayout();
            this.pnlAddress.SuspendLayout();
            this.panelEx32.SuspendLayout();
            this.panelEx31.SuspendLayout();
            this.panelEx11.SuspendLayout();
            this.pnlMoneySetting.SuspendLayout();
            this.panelEx8.SuspendLayout();
            this.pnlBatchSetting.SuspendLayout();
            this.pnlProjectSetting.SuspendLayout();
            this.panelEx19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvPackList)).BeginInit();
            this.pnlPackSetting.SuspendLayout();
            this.pnlPayMethod.SuspendLayout();
            this.panelEx12.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.lblTip);
            this.panelEx1.Controls.Add(this.panelEx3);
            this.panelEx1.Controls.Add(this.panelEx6);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(50, 20);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(662, 33);
            this.panelEx1.TabIndex = 0;
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.Location = new System.Drawing.Point(534, 7);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(47, 19);
            this.lblTip.TabIndex = 115;
            this.lblTip.Text = "共   天";
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle2.LineWidth = 0.5F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx3.Controls.Add(this.dtpTimeEnd);
            this.panelEx3.Controls.Add(this.label11);
            this.panelEx3.Controls.Add(this.dtpTimeStart);
            this.panelEx3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx3.ForeColor = System.Drawing.Color.FromArgb(179, 187, 205);
            this.panelEx3.Location = new System.Drawing.Point(153, 2);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(377, 28);
            this.panelEx3.TabIndex = 114;
            // 
            // dtpTimeEnd
            // 
            this.dtpTimeEnd.CalendarForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.dtpTimeEnd.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpTimeEnd.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dtpTimeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTimeEnd.Location = new System.Drawing.Point(206, 2);
            this.dtpTimeEnd.Name = "dtpTimeEnd";
            this.dtpTimeEnd.Size = new System.Drawing.Size(160, 25);
            this.dtpTimeEnd.TabIndex = 4;
            this.dtpTimeEnd.ValueChanged += new System.EventHandler(this.dtpTimeEnd_ValueChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.label11.Location = new System.Drawing.Point(174, 6);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(20, 17);
            this.label11.TabIndex = 3;
            this.label11.Text = "至";
            // 
            // dtpTimeStart
            // 
            this.dtpTimeStart.CalendarForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.dtpTimeStart.CalendarTitleForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.dtpTimeStart.CalendarTrailingForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.dtpTimeStart.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dtpTimeStart.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.dtpTimeStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTimeStart.Location = new System.Drawing.Point(2, 2);
            this.dtpTimeStart.Name = "dtpTimeStart";
            this.dtpTimeStart.Size = new System.Drawing.Size(160, 25);
            this.dtpTimeStart.TabIndex = 2;
            this.dtpTimeStart.ValueChanged += new System.EventHandler(this.dtpTimeStart_ValueChanged);
            // 
            // panelEx6
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx6.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx6.Controls.Add(this.label7);
            this.panelEx6.Controls.Add(this.label2);
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx6.Location = new System.Drawing.Point(0, 0);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(146, 33);
            this.panelEx6.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(31, 8);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(15, 19);
            this.label7.TabIndex = 122;
            this.label7.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(50, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 19);
            this.label2.TabIndex = 0;
            this.label2.Text = "标书获取时间";
            // 
            // panelEx2
            // 
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx2.Controls.Add(this.rbtOffLine);
            this.panelEx2.Controls.Add(this.rbtOnLine);
            this.panelEx2.Controls.Add(this.panelEx7);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(50, 53);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(662, 33);
            this.panelEx2.TabIndex = 1;
            // 
            // rbtOffLine
            // 
            this.rbtOffLine.AutoSize = true;
            this.rbtOffLine.Location = new System.Drawing.Point(253, 5);
            this.rbtOffLine.Name = "rbtOffLine";
            this.rbtOffLine.Size = new System.Drawing.Size(79, 23);
            this.rbtOffLine.TabIndex = 4;
            this.rbtOffLine.TabStop = true;
            this.rbtOffLine.Text = "线下转账";
            this.rbtOffLine.UseVisualStyleBackColor = true;
            this.rbtOffLine.CheckedChanged += new System.EventHandler(this.rbtOffLine_CheckedChanged);
            // 
            // rbtOnLine
            // 
            this.rbtOnLine.AutoSize = true;
            this.rbtOnLine.Location = new System.Drawing.Point(152, 5);
            this.rbtOnLine.Name = "rbtOnLine";
            this.rbtOnLine.Size = new System.Drawing.Size(79, 23);
            this.rbtOnLine.TabIndex = 3;
            this.rbtOnLine.TabStop = true;
            this.rbtOnLine.Text = "网上支付";
            this.rbtOnLine.UseVisualStyleBackColor = true;
            this.rbtOnLine.CheckedChanged += new System.EventHandler(this.rbtOnLine_CheckedChanged);
            // 
            // panelEx7
            // 
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx7.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx7.Controls.Add(this.label3);
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx7.Location = new System.Drawing.Point(0, 0);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new System.Drawing.Size(146, 33);
            this.panelEx7.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(50, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(87, 19);
            this.label3.TabIndex = 1;
            this.label3.Text = "标书获取方式";
            // 
            // pnlAddress
            // 
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlAddress.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlAddress.Controls.Add(this.panelEx32);
            this.pnlAddress.Controls.Add(this.btnBuyAreaName);
            this.pnlAddress.Controls.Add(this.panelEx31);
            this.pnlAddress.Controls.Add(this.panelEx11);
            this.pnlAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAddress.Location = new System.Drawing.Point(50, 119);
            this.pnlAddress.Name = "pnlAddress";
            this.pnlAddress.Size = new System.Drawing.Size(662, 33);
            this.pnlAddress.TabIndex = 2;
            // 
            // panelEx32
            // 
            this.panelEx32.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle7.LineWidth = 0.5F;
            this.panelEx32.BorderRenderStyle = tBorderRenderStyle7;
            this.panelEx32.Controls.Add(this.txtBuildAddress);
            this.panelEx32.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx32.ForeColor = System.Drawing.Color.FromArgb(179, 187, 205);
            this.panelEx32.Location = new System.Drawing.Point(153, 2);
            this.panelEx32.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panelEx32.Name = "panelEx32";
            this.panelEx32.Size = new System.Drawing.Size(204, 28);
            this.panelEx32.TabIndex = 121;
            // 
            // txtBuildAddress
            // 
            this.txtBuildAddress.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtBuildAddress.BackColor = System.Drawing.Color.White;
            this.txtBuildAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBuildAddress.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBuildAddress.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.txtBuildAddress.Location = new System.Drawing.Point(4, 5);
            this.txtBuildAddress.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtBuildAddress.MaxLength = 50;
            this.txtBuildAddress.Name = "txtBuildAddress";
            this.txtBuildAddress.ReadOnly = true;
            this.txtBuildAddress.Size = new System.Drawing.Size(197, 18);
            this.txtBuildAddress.TabIndex = 7;
            // 
            // btnBuyAreaName
            // 
            this.btnBuyAreaName.BackColor = System.Drawing.Color.White;
            this.btnBuyAreaName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBuyAreaName.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(70, 102, 219);
            this.btnBuyAreaName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBuyAreaName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBuyAreaName.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.btnBuyAreaName.Location = new System.Drawing.Point(362, 3);
            this.btnBuyAreaName.Margin = new System.Windows.Forms.Padding(1);
            this.btnBuyAreaName.Name = "btnBuyAreaName";
            this.btnBuyAreaName.Size = new System.Drawing.Size(75, 26);
            this.btnBuyAreaName.TabIndex = 120;
            this.btnBuyAreaName.Text = "请选择";
            this.btnBuyAreaName.UseVisualStyleBackColor = false;
            this.btnBuyAreaName.Click += new System.EventHandler(this.btnBuyAreaName_Click);
            // 
            // panelEx31
            // 
            this.panelEx31.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelEx31.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle8.LineWidth = 0.5F;
            this.panelEx31.BorderRenderStyle = tBorderRenderStyle8;
            this.panelEx31.Controls.Add(this.txtBuyDetailAddress);
            this.panelEx31.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx31.ForeColor = System.Drawing.Color.FromArgb(179, 187, 205);
            this.panelEx31.Location = new System.Drawing.Point(442, 2);
            this.panelEx31.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panelEx31.Name = "panelEx31";
            this.panelEx31.Size = new System.Drawing.Size(139, 28);
            this.panelEx31.TabIndex = 119;
            // 
            // txtBuyDetailAddress
            // 
            this.txtBuyDetailAddress.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtBuyDetailAddress.BackColor = System.Drawing.Color.White;
            this.txtBuyDetailAddress.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBuyDetailAddress.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtBuyDetailAddress.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.txtBuyDetailAddress.Location = new System.Drawing.Point(4, 5);
            this.txtBuyDetailAddress.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtBuyDetailAddress.MaxLength = 50;
            this.txtBuyDetailAddress.Name = "txtBuyDetailAddress";
            this.txtBuyDetailAddress.Size = new System.Drawing.Size(132, 18);
            this.txtBuyDetailAddress.TabIndex = 7;
            // 
            // panelEx11
            // 
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.panelEx11.BorderRenderStyle = tBorderRenderStyle9;
            this.panelEx11.Controls.Add(this.label10);
            this.panelEx11.Controls.Add(this.label1);
            this.panelEx11.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx11.Location = new System.Drawing.Point(0, 0);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Size = new System.Drawing.Size(146, 33);
            this.panelEx11.TabIndex = 3;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(4, 8);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(15, 19);
            this.label10.TabIndex = 123;
            this.label10.Text = "*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 19);
            this.label1.TabIndex = 1;
            this.label1.Text = "标书购买详细地址";
            // 
            // pnlMoneySetting
            // 
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.pnlMoneySetting.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlMoneySetting.Controls.Add(this.label6);
            this.pnlMoneySetting.Controls.Add(this.rbtByProject);
            this.pnlMoneySetting.Controls.Add(this.rbtByPack);
            this.pnlMoneySetting.Controls.Add(this.panelEx8);
            this.pnlMoneySetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMoneySetting.Location = new System.Drawing.Point(50, 152);
            this.pnlMoneySetting.Name = "pnlMoneySetting";
            this.pnlMoneySetting.Size = new System.Drawing.Size(662, 33);
            this.pnlMoneySetting.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.DarkOrange;
            this.label6.Location = new System.Drawing.Point(354, 7);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(173, 19);
            this.label6.TabIndex = 14;
            this.label6.Text = "注：金额为0或不填即为免费";
            // 
            // rbtByProject
            // 
            this.rbtByProject.AutoSize = true;
            this.rbtByProject.Location = new System.Drawing.Point(251, 5);
            this.rbtByProject.Name = "rbtByProject";
            this.rbtByProject.Size = new System.Drawing.Size(92, 23);
            this.rbtByProject.TabIndex = 11;
            this.rbtByProject.TabStop = true;
            this.rbtByProject.Text = "按项目售卖";
            this.rbtByProject.UseVisualStyleBackColor = true;
            this.rbtByProject.CheckedChanged += new System.EventHandler(this.rbtByProject_CheckedChanged);
            // 
            // rbtByPack
            // 
            this.rbtByPack.AutoSize = true;
            this.rbtByPack.Location = new System.Drawing.Point(152, 5);
            this.rbtByPack.Name = "rbtByPack";
            this.rbtByPack.Size = new System.Drawing.Size(92, 23);
            this.rbtByPack.TabIndex = 10;
            this.rbtByPack.TabStop = true;
            this.rbtByPack.Text = "按标段售卖";
            this.rbtByPack.UseVisualStyleBackColor = true;
            this.rbtByPack.CheckedChanged += new System.EventHandler(this.rbtByPack_CheckedChanged);
            // 
            // panelEx8
            // 
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.panelEx8.BorderRenderStyle = tBorderRenderStyle11;
            this.panelEx8.Controls.Add(this.label8);
            this.panelEx8.Controls.Add(this.label4);
            this.panelEx8.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx8.Location = new System.Drawing.Point(0, 0);
            this.panelEx8.Name = "panelEx8";
            this.panelEx8.Size = new System.Drawing.Size(146, 33);
            this.panelEx8.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(20, 7);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(15, 19);
            this.label8.TabIndex = 122;
            this.label8.Text = "*";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(50, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(87, 19);
            this.label4.TabIndex = 1;
            this.label4.Text = "标书金额设置";
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(233, 239, 247);
            headerStateStyle1.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(233, 239, 247);
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // pnlBatchSetting
            // 
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowBottomLine = false;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            tBorderRenderStyle12.ShowTopLine = false;
            this.pnlBatchSetting.BorderRenderStyle = tBorderRenderStyle12;
            this.pnlBatchSetting.Controls.Add(this.lblBatchPriceSetting);
            this.pnlBatchSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBatchSetting.Location = new System.Drawing.Point(50, 218);
            this.pnlBatchSetting.Name = "pnlBatchSetting";
            this.pnlBatchSetting.Size = new System.Drawing.Size(662, 33);
            this.pnlBatchSetting.TabIndex = 5;
            // 
            // lblBatchPriceSetting
            // 
            this.lblBatchPriceSetting.AutoSize = true;
            this.lblBatchPriceSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBatchPriceSetting.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblBatchPriceSetting.ForeColor = System.Drawing.Color.FromArgb(2, 123, 208);
            this.lblBatchPriceSetting.Location = new System.Drawing.Point(575, 0);
            this.lblBatchPriceSetting.Name = "lblBatchPriceSetting";
            this.lblBatchPriceSetting.Size = new System.Drawing.Size(87, 19);
            this.lblBatchPriceSetting.TabIndex = 0;
            this.lblBatchPriceSetting.Text = "批量设置金额";
            this.lblBatchPriceSetting.Click += new System.EventHandler(this.lblBatchPriceSetting_Click);
            // 
            // pnlProjectSetting
            // 
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowBottomLine = false;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.pnlProjectSetting.BorderRenderStyle = tBorderRenderStyle13;
            this.pnlProjectSetting.Controls.Add(this.panelEx4);
            this.pnlProjectSetting.Controls.Add(this.label5);
            this.pnlProjectSetting.Controls.Add(this.panelEx19);
            this.pnlProjectSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlProjectSetting.Location = new System.Drawing.Point(50, 251);
            this.pnlProjectSetting.Name = "pnlProjectSetting";
            this.pnlProjectSetting.Size = new System.Drawing.Size(662, 33);
            this.pnlProjectSetting.TabIndex = 6;
            // 
            // panelEx4
            // 
            tBorderRenderStyle14.LineWidth = 1F;
            tBorderRenderStyle14.ShowBottomLine = false;
            tBorderRenderStyle14.ShowLeftLine = false;
            tBorderRenderStyle14.ShowRightLine = false;
            tBorderRenderStyle14.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle14;
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx4.Location = new System.Drawing.Point(0, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(146, 33);
            this.panelEx4.TabIndex = 119;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label5.Location = new System.Drawing.Point(335, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(22, 19);
            this.label5.TabIndex = 118;
            this.label5.Text = "元";
            // 
            // panelEx19
            // 
            this.panelEx19.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle15.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle15.LineWidth = 0.5F;
            this.panelEx19.BorderRenderStyle = tBorderRenderStyle15;
            this.panelEx19.Controls.Add(this.txtprojectMoney);
            this.panelEx19.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx19.ForeColor = System.Drawing.Color.FromArgb(179, 187, 205);
            this.panelEx19.Location = new System.Drawing.Point(153, 2);
            this.panelEx19.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.panelEx19.Name = "panelEx19";
            this.panelEx19.Size = new System.Drawing.Size(175, 28);
            this.panelEx19.TabIndex = 115;
            // 
            // txtprojectMoney
            // 
            this.txtprojectMoney.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtprojectMoney.BackColor = System.Drawing.Color.White;
            this.txtprojectMoney.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtprojectMoney.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtprojectMoney.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.txtprojectMoney.Location = new System.Drawing.Point(4, 5);
            this.txtprojectMoney.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.txtprojectMoney.MaxLength = 50;
            this.txtprojectMoney.Name = "txtprojectMoney";
            this.txtprojectMoney.Size = new System.Drawing.Size(168, 18);
            this.txtprojectMoney.TabIndex = 7;
            this.txtprojectMoney.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtprojectMoney.TextChanged += new System.EventHandler(this.txtprojectMoney_TextChanged);
            this.txtprojectMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtprojectMoney_KeyPress);
            // 
            // olvPackList
            // 
            this.olvPackList.AllowSelectNullItem = false;
            this.olvPackList.AlternateRowBackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            this.olvPackList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvPackList.CellEditActivation = ObjectListViewEx.ObjectListView.CellEditActivateMode.SingleClick;
            this.olvPackList.CellEditUseWholeCell = false;
            this.olvPackList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvPackList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvPackList.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvPackList.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.olvPackList.FullRowSelect = true;
            this.olvPackList.GridLineStyle.HasLeftLine = false;
            this.olvPackList.GridLineStyle.HasRightLine = false;
            this.olvPackList.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvPackList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvPackList.HeaderMaximumHeight = 40;
            this.olvPackList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvPackList.HeaderWordWrap = true;
            this.olvPackList.HideSelection = false;
            this.olvPackList.Location = new System.Drawing.Point(146, 0);
            this.olvPackList.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.olvPackList.MultiSelect = false;
            this.olvPackList.Name = "olvPackList";
            this.olvPackList.RowHeight = 28;
            this.olvPackList.SelectedBackColor = System.Drawing.Color.PeachPuff;
            this.olvPackList.SelectedForeColor = System.Drawing.Color.FromArgb(93, 128, 201);
            this.olvPackList.ShowGroups = false;
            this.olvPackList.ShowSortIndicators = false;
            this.olvPackList.Size = new System.Drawing.Size(515, 33);
            this.olvPackList.TabIndex = 96;
            this.olvPackList.TabStop = false;
            this.olvPackList.UseAlternatingBackColors = true;
            this.olvPackList.UseCompatibleStateImageBehavior = false;
            this.olvPackList.UseHotItem = true;
            this.olvPackList.View = System.Windows.Forms.View.Details;
            this.olvPackList.CellEditFinished += new ObjectListViewEx.CellEditEventHandler(this.olvPackList_CellEditFinished);
            this.olvPackList.CellEditFinishing += new ObjectListViewEx.CellEditEventHandler(this.olvPackList_CellEditFinishing);
            this.olvPackList.CellEditStarting += new ObjectListViewEx.CellEditEventHandler(this.olvPackList_CellEditStarting);
            this.olvPackList.CellEditValidating += new ObjectListViewEx.CellEditEventHandler(this.olvPackList_CellEditValidating);
            this.olvPackList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvPackList_CellClick);
            this.olvPackList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvPackList_CellOver);
            // 
            // pnlPackSetting
            // 
            tBorderRenderStyle16.LineColor = System.Drawing.Color.FromArgb(240, 243, 248);
            tBorderRenderStyle16.LineWidth = 1F;
            tBorderRenderStyle16.ShowBottomLine = false;
            tBorderRenderStyle16.ShowTopLine = false;
            this.pnlPackSetting.BorderRenderStyle = tBorderRenderStyle16;
            this.pnlPackSetting.Controls.Add(this.olvPackList);
            this.pnlPackSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPackSetting.Location = new System.Drawing.Point(50, 185);
            this.pnlPackSetting.Name = "pnlPackSetting";
            this.pnlPackSetting.Padding = new System.Windows.Forms.Padding(146, 0, 1, 0);
            this.pnlPackSetting.Size = new System.Drawing.Size(662, 33);
            this.pnlPackSetting.TabIndex = 4;
            // 
            // pnlPayMethod
            // 
            tBorderRenderStyle17.LineWidth = 1F;
            tBorderRenderStyle17.ShowBottomLine = false;
            tBorderRenderStyle17.ShowLeftLine = false;
            tBorderRenderStyle17.ShowRightLine = false;
            tBorderRenderStyle17.ShowTopLine = false;
            this.pnlPayMethod.BorderRenderStyle = tBorderRenderStyle17;
            this.pnlPayMethod.Controls.Add(this.chkWeChat);
            this.pnlPayMethod.Controls.Add(this.panelEx12);
            this.pnlPayMethod.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPayMethod.Location = new System.Drawing.Point(50, 86);
            this.pnlPayMethod.Name = "pnlPayMethod";
            this.pnlPayMethod.Size = new System.Drawing.Size(662, 33);
            this.pnlPayMethod.TabIndex = 8;
            // 
            // chkWeChat
            // 
            this.chkWeChat.AutoSize = true;
            this.chkWeChat.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.chkWeChat.Location = new System.Drawing.Point(153, 6);
            this.chkWeChat.Name = "chkWeChat";
            this.chkWeChat.Size = new System.Drawing.Size(80, 23);
            this.chkWeChat.TabIndex = 4;
            this.chkWeChat.Tag = "01";
            this.chkWeChat.Text = "微信支付";
            this.chkWeChat.UseVisualStyleBackColor = true;
            // 
            // panelEx12
            // 
            tBorderRenderStyle18.LineWidth = 1F;
            tBorderRenderStyle18.ShowBottomLine = false;
            tBorderRenderStyle18.ShowLeftLine = false;
            tBorderRenderStyle18.ShowRightLine = false;
            tBorderRenderStyle18.ShowTopLine = false;
            this.panelEx12.BorderRenderStyle = tBorderRenderStyle18;
            this.panelEx12.Controls.Add(this.label9);
            this.panelEx12.Controls.Add(this.label12);
            this.panelEx12.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx12.Location = new System.Drawing.Point(0, 0);
            this.panelEx12.Name = "panelEx12";
            this.panelEx12.Size = new System.Drawing.Size(146, 33);
            this.panelEx12.TabIndex = 3;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(55, 7);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(15, 19);
            this.label9.TabIndex = 123;
            this.label9.Text = "*";
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label12.Location = new System.Drawing.Point(74, 7);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(61, 19);
            this.label12.TabIndex = 1;
            this.label12.Text = "支付方式";
            // 
            // CtrlObtainingFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlProjectSetting);
            this.Controls.Add(this.pnlBatchSetting);
            this.Controls.Add(this.pnlPackSetting);
            this.Controls.Add(this.pnlMoneySetting);
            this.Controls.Add(this.pnlAddress);
            this.Controls.Add(this.pnlPayMethod);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CtrlObtainingFiles";
            this.Padding = new System.Windows.Forms.Padding(50, 20, 0, 0);
            this.Size = new System.Drawing.Size(712, 303);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.panelEx6.ResumeLayout(false);
            this.panelEx6.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.panelEx7.ResumeLayout(false);
            this.panelEx7.PerformLayout();
            this.pnlAddress.ResumeLayout(false);
            this.panelEx32.ResumeLayout(false);
            this.panelEx32.PerformLayout();
            this.panelEx31.ResumeLayout(false);
            this.panelEx31.PerformLayout();
            this.panelEx11.ResumeLayout(false);
            this.panelEx11.PerformLayout();
            this.pnlMoneySetting.ResumeLayout(false);
            this.pnlMoneySetting.PerformLayout();
            this.panelEx8.ResumeLayout(false);
            this.panelEx8.PerformLayout();
            this.pnlBatchSetting.ResumeLayout(false);
            this.pnlBatchSetting.PerformLayout();
            this.pnlProjectSetting.ResumeLayout(false);
            this.pnlProjectSetting.PerformLayout();
            this.panelEx19.ResumeLayout(false);
            this.panelEx19.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvPackList)).EndInit();
            this.pnlPackSetting.ResumeLayout(false);
            this.pnlPayMethod.ResumeLayout(false);
            this.pnlPayMethod.PerformLayout();
            this.panelEx12.ResumeLayout(false);
            this.panelEx12.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx panelEx6;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx panelEx7;
        private Comm.Controls.VCL.PanelEx pnlAddress;
        private Comm.Controls.VCL.PanelEx pnlMoneySetting;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rbtOffLine;
        private System.Windows.Forms.RadioButton rbtOnLine;
        private System.Windows.Forms.Label label7;
        private Comm.Controls.VCL.PanelEx panelEx11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton rbtByProject;
        private System.Windows.Forms.RadioButton rbtByPack;
        private Comm.Controls.VCL.PanelEx panelEx8;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label4;
        private Comm.Controls.VCL.PanelEx pnlBatchSetting;
        private System.Windows.Forms.Label lblBatchPriceSetting;
        private Comm.Controls.VCL.PanelEx pnlProjectSetting;
        private Comm.Controls.VCL.PanelEx panelEx19;
        private System.Windows.Forms.TextBox txtprojectMoney;
        private System.Windows.Forms.Label label5;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        private System.Windows.Forms.DateTimePicker dtpTimeStart;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.DateTimePicker dtpTimeEnd;
        private System.Windows.Forms.Label label11;
        private Comm.Controls.VCL.PanelEx panelEx32;
        private System.Windows.Forms.TextBox txtBuildAddress;
        private System.Windows.Forms.Button btnBuyAreaName;
        private Comm.Controls.VCL.PanelEx panelEx31;
        private System.Windows.Forms.TextBox txtBuyDetailAddress;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private System.Windows.Forms.Label lblTip;
        private ObjectListViewEx.ObjectListView olvPackList;
        private Comm.Controls.VCL.PanelEx pnlPackSetting;
        private Comm.Controls.VCL.PanelEx pnlPayMethod;
        private System.Windows.Forms.CheckBox chkWeChat;
        private Comm.Controls.VCL.PanelEx panelEx12;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label12;
    }
}
