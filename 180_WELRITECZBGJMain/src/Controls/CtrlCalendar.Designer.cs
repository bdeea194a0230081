namespace WELRITEC.ZBGJMain.Controls
{
    partial class CtrlCalendar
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
            this.panelEx15 = new Comm.Controls.VCL.PanelEx();
            this.pnlReturn = new Comm.Controls.VCL.PanelEx();
            this.btnReturn = new System.Windows.Forms.Button();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.cmbMonth = new System.Windows.Forms.ComboBox();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.cmbYear = new System.Windows.Forms.ComboBox();
            this.lblTip = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlCalendar = new Comm.Controls.VCL.PanelEx();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.pnlDayContainer_6 = new Comm.Controls.VCL.PanelEx();
            this.ctrlDay_6_7 = new CtrlDay();
            this.ctrlDay_6_6 = new CtrlDay();
            this.ctrlDay_6_5 = new CtrlDay();
            this.ctrlDay_6_4 = new CtrlDay();
            this.ctrlDay_6_3 = new CtrlDay();
            this.ctrlDay_6_2 = new CtrlDay();
            this.ctrlDay_6_1 = new CtrlDay();
            this.pnlDayContainer_5 = new Comm.Controls.VCL.PanelEx();
            this.ctrlDay_5_7 = new CtrlDay();
            this.ctrlDay_5_6 = new CtrlDay();
            this.ctrlDay_5_5 = new CtrlDay();
            this.ctrlDay_5_4 = new CtrlDay();
            this.ctrlDay_5_3 = new CtrlDay();
            this.ctrlDay_5_2 = new CtrlDay();
            this.ctrlDay_5_1 = new CtrlDay();
            this.pnlDayContainer_4 = new Comm.Controls.VCL.PanelEx();
            this.ctrlDay_4_7 = new CtrlDay();
            this.ctrlDay_4_6 = new CtrlDay();
            this.ctrlDay_4_5 = new CtrlDay();
            this.ctrlDay_4_4 = new CtrlDay();
            this.ctrlDay_4_3 = new CtrlDay();
            this.ctrlDay_4_2 = new CtrlDay();
            this.ctrlDay_4_1 = new CtrlDay();
            this.pnlDayContainer_3 = new Comm.Controls.VCL.PanelEx();
            this.ctrlDay_3_7 = new CtrlDay();
            this.ctrlDay_3_6 = new CtrlDay();
            this.ctrlDay_3_5 = new CtrlDay();
            this.ctrlDay_3_4 = new CtrlDay();
            this.ctrlDay_3_3 = new CtrlDay();
            this.ctrlDay_3_2 = new CtrlDay();
            this.ctrlDay_3_1 = new CtrlDay();
            this.pnlDayContainer_2 = new Comm.Controls.VCL.PanelEx();
            this.ctrlDay_2_7 = new CtrlDay();
            this.ctrlDay_2_6 = new CtrlDay();
            this.ctrlDay_2_5 = new CtrlDay();
            this.ctrlDay_2_4 = new CtrlDay();
            this.ctrlDay_2_3 = new CtrlDay();
            this.ctrlDay_2_2 = new CtrlDay();
            this.ctrlDay_2_1 = new CtrlDay();
            this.pnlDayContainer_1 = new Comm.Controls.VCL.PanelEx();
            this.ctrlDay_1_7 = new CtrlDay();
            this.ctrlDay_1_6 = new CtrlDay();
            this.ctrlDay_1_5 = new CtrlDay();
            this.ctrlDay_1_4 = new CtrlDay();
            this.ctrlDay_1_3 = new CtrlDay();
            this.ctrlDay_1_2 = new CtrlDay();
            this.ctrlDay_1_1 = new CtrlDay();
            this.pnlCalendarHeader = new Comm.Controls.VCL.PanelEx();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panelEx15.SuspendLayout();
            this.pnlReturn.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.pnlCalendar.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.pnlDayContainer_6.SuspendLayout();
            this.pnlDayContainer_5.SuspendLayout();
            this.pnlDayContainer_4.SuspendLayout();
            this.pnlDayContainer_3.SuspendLayout();
            this.pnlDayContainer_2.SuspendLayout();
            this.pnlDayContainer_1.SuspendLayout();
            this.pnlCalendarHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx15
            // 
            this.panelEx15.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(233, 239, 247);
            tBorderRenderStyle1.LineWidth = 0.5F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx15.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx15.Controls.Add(this.pnlReturn);
            this.panelEx15.Controls.Add(this.panelEx3);
            this.panelEx15.Controls.Add(this.panelEx5);
            this.panelEx15.Controls.Add(this.lblTip);
            this.panelEx15.Controls.Add(this.label1);
            this.panelEx15.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx15.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx15.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.panelEx15.Location = new System.Drawing.Point(0, 0);
            this.panelEx15.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx15.Name = "panelEx15";
            this.panelEx15.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx15.Size = new System.Drawing.Size(415, 42);
            this.panelEx15.TabIndex = 137;
            // 
            // pnlReturn
            // 
            this.pnlReturn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlReturn.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(233, 239, 247);
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlReturn.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlReturn.Controls.Add(this.btnReturn);
            this.pnlReturn.Location = new System.Drawing.Point(325, 8);
            this.pnlReturn.Name = "pnlReturn";
            this.pnlReturn.Padding = new System.Windows.Forms.Padding(1);
            this.pnlReturn.Size = new System.Drawing.Size(80, 26);
            this.pnlReturn.TabIndex = 133;
            // 
            // btnReturn
            // 
            this.btnReturn.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.btnReturn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReturn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnReturn.FlatAppearance.BorderSize = 0;
            this.btnReturn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReturn.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnReturn.ForeColor = System.Drawing.Color.FromArgb(2, 123, 208);
            this.btnReturn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReturn.Location = new System.Drawing.Point(1, 1);
            this.btnReturn.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(78, 24);
            this.btnReturn.TabIndex = 10;
            this.btnReturn.TabStop = false;
            this.btnReturn.Text = "返回今天";
            this.btnReturn.UseVisualStyleBackColor = false;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // panelEx3
            // 
            this.panelEx3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx3.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(2, 123, 208);
            tBorderRenderStyle3.LineWidth = 1F;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx3.Controls.Add(this.cmbMonth);
            this.panelEx3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.panelEx3.Location = new System.Drawing.Point(252, 8);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx3.Size = new System.Drawing.Size(58, 27);
            this.panelEx3.TabIndex = 132;
            // 
            // cmbMonth
            // 
            this.cmbMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMonth.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbMonth.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbMonth.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cmbMonth.FormattingEnabled = true;
            this.cmbMonth.ItemHeight = 17;
            this.cmbMonth.Location = new System.Drawing.Point(1, 1);
            this.cmbMonth.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cmbMonth.Name = "cmbMonth";
            this.cmbMonth.Size = new System.Drawing.Size(56, 25);
            this.cmbMonth.TabIndex = 2;
            this.cmbMonth.SelectedIndexChanged += new System.EventHandler(this.cmbMonth_SelectedIndexChanged);
            // 
            // panelEx5
            // 
            this.panelEx5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx5.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(2, 123, 208);
            tBorderRenderStyle4.LineWidth = 1F;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx5.Controls.Add(this.cmbYear);
            this.panelEx5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.panelEx5.Location = new System.Drawing.Point(166, 8);
            this.panelEx5.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx5.Size = new System.Drawing.Size(80, 27);
            this.panelEx5.TabIndex = 131;
            // 
            // cmbYear
            // 
            this.cmbYear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbYear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbYear.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbYear.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cmbYear.FormattingEnabled = true;
            this.cmbYear.ItemHeight = 17;
            this.cmbYear.Location = new System.Drawing.Point(1, 1);
            this.cmbYear.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cmbYear.Name = "cmbYear";
            this.cmbYear.Size = new System.Drawing.Size(78, 25);
            this.cmbYear.TabIndex = 2;
            this.cmbYear.SelectedIndexChanged += new System.EventHandler(this.cmbYear_SelectedIndexChanged);
            // 
            // lblTip
            // 
            this.lblTip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTip.AutoSize = true;
            this.lblTip.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTip.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblTip.Location = new System.Drawing.Point(82, 10);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(65, 19);
            this.lblTip.TabIndex = 1;
            this.lblTip.Text = "今日有标";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(13, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "开标提醒";
            // 
            // pnlCalendar
            // 
            this.pnlCalendar.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlCalendar.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlCalendar.Controls.Add(this.panelEx4);
            this.pnlCalendar.Controls.Add(this.pnlCalendarHeader);
            this.pnlCalendar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCalendar.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlCalendar.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlCalendar.Location = new System.Drawing.Point(0, 42);
            this.pnlCalendar.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCalendar.Name = "pnlCalendar";
            this.pnlCalendar.Padding = new System.Windows.Forms.Padding(10, 1, 10, 1);
            this.pnlCalendar.Size = new System.Drawing.Size(415, 322);
            this.pnlCalendar.TabIndex = 138;
            // 
            // panelEx4
            // 
            this.panelEx4.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle6.LineWidth = 0.5F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx4.Controls.Add(this.pnlDayContainer_6);
            this.panelEx4.Controls.Add(this.pnlDayContainer_5);
            this.panelEx4.Controls.Add(this.pnlDayContainer_4);
            this.panelEx4.Controls.Add(this.pnlDayContainer_3);
            this.panelEx4.Controls.Add(this.pnlDayContainer_2);
            this.panelEx4.Controls.Add(this.pnlDayContainer_1);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.panelEx4.Location = new System.Drawing.Point(10, 33);
            this.panelEx4.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(395, 288);
            this.panelEx4.TabIndex = 139;
            // 
            // pnlDayContainer_6
            // 
            this.pnlDayContainer_6.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(233, 239, 247);
            tBorderRenderStyle7.LineWidth = 0.5F;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlDayContainer_6.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlDayContainer_6.Controls.Add(this.ctrlDay_6_7);
            this.pnlDayContainer_6.Controls.Add(this.ctrlDay_6_6);
            this.pnlDayContainer_6.Controls.Add(this.ctrlDay_6_5);
            this.pnlDayContainer_6.Controls.Add(this.ctrlDay_6_4);
            this.pnlDayContainer_6.Controls.Add(this.ctrlDay_6_3);
            this.pnlDayContainer_6.Controls.Add(this.ctrlDay_6_2);
            this.pnlDayContainer_6.Controls.Add(this.ctrlDay_6_1);
            this.pnlDayContainer_6.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDayContainer_6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlDayContainer_6.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlDayContainer_6.Location = new System.Drawing.Point(0, 240);
            this.pnlDayContainer_6.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDayContainer_6.Name = "pnlDayContainer_6";
            this.pnlDayContainer_6.Padding = new System.Windows.Forms.Padding(1);
            this.pnlDayContainer_6.Size = new System.Drawing.Size(395, 48);
            this.pnlDayContainer_6.TabIndex = 144;
            // 
            // ctrlDay_6_7
            // 
            this.ctrlDay_6_7._Day = "1";
            this.ctrlDay_6_7._IsDisplayDay = false;
            this.ctrlDay_6_7._IsDisplayNumber = false;
            this.ctrlDay_6_7._Number = "开标14";
            this.ctrlDay_6_7.BackColor = System.Drawing.Color.White;
            this.ctrlDay_6_7.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_6_7.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_6_7.Location = new System.Drawing.Point(325, 1);
            this.ctrlDay_6_7.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_6_7.Name = "ctrlDay_6_7";
            this.ctrlDay_6_7.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_6_7.TabIndex = 13;
            // 
            // ctrlDay_6_6
            // 
            this.ctrlDay_6_6._Day = "1";
            this.ctrlDay_6_6._IsDisplayDay = false;
            this.ctrlDay_6_6._IsDisplayNumber = false;
            this.ctrlDay_6_6._Number = "开标14";
            this.ctrlDay_6_6.BackColor = System.Drawing.Color.White;
            this.ctrlDay_6_6.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_6_6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_6_6.Location = new System.Drawing.Point(271, 1);
            this.ctrlDay_6_6.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_6_6.Name = "ctrlDay_6_6";
            this.ctrlDay_6_6.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_6_6.TabIndex = 12;
            // 
            // ctrlDay_6_5
            // 
            this.ctrlDay_6_5._Day = "1";
            this.ctrlDay_6_5._IsDisplayDay = false;
            this.ctrlDay_6_5._IsDisplayNumber = false;
            this.ctrlDay_6_5._Number = "开标14";
            this.ctrlDay_6_5.BackColor = System.Drawing.Color.White;
            this.ctrlDay_6_5.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_6_5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_6_5.Location = new System.Drawing.Point(217, 1);
            this.ctrlDay_6_5.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_6_5.Name = "ctrlDay_6_5";
            this.ctrlDay_6_5.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_6_5.TabIndex = 11;
            // 
            // ctrlDay_6_4
            // 
            this.ctrlDay_6_4._Day = "1";
            this.ctrlDay_6_4._IsDisplayDay = false;
            this.ctrlDay_6_4._IsDisplayNumber = false;
            this.ctrlDay_6_4._Number = "开标14";
            this.ctrlDay_6_4.BackColor = System.Drawing.Color.White;
            this.ctrlDay_6_4.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_6_4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_6_4.Location = new System.Drawing.Point(163, 1);
            this.ctrlDay_6_4.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_6_4.Name = "ctrlDay_6_4";
            this.ctrlDay_6_4.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_6_4.TabIndex = 10;
            // 
            // ctrlDay_6_3
            // 
            this.ctrlDay_6_3._Day = "1";
            this.ctrlDay_6_3._IsDisplayDay = false;
            this.ctrlDay_6_3._IsDisplayNumber = false;
            this.ctrlDay_6_3._Number = "开标14";
            this.ctrlDay_6_3.BackColor = System.Drawing.Color.White;
            this.ctrlDay_6_3.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_6_3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_6_3.Location = new System.Drawing.Point(109, 1);
            this.ctrlDay_6_3.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_6_3.Name = "ctrlDay_6_3";
            this.ctrlDay_6_3.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_6_3.TabIndex = 9;
            // 
            // ctrlDay_6_2
            // 
            this.ctrlDay_6_2._Day = "1";
            this.ctrlDay_6_2._IsDisplayDay = false;
            this.ctrlDay_6_2._IsDisplayNumber = false;
            this.ctrlDay_6_2._Number = "开标14";
            this.ctrlDay_6_2.BackColor = System.Drawing.Color.White;
            this.ctrlDay_6_2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_6_2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_6_2.Location = new System.Drawing.Point(55, 1);
            this.ctrlDay_6_2.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_6_2.Name = "ctrlDay_6_2";
            this.ctrlDay_6_2.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_6_2.TabIndex = 8;
            // 
            // ctrlDay_6_1
            // 
            this.ctrlDay_6_1._Day = "1";
            this.ctrlDay_6_1._IsDisplayDay = false;
            this.ctrlDay_6_1._IsDisplayNumber = false;
            this.ctrlDay_6_1._Number = "开标14";
            this.ctrlDay_6_1.BackColor = System.Drawing.Color.White;
            this.ctrlDay_6_1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_6_1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_6_1.Location = new System.Drawing.Point(1, 1);
            this.ctrlDay_6_1.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_6_1.Name = "ctrlDay_6_1";
            this.ctrlDay_6_1.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_6_1.TabIndex = 7;
            // 
            // pnlDayContainer_5
            // 
            this.pnlDayContainer_5.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(233, 239, 247);
            tBorderRenderStyle8.LineWidth = 0.5F;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlDayContainer_5.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlDayContainer_5.Controls.Add(this.ctrlDay_5_7);
            this.pnlDayContainer_5.Controls.Add(this.ctrlDay_5_6);
            this.pnlDayContainer_5.Controls.Add(this.ctrlDay_5_5);
            this.pnlDayContainer_5.Controls.Add(this.ctrlDay_5_4);
            this.pnlDayContainer_5.Controls.Add(this.ctrlDay_5_3);
            this.pnlDayContainer_5.Controls.Add(this.ctrlDay_5_2);
            this.pnlDayContainer_5.Controls.Add(this.ctrlDay_5_1);
            this.pnlDayContainer_5.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDayContainer_5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlDayContainer_5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlDayContainer_5.Location = new System.Drawing.Point(0, 192);
            this.pnlDayContainer_5.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDayContainer_5.Name = "pnlDayContainer_5";
            this.pnlDayContainer_5.Padding = new System.Windows.Forms.Padding(1);
            this.pnlDayContainer_5.Size = new System.Drawing.Size(395, 48);
            this.pnlDayContainer_5.TabIndex = 143;
            // 
            // ctrlDay_5_7
            // 
            this.ctrlDay_5_7._Day = "1";
            this.ctrlDay_5_7._IsDisplayDay = false;
            this.ctrlDay_5_7._IsDisplayNumber = false;
            this.ctrlDay_5_7._Number = "开标14";
            this.ctrlDay_5_7.BackColor = System.Drawing.Color.White;
            this.ctrlDay_5_7.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_5_7.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_5_7.Location = new System.Drawing.Point(325, 1);
            this.ctrlDay_5_7.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_5_7.Name = "ctrlDay_5_7";
            this.ctrlDay_5_7.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_5_7.TabIndex = 13;
            // 
            // ctrlDay_5_6
            // 
            this.ctrlDay_5_6._Day = "1";
            this.ctrlDay_5_6._IsDisplayDay = false;
            this.ctrlDay_5_6._IsDisplayNumber = false;
            this.ctrlDay_5_6._Number = "开标14";
            this.ctrlDay_5_6.BackColor = System.Drawing.Color.White;
            this.ctrlDay_5_6.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_5_6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_5_6.Location = new System.Drawing.Point(271, 1);
            this.ctrlDay_5_6.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_5_6.Name = "ctrlDay_5_6";
            this.ctrlDay_5_6.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_5_6.TabIndex = 12;
            // 
            // ctrlDay_5_5
            // 
            this.ctrlDay_5_5._Day = "1";
            this.ctrlDay_5_5._IsDisplayDay = false;
            this.ctrlDay_5_5._IsDisplayNumber = false;
            this.ctrlDay_5_5._Number = "开标14";
            this.ctrlDay_5_5.BackColor = System.Drawing.Color.White;
            this.ctrlDay_5_5.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_5_5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_5_5.Location = new System.Drawing.Point(217, 1);
            this.ctrlDay_5_5.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_5_5.Name = "ctrlDay_5_5";
            this.ctrlDay_5_5.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_5_5.TabIndex = 11;
            // 
            // ctrlDay_5_4
            // 
            this.ctrlDay_5_4._Day = "1";
            this.ctrlDay_5_4._IsDisplayDay = false;
            this.ctrlDay_5_4._IsDisplayNumber = false;
            this.ctrlDay_5_4._Number = "开标14";
            this.ctrlDay_5_4.BackColor = System.Drawing.Color.White;
            this.ctrlDay_5_4.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_5_4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_5_4.Location = new System.Drawing.Point(163, 1);
            this.ctrlDay_5_4.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_5_4.Name = "ctrlDay_5_4";
            this.ctrlDay_5_4.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_5_4.TabIndex = 10;
            // 
            // ctrlDay_5_3
            // 
            this.ctrlDay_5_3._Day = "1";
            this.ctrlDay_5_3._IsDisplayDay = false;
            this.ctrlDay_5_3._IsDisplayNumber = false;
            this.ctrlDay_5_3._Number = "开标14";
            this.ctrlDay_5_3.BackColor = System.Drawing.Color.White;
            this.ctrlDay_5_3.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_5_3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_5_3.Location = new System.Drawing.Point(109, 1);
            this.ctrlDay_5_3.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_5_3.Name = "ctrlDay_5_3";
            this.ctrlDay_5_3.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_5_3.TabIndex = 9;
            // 
            // ctrlDay_5_2
            // 
            this.ctrlDay_5_2._Day = "1";
            this.ctrlDay_5_2._IsDisplayDay = false;
            this.ctrlDay_5_2._IsDisplayNumber = false;
            this.ctrlDay_5_2._Number = "开标14";
            this.ctrlDay_5_2.BackColor = System.Drawing.Color.White;
            this.ctrlDay_5_2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_5_2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_5_2.Location = new System.Drawing.Point(55, 1);
            this.ctrlDay_5_2.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_5_2.Name = "ctrlDay_5_2";
            this.ctrlDay_5_2.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_5_2.TabIndex = 8;
            // 
            // ctrlDay_5_1
            // 
            this.ctrlDay_5_1._Day = "1";
            this.ctrlDay_5_1._IsDisplayDay = false;
            this.ctrlDay_5_1._IsDisplayNumber = false;
            this.ctrlDay_5_1._Number = "开标14";
            this.ctrlDay_5_1.BackColor = System.Drawing.Color.White;
            this.ctrlDay_5_1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_5_1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_5_1.Location = new System.Drawing.Point(1, 1);
            this.ctrlDay_5_1.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_5_1.Name = "ctrlDay_5_1";
            this.ctrlDay_5_1.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_5_1.TabIndex = 7;
            // 
            // pnlDayContainer_4
            // 
            this.pnlDayContainer_4.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle9.LineColor = System.Drawing.Color.FromArgb(233, 239, 247);
            tBorderRenderStyle9.LineWidth = 0.5F;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.pnlDayContainer_4.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlDayContainer_4.Controls.Add(this.ctrlDay_4_7);
            this.pnlDayContainer_4.Controls.Add(this.ctrlDay_4_6);
            this.pnlDayContainer_4.Controls.Add(this.ctrlDay_4_5);
            this.pnlDayContainer_4.Controls.Add(this.ctrlDay_4_4);
            this.pnlDayContainer_4.Controls.Add(this.ctrlDay_4_3);
            this.pnlDayContainer_4.Controls.Add(this.ctrlDay_4_2);
            this.pnlDayContainer_4.Controls.Add(this.ctrlDay_4_1);
            this.pnlDayContainer_4.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDayContainer_4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlDayContainer_4.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlDayContainer_4.Location = new System.Drawing.Point(0, 144);
            this.pnlDayContainer_4.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDayContainer_4.Name = "pnlDayContainer_4";
            this.pnlDayContainer_4.Padding = new System.Windows.Forms.Padding(1);
            this.pnlDayContainer_4.Size = new System.Drawing.Size(395, 48);
            this.pnlDayContainer_4.TabIndex = 142;
            // 
            // ctrlDay_4_7
            // 
            this.ctrlDay_4_7._Day = "1";
            this.ctrlDay_4_7._IsDisplayDay = false;
            this.ctrlDay_4_7._IsDisplayNumber = false;
            this.ctrlDay_4_7._Number = "开标14";
            this.ctrlDay_4_7.BackColor = System.Drawing.Color.White;
            this.ctrlDay_4_7.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_4_7.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_4_7.Location = new System.Drawing.Point(325, 1);
            this.ctrlDay_4_7.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_4_7.Name = "ctrlDay_4_7";
            this.ctrlDay_4_7.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_4_7.TabIndex = 13;
            // 
            // ctrlDay_4_6
            // 
            this.ctrlDay_4_6._Day = "1";
            this.ctrlDay_4_6._IsDisplayDay = false;
            this.ctrlDay_4_6._IsDisplayNumber = false;
            this.ctrlDay_4_6._Number = "开标14";
            this.ctrlDay_4_6.BackColor = System.Drawing.Color.White;
            this.ctrlDay_4_6.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_4_6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_4_6.Location = new System.Drawing.Point(271, 1);
            this.ctrlDay_4_6.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_4_6.Name = "ctrlDay_4_6";
            this.ctrlDay_4_6.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_4_6.TabIndex = 12;
            // 
            // ctrlDay_4_5
            // 
            this.ctrlDay_4_5._Day = "1";
            this.ctrlDay_4_5._IsDisplayDay = false;
            this.ctrlDay_4_5._IsDisplayNumber = false;
            this.ctrlDay_4_5._Number = "开标14";
            this.ctrlDay_4_5.BackColor = System.Drawing.Color.White;
            this.ctrlDay_4_5.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_4_5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_4_5.Location = new System.Drawing.Point(217, 1);
            this.ctrlDay_4_5.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_4_5.Name = "ctrlDay_4_5";
            this.ctrlDay_4_5.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_4_5.TabIndex = 11;
            // 
            // ctrlDay_4_4
            // 
            this.ctrlDay_4_4._Day = "1";
            this.ctrlDay_4_4._IsDisplayDay = false;
            this.ctrlDay_4_4._IsDisplayNumber = false;
            this.ctrlDay_4_4._Number = "开标14";
            this.ctrlDay_4_4.BackColor = System.Drawing.Color.White;
            this.ctrlDay_4_4.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_4_4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_4_4.Location = new System.Drawing.Point(163, 1);
            this.ctrlDay_4_4.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_4_4.Name = "ctrlDay_4_4";
            this.ctrlDay_4_4.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_4_4.TabIndex = 10;
            // 
            // ctrlDay_4_3
            // 
            this.ctrlDay_4_3._Day = "1";
            this.ctrlDay_4_3._IsDisplayDay = false;
            this.ctrlDay_4_3._IsDisplayNumber = false;
            this.ctrlDay_4_3._Number = "开标14";
            this.ctrlDay_4_3.BackColor = System.Drawing.Color.White;
            this.ctrlDay_4_3.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_4_3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_4_3.Location = new System.Drawing.Point(109, 1);
            this.ctrlDay_4_3.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_4_3.Name = "ctrlDay_4_3";
            this.ctrlDay_4_3.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_4_3.TabIndex = 9;
            // 
            // ctrlDay_4_2
            // 
            this.ctrlDay_4_2._Day = "1";
            this.ctrlDay_4_2._IsDisplayDay = false;
            this.ctrlDay_4_2._IsDisplayNumber = false;
            this.ctrlDay_4_2._Number = "开标14";
            this.ctrlDay_4_2.BackColor = System.Drawing.Color.White;
            this.ctrlDay_4_2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_4_2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_4_2.Location = new System.Drawing.Point(55, 1);
            this.ctrlDay_4_2.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_4_2.Name = "ctrlDay_4_2";
            this.ctrlDay_4_2.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_4_2.TabIndex = 8;
            // 
            // ctrlDay_4_1
            // 
            this.ctrlDay_4_1._Day = "1";
            this.ctrlDay_4_1._IsDisplayDay = false;
            this.ctrlDay_4_1._IsDisplayNumber = false;
            this.ctrlDay_4_1._Number = "开标14";
            this.ctrlDay_4_1.BackColor = System.Drawing.Color.White;
            this.ctrlDay_4_1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_4_1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_4_1.Location = new System.Drawing.Point(1, 1);
            this.ctrlDay_4_1.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_4_1.Name = "ctrlDay_4_1";
            this.ctrlDay_4_1.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_4_1.TabIndex = 7;
            // 
            // pnlDayContainer_3
            // 
            this.pnlDayContainer_3.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle10.LineColor = System.Drawing.Color.FromArgb(233, 239, 247);
            tBorderRenderStyle10.LineWidth = 0.5F;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.pnlDayContainer_3.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlDayContainer_3.Controls.Add(this.ctrlDay_3_7);
            this.pnlDayContainer_3.Controls.Add(this.ctrlDay_3_6);
            this.pnlDayContainer_3.Controls.Add(this.ctrlDay_3_5);
            this.pnlDayContainer_3.Controls.Add(this.ctrlDay_3_4);
            this.pnlDayContainer_3.Controls.Add(this.ctrlDay_3_3);
            this.pnlDayContainer_3.Controls.Add(this.ctrlDay_3_2);
            this.pnlDayContainer_3.Controls.Add(this.ctrlDay_3_1);
            this.pnlDayContainer_3.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDayContainer_3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlDayContainer_3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlDayContainer_3.Location = new System.Drawing.Point(0, 96);
            this.pnlDayContainer_3.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDayContainer_3.Name = "pnlDayContainer_3";
            this.pnlDayContainer_3.Padding = new System.Windows.Forms.Padding(1);
            this.pnlDayContainer_3.Size = new System.Drawing.Size(395, 48);
            this.pnlDayContainer_3.TabIndex = 141;
            // 
            // ctrlDay_3_7
            // 
            this.ctrlDay_3_7._Day = "1";
            this.ctrlDay_3_7._IsDisplayDay = false;
            this.ctrlDay_3_7._IsDisplayNumber = false;
            this.ctrlDay_3_7._Number = "开标14";
            this.ctrlDay_3_7.BackColor = System.Drawing.Color.White;
            this.ctrlDay_3_7.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_3_7.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_3_7.Location = new System.Drawing.Point(325, 1);
            this.ctrlDay_3_7.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_3_7.Name = "ctrlDay_3_7";
            this.ctrlDay_3_7.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_3_7.TabIndex = 13;
            // 
            // ctrlDay_3_6
            // 
            this.ctrlDay_3_6._Day = "1";
            this.ctrlDay_3_6._IsDisplayDay = false;
            this.ctrlDay_3_6._IsDisplayNumber = false;
            this.ctrlDay_3_6._Number = "开标14";
            this.ctrlDay_3_6.BackColor = System.Drawing.Color.White;
            this.ctrlDay_3_6.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_3_6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_3_6.Location = new System.Drawing.Point(271, 1);
            this.ctrlDay_3_6.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_3_6.Name = "ctrlDay_3_6";
            this.ctrlDay_3_6.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_3_6.TabIndex = 12;
            // 
            // ctrlDay_3_5
            // 
            this.ctrlDay_3_5._Day = "1";
            this.ctrlDay_3_5._IsDisplayDay = false;
            this.ctrlDay_3_5._IsDisplayNumber = false;
            this.ctrlDay_3_5._Number = "开标14";
            this.ctrlDay_3_5.BackColor = System.Drawing.Color.White;
            this.ctrlDay_3_5.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_3_5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_3_5.Location = new System.Drawing.Point(217, 1);
            this.ctrlDay_3_5.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_3_5.Name = "ctrlDay_3_5";
            this.ctrlDay_3_5.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_3_5.TabIndex = 11;
            // 
            // ctrlDay_3_4
            // 
            this.ctrlDay_3_4._Day = "1";
            this.ctrlDay_3_4._IsDisplayDay = false;
            this.ctrlDay_3_4._IsDisplayNumber = false;
            this.ctrlDay_3_4._Number = "开标14";
            this.ctrlDay_3_4.BackColor = System.Drawing.Color.White;
            this.ctrlDay_3_4.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_3_4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_3_4.Location = new System.Drawing.Point(163, 1);
            this.ctrlDay_3_4.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_3_4.Name = "ctrlDay_3_4";
            this.ctrlDay_3_4.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_3_4.TabIndex = 10;
            // 
            // ctrlDay_3_3
            // 
            this.ctrlDay_3_3._Day = "1";
            this.ctrlDay_3_3._IsDisplayDay = false;
            this.ctrlDay_3_3._IsDisplayNumber = false;
            this.ctrlDay_3_3._Number = "开标14";
            this.ctrlDay_3_3.BackColor = System.Drawing.Color.White;
            this.ctrlDay_3_3.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_3_3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_3_3.Location = new System.Drawing.Point(109, 1);
            this.ctrlDay_3_3.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_3_3.Name = "ctrlDay_3_3";
            this.ctrlDay_3_3.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_3_3.TabIndex = 9;
            // 
            // ctrlDay_3_2
            // 
            this.ctrlDay_3_2._Day = "1";
            this.ctrlDay_3_2._IsDisplayDay = false;
            this.ctrlDay_3_2._IsDisplayNumber = false;
            this.ctrlDay_3_2._Number = "开标14";
            this.ctrlDay_3_2.BackColor = System.Drawing.Color.White;
            this.ctrlDay_3_2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_3_2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_3_2.Location = new System.Drawing.Point(55, 1);
            this.ctrlDay_3_2.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_3_2.Name = "ctrlDay_3_2";
            this.ctrlDay_3_2.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_3_2.TabIndex = 8;
            // 
            // ctrlDay_3_1
            // 
            this.ctrlDay_3_1._Day = "1";
            this.ctrlDay_3_1._IsDisplayDay = false;
            this.ctrlDay_3_1._IsDisplayNumber = false;
            this.ctrlDay_3_1._Number = "开标14";
            this.ctrlDay_3_1.BackColor = System.Drawing.Color.White;
            this.ctrlDay_3_1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_3_1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_3_1.Location = new System.Drawing.Point(1, 1);
            this.ctrlDay_3_1.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_3_1.Name = "ctrlDay_3_1";
            this.ctrlDay_3_1.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_3_1.TabIndex = 7;
            // 
            // pnlDayContainer_2
            // 
            this.pnlDayContainer_2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle11.LineColor = System.Drawing.Color.FromArgb(233, 239, 247);
            tBorderRenderStyle11.LineWidth = 0.5F;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.pnlDayContainer_2.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlDayContainer_2.Controls.Add(this.ctrlDay_2_7);
            this.pnlDayContainer_2.Controls.Add(this.ctrlDay_2_6);
            this.pnlDayContainer_2.Controls.Add(this.ctrlDay_2_5);
            this.pnlDayContainer_2.Controls.Add(this.ctrlDay_2_4);
            this.pnlDayContainer_2.Controls.Add(this.ctrlDay_2_3);
            this.pnlDayContainer_2.Controls.Add(this.ctrlDay_2_2);
            this.pnlDayContainer_2.Controls.Add(this.ctrlDay_2_1);
            this.pnlDayContainer_2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDayContainer_2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlDayContainer_2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlDayContainer_2.Location = new System.Drawing.Point(0, 48);
            this.pnlDayContainer_2.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDayContainer_2.Name = "pnlDayContainer_2";
            this.pnlDayContainer_2.Padding = new System.Windows.Forms.Padding(1);
            this.pnlDayContainer_2.Size = new System.Drawing.Size(395, 48);
            this.pnlDayContainer_2.TabIndex = 140;
            // 
            // ctrlDay_2_7
            // 
            this.ctrlDay_2_7._Day = "1";
            this.ctrlDay_2_7._IsDisplayDay = false;
            this.ctrlDay_2_7._IsDisplayNumber = false;
            this.ctrlDay_2_7._Number = "开标14";
            this.ctrlDay_2_7.BackColor = System.Drawing.Color.White;
            this.ctrlDay_2_7.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_2_7.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_2_7.Location = new System.Drawing.Point(325, 1);
            this.ctrlDay_2_7.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_2_7.Name = "ctrlDay_2_7";
            this.ctrlDay_2_7.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_2_7.TabIndex = 13;
            // 
            // ctrlDay_2_6
            // 
            this.ctrlDay_2_6._Day = "1";
            this.ctrlDay_2_6._IsDisplayDay = false;
            this.ctrlDay_2_6._IsDisplayNumber = false;
            this.ctrlDay_2_6._Number = "开标14";
            this.ctrlDay_2_6.BackColor = System.Drawing.Color.White;
            this.ctrlDay_2_6.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_2_6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_2_6.Location = new System.Drawing.Point(271, 1);
            this.ctrlDay_2_6.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_2_6.Name = "ctrlDay_2_6";
            this.ctrlDay_2_6.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_2_6.TabIndex = 12;
            // 
            // ctrlDay_2_5
            // 
            this.ctrlDay_2_5._Day = "1";
            this.ctrlDay_2_5._IsDisplayDay = false;
            this.ctrlDay_2_5._IsDisplayNumber = false;
            this.ctrlDay_2_5._Number = "开标14";
            this.ctrlDay_2_5.BackColor = System.Drawing.Color.White;
            this.ctrlDay_2_5.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_2_5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_2_5.Location = new System.Drawing.Point(217, 1);
            this.ctrlDay_2_5.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_2_5.Name = "ctrlDay_2_5";
            this.ctrlDay_2_5.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_2_5.TabIndex = 11;
            // 
            // ctrlDay_2_4
            // 
            this.ctrlDay_2_4._Day = "1";
            this.ctrlDay_2_4._IsDisplayDay = false;
            this.ctrlDay_2_4._IsDisplayNumber = false;
            this.ctrlDay_2_4._Number = "开标14";
            this.ctrlDay_2_4.BackColor = System.Drawing.Color.White;
            this.ctrlDay_2_4.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_2_4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_2_4.Location = new System.Drawing.Point(163, 1);
            this.ctrlDay_2_4.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_2_4.Name = "ctrlDay_2_4";
            this.ctrlDay_2_4.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_2_4.TabIndex = 10;
            // 
            // ctrlDay_2_3
            // 
            this.ctrlDay_2_3._Day = "1";
            this.ctrlDay_2_3._IsDisplayDay = false;
            this.ctrlDay_2_3._IsDisplayNumber = false;
            this.ctrlDay_2_3._Number = "开标14";
            this.ctrlDay_2_3.BackColor = System.Drawing.Color.White;
            this.ctrlDay_2_3.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_2_3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_2_3.Location = new System.Drawing.Point(109, 1);
            this.ctrlDay_2_3.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_2_3.Name = "ctrlDay_2_3";
            this.ctrlDay_2_3.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_2_3.TabIndex = 9;
            // 
            // ctrlDay_2_2
            // 
            this.ctrlDay_2_2._Day = "1";
            this.ctrlDay_2_2._IsDisplayDay = false;
            this.ctrlDay_2_2._IsDisplayNumber = false;
            this.ctrlDay_2_2._Number = "开标14";
            this.ctrlDay_2_2.BackColor = System.Drawing.Color.White;
            this.ctrlDay_2_2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_2_2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_2_2.Location = new System.Drawing.Point(55, 1);
            this.ctrlDay_2_2.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_2_2.Name = "ctrlDay_2_2";
            this.ctrlDay_2_2.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_2_2.TabIndex = 8;
            // 
            // ctrlDay_2_1
            // 
            this.ctrlDay_2_1._Day = "1";
            this.ctrlDay_2_1._IsDisplayDay = false;
            this.ctrlDay_2_1._IsDisplayNumber = false;
            this.ctrlDay_2_1._Number = "开标14";
            this.ctrlDay_2_1.BackColor = System.Drawing.Color.White;
            this.ctrlDay_2_1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_2_1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_2_1.Location = new System.Drawing.Point(1, 1);
            this.ctrlDay_2_1.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_2_1.Name = "ctrlDay_2_1";
            this.ctrlDay_2_1.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_2_1.TabIndex = 7;
            // 
            // pnlDayContainer_1
            // 
            this.pnlDayContainer_1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle12.LineColor = System.Drawing.Color.FromArgb(233, 239, 247);
            tBorderRenderStyle12.LineWidth = 0.5F;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            tBorderRenderStyle12.ShowTopLine = false;
            this.pnlDayContainer_1.BorderRenderStyle = tBorderRenderStyle12;
            this.pnlDayContainer_1.Controls.Add(this.ctrlDay_1_7);
            this.pnlDayContainer_1.Controls.Add(this.ctrlDay_1_6);
            this.pnlDayContainer_1.Controls.Add(this.ctrlDay_1_5);
            this.pnlDayContainer_1.Controls.Add(this.ctrlDay_1_4);
            this.pnlDayContainer_1.Controls.Add(this.ctrlDay_1_3);
            this.pnlDayContainer_1.Controls.Add(this.ctrlDay_1_2);
            this.pnlDayContainer_1.Controls.Add(this.ctrlDay_1_1);
            this.pnlDayContainer_1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlDayContainer_1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlDayContainer_1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlDayContainer_1.Location = new System.Drawing.Point(0, 0);
            this.pnlDayContainer_1.Margin = new System.Windows.Forms.Padding(0);
            this.pnlDayContainer_1.Name = "pnlDayContainer_1";
            this.pnlDayContainer_1.Padding = new System.Windows.Forms.Padding(1);
            this.pnlDayContainer_1.Size = new System.Drawing.Size(395, 48);
            this.pnlDayContainer_1.TabIndex = 139;
            // 
            // ctrlDay_1_7
            // 
            this.ctrlDay_1_7._Day = "1";
            this.ctrlDay_1_7._IsDisplayDay = false;
            this.ctrlDay_1_7._IsDisplayNumber = false;
            this.ctrlDay_1_7._Number = "开标14";
            this.ctrlDay_1_7.BackColor = System.Drawing.Color.White;
            this.ctrlDay_1_7.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_1_7.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_1_7.Location = new System.Drawing.Point(325, 1);
            this.ctrlDay_1_7.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_1_7.Name = "ctrlDay_1_7";
            this.ctrlDay_1_7.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_1_7.TabIndex = 6;
            // 
            // ctrlDay_1_6
            // 
            this.ctrlDay_1_6._Day = "1";
            this.ctrlDay_1_6._IsDisplayDay = false;
            this.ctrlDay_1_6._IsDisplayNumber = false;
            this.ctrlDay_1_6._Number = "开标14";
            this.ctrlDay_1_6.BackColor = System.Drawing.Color.White;
            this.ctrlDay_1_6.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_1_6.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_1_6.Location = new System.Drawing.Point(271, 1);
            this.ctrlDay_1_6.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_1_6.Name = "ctrlDay_1_6";
            this.ctrlDay_1_6.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_1_6.TabIndex = 5;
            // 
            // ctrlDay_1_5
            // 
            this.ctrlDay_1_5._Day = "1";
            this.ctrlDay_1_5._IsDisplayDay = false;
            this.ctrlDay_1_5._IsDisplayNumber = false;
            this.ctrlDay_1_5._Number = "开标14";
            this.ctrlDay_1_5.BackColor = System.Drawing.Color.White;
            this.ctrlDay_1_5.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_1_5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_1_5.Location = new System.Drawing.Point(217, 1);
            this.ctrlDay_1_5.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_1_5.Name = "ctrlDay_1_5";
            this.ctrlDay_1_5.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_1_5.TabIndex = 4;
            // 
            // ctrlDay_1_4
            // 
            this.ctrlDay_1_4._Day = "1";
            this.ctrlDay_1_4._IsDisplayDay = false;
            this.ctrlDay_1_4._IsDisplayNumber = false;
            this.ctrlDay_1_4._Number = "开标14";
            this.ctrlDay_1_4.BackColor = System.Drawing.Color.White;
            this.ctrlDay_1_4.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_1_4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_1_4.Location = new System.Drawing.Point(163, 1);
            this.ctrlDay_1_4.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_1_4.Name = "ctrlDay_1_4";
            this.ctrlDay_1_4.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_1_4.TabIndex = 3;
            // 
            // ctrlDay_1_3
            // 
            this.ctrlDay_1_3._Day = "1";
            this.ctrlDay_1_3._IsDisplayDay = false;
            this.ctrlDay_1_3._IsDisplayNumber = false;
            this.ctrlDay_1_3._Number = "开标14";
            this.ctrlDay_1_3.BackColor = System.Drawing.Color.White;
            this.ctrlDay_1_3.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_1_3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_1_3.Location = new System.Drawing.Point(109, 1);
            this.ctrlDay_1_3.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_1_3.Name = "ctrlDay_1_3";
            this.ctrlDay_1_3.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_1_3.TabIndex = 2;
            // 
            // ctrlDay_1_2
            // 
            this.ctrlDay_1_2._Day = "1";
            this.ctrlDay_1_2._IsDisplayDay = false;
            this.ctrlDay_1_2._IsDisplayNumber = false;
            this.ctrlDay_1_2._Number = "开标14";
            this.ctrlDay_1_2.BackColor = System.Drawing.Color.White;
            this.ctrlDay_1_2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_1_2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_1_2.Location = new System.Drawing.Point(55, 1);
            this.ctrlDay_1_2.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_1_2.Name = "ctrlDay_1_2";
            this.ctrlDay_1_2.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_1_2.TabIndex = 1;
            // 
            // ctrlDay_1_1
            // 
            this.ctrlDay_1_1._Day = "1";
            this.ctrlDay_1_1._IsDisplayDay = false;
            this.ctrlDay_1_1._IsDisplayNumber = false;
            this.ctrlDay_1_1._Number = "开标14";
            this.ctrlDay_1_1.BackColor = System.Drawing.Color.White;
            this.ctrlDay_1_1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctrlDay_1_1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ctrlDay_1_1.Location = new System.Drawing.Point(1, 1);
            this.ctrlDay_1_1.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlDay_1_1.Name = "ctrlDay_1_1";
            this.ctrlDay_1_1.Size = new System.Drawing.Size(54, 46);
            this.ctrlDay_1_1.TabIndex = 0;
            // 
            // pnlCalendarHeader
            // 
            this.pnlCalendarHeader.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle13.LineColor = System.Drawing.Color.FromArgb(233, 239, 247);
            tBorderRenderStyle13.LineWidth = 0.5F;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.pnlCalendarHeader.BorderRenderStyle = tBorderRenderStyle13;
            this.pnlCalendarHeader.Controls.Add(this.label12);
            this.pnlCalendarHeader.Controls.Add(this.label9);
            this.pnlCalendarHeader.Controls.Add(this.label10);
            this.pnlCalendarHeader.Controls.Add(this.label11);
            this.pnlCalendarHeader.Controls.Add(this.label6);
            this.pnlCalendarHeader.Controls.Add(this.label7);
            this.pnlCalendarHeader.Controls.Add(this.label8);
            this.pnlCalendarHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCalendarHeader.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlCalendarHeader.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlCalendarHeader.Location = new System.Drawing.Point(10, 1);
            this.pnlCalendarHeader.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCalendarHeader.Name = "pnlCalendarHeader";
            this.pnlCalendarHeader.Padding = new System.Windows.Forms.Padding(1);
            this.pnlCalendarHeader.Size = new System.Drawing.Size(395, 32);
            this.pnlCalendarHeader.TabIndex = 138;
            // 
            // label12
            // 
            this.label12.Dock = System.Windows.Forms.DockStyle.Left;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label12.Location = new System.Drawing.Point(325, 1);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(54, 30);
            this.label12.TabIndex = 9;
            this.label12.Text = "日";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.Dock = System.Windows.Forms.DockStyle.Left;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label9.Location = new System.Drawing.Point(271, 1);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(54, 30);
            this.label9.TabIndex = 8;
            this.label9.Text = "六";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.Dock = System.Windows.Forms.DockStyle.Left;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.Location = new System.Drawing.Point(217, 1);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(54, 30);
            this.label10.TabIndex = 7;
            this.label10.Text = "五";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.Dock = System.Windows.Forms.DockStyle.Left;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label11.Location = new System.Drawing.Point(163, 1);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(54, 30);
            this.label11.TabIndex = 6;
            this.label11.Text = "四";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.Dock = System.Windows.Forms.DockStyle.Left;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label6.Location = new System.Drawing.Point(109, 1);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 30);
            this.label6.TabIndex = 5;
            this.label6.Text = "三";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.Dock = System.Windows.Forms.DockStyle.Left;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label7.Location = new System.Drawing.Point(55, 1);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 30);
            this.label7.TabIndex = 4;
            this.label7.Text = "二";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.Dock = System.Windows.Forms.DockStyle.Left;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.Location = new System.Drawing.Point(1, 1);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 30);
            this.label8.TabIndex = 3;
            this.label8.Text = "一";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CtrlCalendar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlCalendar);
            this.Controls.Add(this.panelEx15);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CtrlCalendar";
            this.Size = new System.Drawing.Size(415, 364);
            this.Load += new System.EventHandler(this.CtrlCalendar_Load);
            this.SizeChanged += new System.EventHandler(this.CtrlCalendar_SizeChanged);
            this.panelEx15.ResumeLayout(false);
            this.panelEx15.PerformLayout();
            this.pnlReturn.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx5.ResumeLayout(false);
            this.pnlCalendar.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.pnlDayContainer_6.ResumeLayout(false);
            this.pnlDayContainer_5.ResumeLayout(false);
            this.pnlDayContainer_4.ResumeLayout(false);
            this.pnlDayContainer_3.ResumeLayout(false);
            this.pnlDayContainer_2.ResumeLayout(false);
            this.pnlDayContainer_1.ResumeLayout(false);
            this.pnlCalendarHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Comm.Controls.VCL.PanelEx panelEx15;
        private Comm.Controls.VCL.PanelEx pnlCalendar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblTip;
        private Comm.Controls.VCL.PanelEx pnlCalendarHeader;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.ComboBox cmbMonth;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private System.Windows.Forms.ComboBox cmbYear;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private Comm.Controls.VCL.PanelEx pnlDayContainer_1;
        private CtrlDay ctrlDay_1_7;
        private CtrlDay ctrlDay_1_6;
        private CtrlDay ctrlDay_1_5;
        private CtrlDay ctrlDay_1_4;
        private CtrlDay ctrlDay_1_3;
        private CtrlDay ctrlDay_1_2;
        private CtrlDay ctrlDay_1_1;
        private Comm.Controls.VCL.PanelEx pnlDayContainer_2;
        private Comm.Controls.VCL.PanelEx pnlDayContainer_6;
        private CtrlDay ctrlDay_6_2;
        private CtrlDay ctrlDay_6_1;
        private Comm.Controls.VCL.PanelEx pnlDayContainer_5;
        private CtrlDay ctrlDay_5_7;
        private CtrlDay ctrlDay_5_6;
        private CtrlDay ctrlDay_5_5;
        private CtrlDay ctrlDay_5_4;
        private CtrlDay ctrlDay_5_3;
        private CtrlDay ctrlDay_5_2;
        private CtrlDay ctrlDay_5_1;
        private Comm.Controls.VCL.PanelEx pnlDayContainer_4;
        private CtrlDay ctrlDay_4_7;
        private CtrlDay ctrlDay_4_6;
        private CtrlDay ctrlDay_4_5;
        private CtrlDay ctrlDay_4_4;
        private CtrlDay ctrlDay_4_3;
        private CtrlDay ctrlDay_4_2;
        private CtrlDay ctrlDay_4_1;
        private Comm.Controls.VCL.PanelEx pnlDayContainer_3;
        private CtrlDay ctrlDay_3_7;
        private CtrlDay ctrlDay_3_6;
        private CtrlDay ctrlDay_3_5;
        private CtrlDay ctrlDay_3_4;
        private CtrlDay ctrlDay_3_3;
        private CtrlDay ctrlDay_3_2;
        private CtrlDay ctrlDay_3_1;
        private CtrlDay ctrlDay_2_7;
        private CtrlDay ctrlDay_2_6;
        private CtrlDay ctrlDay_2_5;
        private CtrlDay ctrlDay_2_4;
        private CtrlDay ctrlDay_2_3;
        private CtrlDay ctrlDay_2_2;
        private CtrlDay ctrlDay_2_1;
        private CtrlDay ctrlDay_6_7;
        private CtrlDay ctrlDay_6_6;
        private CtrlDay ctrlDay_6_5;
        private CtrlDay ctrlDay_6_4;
        private CtrlDay ctrlDay_6_3;
        private Comm.Controls.VCL.PanelEx pnlReturn;
        private System.Windows.Forms.Button btnReturn;
    }
}
