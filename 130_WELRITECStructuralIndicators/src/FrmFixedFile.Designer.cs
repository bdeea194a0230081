namespace WELRITEC.StructuralIndicators
{
    partial class FrmFixedFile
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
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle12 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle13 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle14 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlModify = new Comm.Controls.VCL.PanelEx();
            this.panelEx14 = new Comm.Controls.VCL.PanelEx();
            this.label16 = new System.Windows.Forms.Label();
            this.txtDDMax = new System.Windows.Forms.TextBox();
            this.panelEx13 = new Comm.Controls.VCL.PanelEx();
            this.label14 = new System.Windows.Forms.Label();
            this.txtDDMin = new System.Windows.Forms.TextBox();
            this.panelEx12 = new Comm.Controls.VCL.PanelEx();
            this.label12 = new System.Windows.Forms.Label();
            this.txtDJMax = new System.Windows.Forms.TextBox();
            this.panelEx11 = new Comm.Controls.VCL.PanelEx();
            this.label9 = new System.Windows.Forms.Label();
            this.txtDJMin = new System.Windows.Forms.TextBox();
            this.cmbDD1 = new System.Windows.Forms.ComboBox();
            this.cmbDD2 = new System.Windows.Forms.ComboBox();
            this.cmbDJ2 = new System.Windows.Forms.ComboBox();
            this.cmbDJ1 = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.panelEx10 = new Comm.Controls.VCL.PanelEx();
            this.label8 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panelEx9 = new Comm.Controls.VCL.PanelEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panelEx7 = new Comm.Controls.VCL.PanelEx();
            this.olvEvaluationPointList = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.hotItemStyle1 = new ObjectListViewEx.HotItemStyle();
            this.panelEx6 = new Comm.Controls.VCL.PanelEx();
            this.lblDelete = new System.Windows.Forms.Label();
            this.lblModify = new System.Windows.Forms.Label();
            this.lblAdd = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.btnSelect = new System.Windows.Forms.Button();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.rtxtContent = new System.Windows.Forms.RichTextBox();
            this.panelEx1.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlModify.SuspendLayout();
            this.panelEx14.SuspendLayout();
            this.panelEx13.SuspendLayout();
            this.panelEx12.SuspendLayout();
            this.panelEx11.SuspendLayout();
            this.panelEx10.SuspendLayout();
            this.panelEx9.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelEx7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvEvaluationPointList)).BeginInit();
            this.panelEx6.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.pnlMain);
            this.panelEx1.Controls.Add(this.panelEx3);
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(1, 30);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(10);
            this.panelEx1.Size = new System.Drawing.Size(743, 441);
            this.panelEx1.TabIndex = 0;
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle2.LineWidth = 1F;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlMain.Controls.Add(this.pnlModify);
            this.pnlMain.Controls.Add(this.panelEx7);
            this.pnlMain.Controls.Add(this.panelEx6);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(10, 136);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(723, 295);
            this.pnlMain.TabIndex = 3;
            // 
            // pnlModify
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlModify.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlModify.Controls.Add(this.panelEx14);
            this.pnlModify.Controls.Add(this.panelEx13);
            this.pnlModify.Controls.Add(this.panelEx12);
            this.pnlModify.Controls.Add(this.panelEx11);
            this.pnlModify.Controls.Add(this.cmbDD1);
            this.pnlModify.Controls.Add(this.cmbDD2);
            this.pnlModify.Controls.Add(this.cmbDJ2);
            this.pnlModify.Controls.Add(this.cmbDJ1);
            this.pnlModify.Controls.Add(this.label15);
            this.pnlModify.Controls.Add(this.panelEx10);
            this.pnlModify.Controls.Add(this.label13);
            this.pnlModify.Controls.Add(this.label11);
            this.pnlModify.Controls.Add(this.label10);
            this.pnlModify.Controls.Add(this.panelEx9);
            this.pnlModify.Controls.Add(this.label7);
            this.pnlModify.Controls.Add(this.label6);
            this.pnlModify.Controls.Add(this.label5);
            this.pnlModify.Location = new System.Drawing.Point(20, 50);
            this.pnlModify.Name = "pnlModify";
            this.pnlModify.Size = new System.Drawing.Size(658, 226);
            this.pnlModify.TabIndex = 93;
            this.pnlModify.Visible = false;
            // 
            // panelEx14
            // 
            this.panelEx14.Anchor = System.Windows.Forms.AnchorStyles.Top;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle4.LineWidth = 1F;
            this.panelEx14.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx14.Controls.Add(this.label16);
            this.panelEx14.Controls.Add(this.txtDDMax);
            this.panelEx14.Location = new System.Drawing.Point(352, 136);
            this.panelEx14.Name = "panelEx14";
            this.panelEx14.Size = new System.Drawing.Size(96, 25);
            this.panelEx14.TabIndex = 7;
            // 
            // label16
            // 
            this.label16.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Red;
            this.label16.Location = new System.Drawing.Point(78, 4);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(13, 17);
            this.label16.TabIndex = 6;
            this.label16.Text = "*";
            // 
            // txtDDMax
            // 
            this.txtDDMax.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtDDMax.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDDMax.Location = new System.Drawing.Point(3, 4);
            this.txtDDMax.Name = "txtDDMax";
            this.txtDDMax.Size = new System.Drawing.Size(69, 16);
            this.txtDDMax.TabIndex = 0;
            this.txtDDMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelEx13
            // 
            this.panelEx13.Anchor = System.Windows.Forms.AnchorStyles.Top;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle5.LineWidth = 1F;
            this.panelEx13.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx13.Controls.Add(this.label14);
            this.panelEx13.Controls.Add(this.txtDDMin);
            this.panelEx13.Location = new System.Drawing.Point(352, 107);
            this.panelEx13.Name = "panelEx13";
            this.panelEx13.Size = new System.Drawing.Size(96, 25);
            this.panelEx13.TabIndex = 7;
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Red;
            this.label14.Location = new System.Drawing.Point(78, 4);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(13, 17);
            this.label14.TabIndex = 6;
            this.label14.Text = "*";
            // 
            // txtDDMin
            // 
            this.txtDDMin.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtDDMin.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDDMin.Location = new System.Drawing.Point(3, 4);
            this.txtDDMin.Name = "txtDDMin";
            this.txtDDMin.Size = new System.Drawing.Size(69, 16);
            this.txtDDMin.TabIndex = 0;
            this.txtDDMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelEx12
            // 
            this.panelEx12.Anchor = System.Windows.Forms.AnchorStyles.Top;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle6.LineWidth = 1F;
            this.panelEx12.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx12.Controls.Add(this.label12);
            this.panelEx12.Controls.Add(this.txtDJMax);
            this.panelEx12.Location = new System.Drawing.Point(352, 73);
            this.panelEx12.Name = "panelEx12";
            this.panelEx12.Size = new System.Drawing.Size(96, 25);
            this.panelEx12.TabIndex = 7;
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(78, 4);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(13, 17);
            this.label12.TabIndex = 6;
            this.label12.Text = "*";
            // 
            // txtDJMax
            // 
            this.txtDJMax.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtDJMax.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDJMax.Location = new System.Drawing.Point(3, 4);
            this.txtDJMax.Name = "txtDJMax";
            this.txtDJMax.Size = new System.Drawing.Size(69, 16);
            this.txtDJMax.TabIndex = 0;
            this.txtDJMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panelEx11
            // 
            this.panelEx11.Anchor = System.Windows.Forms.AnchorStyles.Top;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle7.LineWidth = 1F;
            this.panelEx11.BorderRenderStyle = tBorderRenderStyle7;
            this.panelEx11.Controls.Add(this.label9);
            this.panelEx11.Controls.Add(this.txtDJMin);
            this.panelEx11.Location = new System.Drawing.Point(352, 44);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Size = new System.Drawing.Size(96, 25);
            this.panelEx11.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(78, 4);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(13, 17);
            this.label9.TabIndex = 6;
            this.label9.Text = "*";
            // 
            // txtDJMin
            // 
            this.txtDJMin.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtDJMin.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDJMin.Location = new System.Drawing.Point(3, 4);
            this.txtDJMin.Name = "txtDJMin";
            this.txtDJMin.Size = new System.Drawing.Size(69, 16);
            this.txtDJMin.TabIndex = 0;
            this.txtDJMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cmbDD1
            // 
            this.cmbDD1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbDD1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDD1.FormattingEnabled = true;
            this.cmbDD1.Items.AddRange(new object[] {
            ">",
            "≥"});
            this.cmbDD1.Location = new System.Drawing.Point(266, 107);
            this.cmbDD1.Name = "cmbDD1";
            this.cmbDD1.Size = new System.Drawing.Size(80, 25);
            this.cmbDD1.TabIndex = 6;
            // 
            // cmbDD2
            // 
            this.cmbDD2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbDD2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDD2.FormattingEnabled = true;
            this.cmbDD2.Items.AddRange(new object[] {
            "<",
            "≤"});
            this.cmbDD2.Location = new System.Drawing.Point(266, 136);
            this.cmbDD2.Name = "cmbDD2";
            this.cmbDD2.Size = new System.Drawing.Size(80, 25);
            this.cmbDD2.TabIndex = 6;
            // 
            // cmbDJ2
            // 
            this.cmbDJ2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbDJ2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDJ2.FormattingEnabled = true;
            this.cmbDJ2.Items.AddRange(new object[] {
            "<",
            "≤"});
            this.cmbDJ2.Location = new System.Drawing.Point(266, 73);
            this.cmbDJ2.Name = "cmbDJ2";
            this.cmbDJ2.Size = new System.Drawing.Size(80, 25);
            this.cmbDJ2.TabIndex = 6;
            // 
            // cmbDJ1
            // 
            this.cmbDJ1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbDJ1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDJ1.FormattingEnabled = true;
            this.cmbDJ1.Items.AddRange(new object[] {
            ">",
            "≥"});
            this.cmbDJ1.Location = new System.Drawing.Point(266, 44);
            this.cmbDJ1.Name = "cmbDJ1";
            this.cmbDJ1.Size = new System.Drawing.Size(80, 25);
            this.cmbDJ1.TabIndex = 6;
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(454, 140);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(20, 17);
            this.label15.TabIndex = 4;
            this.label15.Text = "分";
            // 
            // panelEx10
            // 
            this.panelEx10.Anchor = System.Windows.Forms.AnchorStyles.Top;
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle8.LineWidth = 1F;
            this.panelEx10.BorderRenderStyle = tBorderRenderStyle8;
            this.panelEx10.Controls.Add(this.label8);
            this.panelEx10.Controls.Add(this.txtName);
            this.panelEx10.Location = new System.Drawing.Point(266, 11);
            this.panelEx10.Name = "panelEx10";
            this.panelEx10.Size = new System.Drawing.Size(200, 25);
            this.panelEx10.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(182, 4);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(13, 17);
            this.label8.TabIndex = 6;
            this.label8.Text = "*";
            // 
            // txtName
            // 
            this.txtName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtName.Location = new System.Drawing.Point(3, 4);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(173, 16);
            this.txtName.TabIndex = 0;
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(454, 111);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(20, 17);
            this.label13.TabIndex = 4;
            this.label13.Text = "分";
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(454, 77);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(20, 17);
            this.label11.TabIndex = 4;
            this.label11.Text = "分";
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(454, 47);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(20, 17);
            this.label10.TabIndex = 4;
            this.label10.Text = "分";
            // 
            // panelEx9
            // 
            tBorderRenderStyle9.LineColor = System.Drawing.SystemColors.GrayText;
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.panelEx9.BorderRenderStyle = tBorderRenderStyle9;
            this.panelEx9.Controls.Add(this.panel1);
            this.panelEx9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx9.Location = new System.Drawing.Point(0, 181);
            this.panelEx9.Name = "panelEx9";
            this.panelEx9.Size = new System.Drawing.Size(658, 45);
            this.panelEx9.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Location = new System.Drawing.Point(251, 8);
            this.panel1.MaximumSize = new System.Drawing.Size(156, 27);
            this.panel1.MinimumSize = new System.Drawing.Size(156, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(156, 27);
            this.panel1.TabIndex = 6;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(84, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 27);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "返回";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(75, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(9, 27);
            this.panel2.TabIndex = 6;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(0, 114, 187);
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.Location = new System.Drawing.Point(0, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 27);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(177, 125);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(92, 17);
            this.label7.TabIndex = 4;
            this.label7.Text = "定档得分范围：";
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(177, 63);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(92, 17);
            this.label6.TabIndex = 4;
            this.label6.Text = "等级得分范围：";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(201, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 17);
            this.label5.TabIndex = 4;
            this.label5.Text = "等级名称：";
            // 
            // panelEx7
            // 
            tBorderRenderStyle10.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowTopLine = false;
            this.panelEx7.BorderRenderStyle = tBorderRenderStyle10;
            this.panelEx7.Controls.Add(this.olvEvaluationPointList);
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx7.Location = new System.Drawing.Point(0, 29);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.panelEx7.Size = new System.Drawing.Size(723, 266);
            this.panelEx7.TabIndex = 1;
            // 
            // olvEvaluationPointList
            // 
            this.olvEvaluationPointList.AllowSelectNullItem = false;
            this.olvEvaluationPointList.AlternateRowBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.olvEvaluationPointList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvEvaluationPointList.CellEditUseWholeCell = false;
            this.olvEvaluationPointList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvEvaluationPointList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvEvaluationPointList.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvEvaluationPointList.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.olvEvaluationPointList.FullRowSelect = true;
            this.olvEvaluationPointList.GridLineStyle.HasTopLine = false;
            this.olvEvaluationPointList.GridLineStyle.LineColor = System.Drawing.Color.Gainsboro;
            this.olvEvaluationPointList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvEvaluationPointList.HeaderMaximumHeight = 40;
            this.olvEvaluationPointList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvEvaluationPointList.HeaderWordWrap = true;
            this.olvEvaluationPointList.HideSelection = false;
            this.olvEvaluationPointList.HotItemStyle = this.hotItemStyle1;
            this.olvEvaluationPointList.Location = new System.Drawing.Point(1, 0);
            this.olvEvaluationPointList.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.olvEvaluationPointList.MultiSelect = false;
            this.olvEvaluationPointList.Name = "olvEvaluationPointList";
            this.olvEvaluationPointList.RowHeight = 26;
            this.olvEvaluationPointList.SelectColumnsOnRightClick = false;
            this.olvEvaluationPointList.SelectColumnsOnRightClickBehaviour = ObjectListViewEx.ObjectListView.ColumnSelectBehaviour.None;
            this.olvEvaluationPointList.SelectedBackColor = System.Drawing.Color.LightGray;
            this.olvEvaluationPointList.SelectedForeColor = System.Drawing.Color.Black;
            this.olvEvaluationPointList.ShowGroups = false;
            this.olvEvaluationPointList.ShowSortIndicators = false;
            this.olvEvaluationPointList.Size = new System.Drawing.Size(721, 265);
            this.olvEvaluationPointList.TabIndex = 92;
            this.olvEvaluationPointList.TabStop = false;
            this.olvEvaluationPointList.UseAlternatingBackColors = true;
            this.olvEvaluationPointList.UseCompatibleStateImageBehavior = false;
            this.olvEvaluationPointList.UseHotItem = true;
            this.olvEvaluationPointList.View = System.Windows.Forms.View.Details;
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            headerStateStyle1.ForeColor = System.Drawing.Color.Black;
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            headerStateStyle2.ForeColor = System.Drawing.Color.Black;
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // hotItemStyle1
            // 
            this.hotItemStyle1.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.hotItemStyle1.ForeColor = System.Drawing.Color.Black;
            // 
            // panelEx6
            // 
            tBorderRenderStyle11.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle11.LineWidth = 1F;
            this.panelEx6.BorderRenderStyle = tBorderRenderStyle11;
            this.panelEx6.Controls.Add(this.lblDelete);
            this.panelEx6.Controls.Add(this.lblModify);
            this.panelEx6.Controls.Add(this.lblAdd);
            this.panelEx6.Controls.Add(this.label1);
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx6.Location = new System.Drawing.Point(0, 0);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(723, 29);
            this.panelEx6.TabIndex = 0;
            // 
            // lblDelete
            // 
            this.lblDelete.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDelete.AutoSize = true;
            this.lblDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDelete.ForeColor = System.Drawing.Color.FromArgb(0, 124, 204);
            this.lblDelete.Image = WELRITEC.StructuralIndicators.Properties.Resources.delete;
            this.lblDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDelete.Location = new System.Drawing.Point(664, 6);
            this.lblDelete.Name = "lblDelete";
            this.lblDelete.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblDelete.Size = new System.Drawing.Size(52, 17);
            this.lblDelete.TabIndex = 1;
            this.lblDelete.Text = "    删除";
            this.lblDelete.Click += new System.EventHandler(this.lblDelete_Click);
            this.lblDelete.MouseEnter += new System.EventHandler(this.label4_MouseEnter);
            this.lblDelete.MouseLeave += new System.EventHandler(this.label4_MouseLeave);
            // 
            // lblModify
            // 
            this.lblModify.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblModify.AutoSize = true;
            this.lblModify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblModify.ForeColor = System.Drawing.Color.FromArgb(0, 124, 204);
            this.lblModify.Image = WELRITEC.StructuralIndicators.Properties.Resources.sonnode;
            this.lblModify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblModify.Location = new System.Drawing.Point(616, 6);
            this.lblModify.Name = "lblModify";
            this.lblModify.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblModify.Size = new System.Drawing.Size(52, 17);
            this.lblModify.TabIndex = 1;
            this.lblModify.Text = "    修改";
            this.lblModify.Click += new System.EventHandler(this.lblModify_Click);
            this.lblModify.MouseEnter += new System.EventHandler(this.label4_MouseEnter);
            this.lblModify.MouseLeave += new System.EventHandler(this.label4_MouseLeave);
            // 
            // lblAdd
            // 
            this.lblAdd.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAdd.AutoSize = true;
            this.lblAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAdd.ForeColor = System.Drawing.Color.FromArgb(0, 124, 204);
            this.lblAdd.Image = WELRITEC.StructuralIndicators.Properties.Resources.add2;
            this.lblAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAdd.Location = new System.Drawing.Point(567, 6);
            this.lblAdd.Name = "lblAdd";
            this.lblAdd.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAdd.Size = new System.Drawing.Size(52, 17);
            this.lblAdd.TabIndex = 1;
            this.lblAdd.Text = "    新增";
            this.lblAdd.Click += new System.EventHandler(this.lblAdd_Click);
            this.lblAdd.MouseEnter += new System.EventHandler(this.label4_MouseEnter);
            this.lblAdd.MouseLeave += new System.EventHandler(this.label4_MouseLeave);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(13, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "请添加由高到低的等级";
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowBottomLine = false;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            tBorderRenderStyle12.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle12;
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(10, 126);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(723, 10);
            this.panelEx3.TabIndex = 2;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle13.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowBottomLine = false;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle13;
            this.panelEx2.Controls.Add(this.btnSelect);
            this.panelEx2.Controls.Add(this.panelEx5);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(10, 10);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(723, 116);
            this.panelEx2.TabIndex = 1;
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnSelect.BackColor = System.Drawing.Color.FromArgb(0, 114, 187);
            this.btnSelect.FlatAppearance.BorderSize = 0;
            this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelect.ForeColor = System.Drawing.Color.White;
            this.btnSelect.Location = new System.Drawing.Point(647, 88);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(75, 27);
            this.btnSelect.TabIndex = 3;
            this.btnSelect.Text = "选择";
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // panelEx5
            // 
            this.panelEx5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelEx5.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle14.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle14.LineWidth = 1F;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle14;
            this.panelEx5.Controls.Add(this.rtxtContent);
            this.panelEx5.Location = new System.Drawing.Point(0, 0);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx5.Size = new System.Drawing.Size(642, 116);
            this.panelEx5.TabIndex = 2;
            // 
            // rtxtContent
            // 
            this.rtxtContent.BackColor = System.Drawing.Color.White;
            this.rtxtContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxtContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxtContent.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.rtxtContent.Location = new System.Drawing.Point(1, 1);
            this.rtxtContent.Name = "rtxtContent";
            this.rtxtContent.ReadOnly = true;
            this.rtxtContent.Size = new System.Drawing.Size(640, 114);
            this.rtxtContent.TabIndex = 1;
            this.rtxtContent.Text = "请选择评审指标！";
            // 
            // FrmFixedFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(745, 473);
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFixedFile";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "定档规则";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmFixedFile_FormClosing);
            this.panelEx1.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlModify.ResumeLayout(false);
            this.pnlModify.PerformLayout();
            this.panelEx14.ResumeLayout(false);
            this.panelEx14.PerformLayout();
            this.panelEx13.ResumeLayout(false);
            this.panelEx13.PerformLayout();
            this.panelEx12.ResumeLayout(false);
            this.panelEx12.PerformLayout();
            this.panelEx11.ResumeLayout(false);
            this.panelEx11.PerformLayout();
            this.panelEx10.ResumeLayout(false);
            this.panelEx10.PerformLayout();
            this.panelEx9.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panelEx7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvEvaluationPointList)).EndInit();
            this.panelEx6.ResumeLayout(false);
            this.panelEx6.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.RichTextBox rtxtContent;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private System.Windows.Forms.Button btnSelect;
        private Comm.Controls.VCL.PanelEx panelEx6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblDelete;
        private System.Windows.Forms.Label lblModify;
        private System.Windows.Forms.Label lblAdd;
        private Comm.Controls.VCL.PanelEx panelEx7;
        private ObjectListViewEx.ObjectListView olvEvaluationPointList;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        private ObjectListViewEx.HotItemStyle hotItemStyle1;
        private Comm.Controls.VCL.PanelEx pnlModify;
        private Comm.Controls.VCL.PanelEx panelEx9;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private Comm.Controls.VCL.PanelEx panelEx10;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbDD1;
        private System.Windows.Forms.ComboBox cmbDD2;
        private System.Windows.Forms.ComboBox cmbDJ2;
        private System.Windows.Forms.ComboBox cmbDJ1;
        private Comm.Controls.VCL.PanelEx panelEx11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtDJMin;
        private Comm.Controls.VCL.PanelEx panelEx14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox txtDDMax;
        private Comm.Controls.VCL.PanelEx panelEx13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtDDMin;
        private Comm.Controls.VCL.PanelEx panelEx12;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtDJMax;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
    }
}
