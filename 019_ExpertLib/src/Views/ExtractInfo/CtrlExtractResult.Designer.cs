namespace ExpertLib.Views.ExtractInfo
{
    partial class CtrlExtractResult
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
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rdoAllDay = new System.Windows.Forms.RadioButton();
            this.rdoThDay = new System.Windows.Forms.RadioButton();
            this.rdoOneDay = new System.Windows.Forms.RadioButton();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.btnSelect = new System.Windows.Forms.Button();
            this.txtCondition = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelLoading = new System.Windows.Forms.Panel();
            this.lblLoading = new System.Windows.Forms.Label();
            this.objectListViewF = new ObjectListViewEx.ObjectListView();
            this.columnHeader1 = new ObjectListViewEx.OLVColumn();
            this.clmExtractApplyCode = new ObjectListViewEx.OLVColumn();
            this.clmTenderProjectCode = new ObjectListViewEx.OLVColumn();
            this.clmTenderProjectName = new ObjectListViewEx.OLVColumn();
            this.clmNoticeName = new ObjectListViewEx.OLVColumn();
            this.clmEvaluationBidTime = new ObjectListViewEx.OLVColumn();
            this.clmApplyTime = new ObjectListViewEx.OLVColumn();
            this.clmApplyNum = new ObjectListViewEx.OLVColumn();
            this.clmExtractNum = new ObjectListViewEx.OLVColumn();
            this.clmExtractStatues = new ObjectListViewEx.OLVColumn();
            this.clmOperate = new ObjectListViewEx.OLVColumn();
            this.headerFormatStyle1 = new ObjectListViewEx.HeaderFormatStyle();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ctrlPage1 = new CtrlPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labLackExtractNum = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.labSucessExtractNum = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.labWaitExtractNum = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.labApplyNum = new System.Windows.Forms.Label();
            this.labNoticingExtractNum = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewF)).BeginInit();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(240, 248, 245);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panelEx1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1111, 48);
            this.panel1.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.rdoAllDay);
            this.panel4.Controls.Add(this.rdoThDay);
            this.panel4.Controls.Add(this.rdoOneDay);
            this.panel4.Location = new System.Drawing.Point(430, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(215, 41);
            this.panel4.TabIndex = 14;
            // 
            // rdoAllDay
            // 
            this.rdoAllDay.AutoSize = true;
            this.rdoAllDay.Checked = true;
            this.rdoAllDay.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoAllDay.Location = new System.Drawing.Point(143, 11);
            this.rdoAllDay.Name = "rdoAllDay";
            this.rdoAllDay.Size = new System.Drawing.Size(50, 21);
            this.rdoAllDay.TabIndex = 2;
            this.rdoAllDay.TabStop = true;
            this.rdoAllDay.Text = "全部";
            this.rdoAllDay.UseVisualStyleBackColor = true;
            this.rdoAllDay.CheckedChanged += new System.EventHandler(this.rdoAllDay_CheckedChanged);
            // 
            // rdoThDay
            // 
            this.rdoThDay.AutoSize = true;
            this.rdoThDay.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoThDay.Location = new System.Drawing.Point(78, 11);
            this.rdoThDay.Name = "rdoThDay";
            this.rdoThDay.Size = new System.Drawing.Size(62, 21);
            this.rdoThDay.TabIndex = 1;
            this.rdoThDay.Text = "近三天";
            this.rdoThDay.UseVisualStyleBackColor = true;
            this.rdoThDay.CheckedChanged += new System.EventHandler(this.rdoThDay_CheckedChanged);
            // 
            // rdoOneDay
            // 
            this.rdoOneDay.AutoSize = true;
            this.rdoOneDay.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdoOneDay.Location = new System.Drawing.Point(13, 11);
            this.rdoOneDay.Name = "rdoOneDay";
            this.rdoOneDay.Size = new System.Drawing.Size(62, 21);
            this.rdoOneDay.TabIndex = 0;
            this.rdoOneDay.Text = "近一天";
            this.rdoOneDay.UseVisualStyleBackColor = true;
            this.rdoOneDay.CheckedChanged += new System.EventHandler(this.rdoOneDay_CheckedChanged);
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.btnSelect);
            this.panelEx1.Controls.Add(this.txtCondition);
            this.panelEx1.Location = new System.Drawing.Point(20, 11);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(286, 28);
            this.panelEx1.TabIndex = 13;
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.Color.FromArgb(217, 217, 217);
            this.btnSelect.FlatAppearance.BorderSize = 0;
            this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelect.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnSelect.ForeColor = System.Drawing.Color.Black;
            this.btnSelect.Location = new System.Drawing.Point(225, 1);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(59, 26);
            this.btnSelect.TabIndex = 14;
            this.btnSelect.Text = "查询";
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // txtCondition
            // 
            this.txtCondition.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCondition.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCondition.Location = new System.Drawing.Point(4, 4);
            this.txtCondition.Name = "txtCondition";
            this.txtCondition.Size = new System.Drawing.Size(205, 19);
            this.txtCondition.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label1.Location = new System.Drawing.Point(317, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 20);
            this.label1.TabIndex = 9;
            this.label1.Text = "评标开始时间：";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(240, 248, 245);
            this.panel2.Controls.Add(this.panelLoading);
            this.panel2.Controls.Add(this.objectListViewF);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 48);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1111, 528);
            this.panel2.TabIndex = 2;
            // 
            // panelLoading
            // 
            this.panelLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelLoading.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.panelLoading.Controls.Add(this.lblLoading);
            this.panelLoading.Location = new System.Drawing.Point(358, 210);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new System.Drawing.Size(395, 108);
            this.panelLoading.TabIndex = 94;
            this.panelLoading.Visible = false;
            // 
            // lblLoading
            // 
            this.lblLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblLoading.AutoSize = true;
            this.lblLoading.BackColor = System.Drawing.Color.Transparent;
            this.lblLoading.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLoading.ForeColor = System.Drawing.Color.White;
            this.lblLoading.Location = new System.Drawing.Point(107, 47);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(168, 14);
            this.lblLoading.TabIndex = 23;
            this.lblLoading.Text = "正在加载数据，请稍等...";
            // 
            // objectListViewF
            // 
            this.objectListViewF.AllowSelectNullItem = false;
            this.objectListViewF.AlternateRowBackColor = System.Drawing.SystemColors.Control;
            this.objectListViewF.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.objectListViewF.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.clmExtractApplyCode,
            this.clmTenderProjectCode,
            this.clmTenderProjectName,
            this.clmNoticeName,
            this.clmEvaluationBidTime,
            this.clmApplyTime,
            this.clmApplyNum,
            this.clmExtractNum,
            this.clmExtractStatues,
            this.clmOperate});
            this.objectListViewF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objectListViewF.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.objectListViewF.FullRowSelect = true;
            this.objectListViewF.GridLineStyle.HasBottomLine = false;
            this.objectListViewF.GridLineStyle.HasLeftLine = false;
            this.objectListViewF.GridLineStyle.HasRightLine = false;
            this.objectListViewF.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.objectListViewF.HeaderFont = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.objectListViewF.HeaderFormatStyle = this.headerFormatStyle1;
            this.objectListViewF.HeaderMaximumHeight = 35;
            this.objectListViewF.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.objectListViewF.HeaderUsesThemes = false;
            this.objectListViewF.HighlightBackgroundColor = System.Drawing.Color.FromArgb(233, 243, 251);
            this.objectListViewF.HighlightForegroundColor = System.Drawing.Color.FromArgb(93, 154, 248);
            this.objectListViewF.Location = new System.Drawing.Point(0, 38);
            this.objectListViewF.Name = "objectListViewF";
            this.objectListViewF.OwnerDraw = true;
            this.objectListViewF.RowHeight = 30;
            this.objectListViewF.ShowGroups = false;
            this.objectListViewF.ShowItemToolTips = true;
            this.objectListViewF.Size = new System.Drawing.Size(1111, 445);
            this.objectListViewF.TabIndex = 3;
            this.objectListViewF.UseAlternatingBackColors = true;
            this.objectListViewF.UseCompatibleStateImageBehavior = false;
            this.objectListViewF.UseCustomSelectionColors = true;
            this.objectListViewF.View = System.Windows.Forms.View.Details;
            this.objectListViewF.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.objectListViewF_CellClick);
            this.objectListViewF.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.objectListViewF_CellOver);
            // 
            // columnHeader1
            // 
            this.columnHeader1.CellPadding = null;
            this.columnHeader1.MaximumWidth = 0;
            this.columnHeader1.Width = 0;
            // 
            // clmExtractApplyCode
            // 
            this.clmExtractApplyCode.AspectName = "ExtractApplyCode";
            this.clmExtractApplyCode.CellPadding = null;
            this.clmExtractApplyCode.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmExtractApplyCode.MinimumWidth = 100;
            this.clmExtractApplyCode.Text = "抽取申请编号";
            this.clmExtractApplyCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmExtractApplyCode.Width = 103;
            // 
            // clmTenderProjectCode
            // 
            this.clmTenderProjectCode.AspectName = "TenderProjectCode";
            this.clmTenderProjectCode.CellPadding = null;
            this.clmTenderProjectCode.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmTenderProjectCode.MinimumWidth = 100;
            this.clmTenderProjectCode.Text = "招标项目编号";
            this.clmTenderProjectCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmTenderProjectCode.Width = 111;
            // 
            // clmTenderProjectName
            // 
            this.clmTenderProjectName.AspectName = "TenderProjectName";
            this.clmTenderProjectName.CellPadding = null;
            this.clmTenderProjectName.FillsFreeSpace = true;
            this.clmTenderProjectName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmTenderProjectName.Text = "招标项目名称";
            this.clmTenderProjectName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmTenderProjectName.Width = 117;
            // 
            // clmNoticeName
            // 
            this.clmNoticeName.AspectName = "NoticeName";
            this.clmNoticeName.CellPadding = null;
            this.clmNoticeName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmNoticeName.MinimumWidth = 150;
            this.clmNoticeName.Text = "公告名称";
            this.clmNoticeName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmNoticeName.Width = 150;
            // 
            // clmEvaluationBidTime
            // 
            this.clmEvaluationBidTime.AspectName = "EvaluationBidTime";
            this.clmEvaluationBidTime.CellPadding = null;
            this.clmEvaluationBidTime.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmEvaluationBidTime.MinimumWidth = 100;
            this.clmEvaluationBidTime.Text = "评标开始时间";
            this.clmEvaluationBidTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmEvaluationBidTime.Width = 110;
            // 
            // clmApplyTime
            // 
            this.clmApplyTime.AspectName = "ApplyTime";
            this.clmApplyTime.CellPadding = null;
            this.clmApplyTime.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmApplyTime.MinimumWidth = 100;
            this.clmApplyTime.Text = "申请时间";
            this.clmApplyTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmApplyTime.Width = 110;
            // 
            // clmApplyNum
            // 
            this.clmApplyNum.AspectName = "ApplyNum";
            this.clmApplyNum.CellPadding = null;
            this.clmApplyNum.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmApplyNum.MinimumWidth = 50;
            this.clmApplyNum.Text = "申请抽取人数";
            this.clmApplyNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmApplyNum.Width = 100;
            // 
            // clmExtractNum
            // 
            this.clmExtractNum.AspectName = "ExtractNum";
            this.clmExtractNum.CellPadding = null;
            this.clmExtractNum.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmExtractNum.MinimumWidth = 50;
            this.clmExtractNum.Text = "已抽取人数";
            this.clmExtractNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmExtractNum.Width = 100;
            // 
            // clmExtractStatues
            // 
            this.clmExtractStatues.AspectName = "ExtractStatues";
            this.clmExtractStatues.CellPadding = null;
            this.clmExtractStatues.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmExtractStatues.MinimumWidth = 100;
            this.clmExtractStatues.Text = "状态";
            this.clmExtractStatues.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmExtractStatues.Width = 100;
            // 
            // clmOperate
            // 
            this.clmOperate.AspectName = "";
            this.clmOperate.CellPadding = null;
            this.clmOperate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmOperate.MinimumWidth = 120;
            this.clmOperate.Text = "操作";
            this.clmOperate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmOperate.Width = 120;
            // 
            // headerFormatStyle1
            // 
            this.headerFormatStyle1.Hot = headerStateStyle1;
            headerStateStyle2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.headerFormatStyle1.Normal = headerStateStyle2;
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.ctrlPage1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 483);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1111, 45);
            this.panel5.TabIndex = 2;
            // 
            // ctrlPage1
            // 
            this.ctrlPage1.CurrentPageNumber = 0;
            this.ctrlPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlPage1.Location = new System.Drawing.Point(0, 0);
            this.ctrlPage1.Name = "ctrlPage1";
            this.ctrlPage1.PageCount = 0;
            this.ctrlPage1.PageSize = 10;
            this.ctrlPage1.RecordCount = 0;
            this.ctrlPage1.Size = new System.Drawing.Size(1111, 45);
            this.ctrlPage1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.labLackExtractNum);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Controls.Add(this.labSucessExtractNum);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Controls.Add(this.labWaitExtractNum);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.labApplyNum);
            this.panel3.Controls.Add(this.labNoticingExtractNum);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1111, 38);
            this.panel3.TabIndex = 0;
            // 
            // labLackExtractNum
            // 
            this.labLackExtractNum.AutoSize = true;
            this.labLackExtractNum.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labLackExtractNum.ForeColor = System.Drawing.Color.Blue;
            this.labLackExtractNum.Location = new System.Drawing.Point(680, 9);
            this.labLackExtractNum.Name = "labLackExtractNum";
            this.labLackExtractNum.Size = new System.Drawing.Size(17, 20);
            this.labLackExtractNum.TabIndex = 9;
            this.labLackExtractNum.Text = "0";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label11.ForeColor = System.Drawing.Color.Blue;
            this.label11.Location = new System.Drawing.Point(546, 9);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(121, 20);
            this.label11.TabIndex = 8;
            this.label11.Text = "已抽取但数量不够";
            // 
            // labSucessExtractNum
            // 
            this.labSucessExtractNum.AutoSize = true;
            this.labSucessExtractNum.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labSucessExtractNum.ForeColor = System.Drawing.Color.Blue;
            this.labSucessExtractNum.Location = new System.Drawing.Point(502, 9);
            this.labSucessExtractNum.Name = "labSucessExtractNum";
            this.labSucessExtractNum.Size = new System.Drawing.Size(17, 20);
            this.labSucessExtractNum.TabIndex = 7;
            this.labSucessExtractNum.Text = "0";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label9.ForeColor = System.Drawing.Color.Blue;
            this.label9.Location = new System.Drawing.Point(425, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 20);
            this.label9.TabIndex = 6;
            this.label9.Text = "抽取成功";
            // 
            // labWaitExtractNum
            // 
            this.labWaitExtractNum.AutoSize = true;
            this.labWaitExtractNum.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labWaitExtractNum.ForeColor = System.Drawing.Color.Blue;
            this.labWaitExtractNum.Location = new System.Drawing.Point(229, 9);
            this.labWaitExtractNum.Name = "labWaitExtractNum";
            this.labWaitExtractNum.Size = new System.Drawing.Size(17, 20);
            this.labWaitExtractNum.TabIndex = 5;
            this.labWaitExtractNum.Text = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label6.ForeColor = System.Drawing.Color.Blue;
            this.label6.Location = new System.Drawing.Point(164, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 20);
            this.label6.TabIndex = 4;
            this.label6.Text = "待抽取";
            // 
            // labApplyNum
            // 
            this.labApplyNum.AutoSize = true;
            this.labApplyNum.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labApplyNum.ForeColor = System.Drawing.Color.Blue;
            this.labApplyNum.Location = new System.Drawing.Point(103, 10);
            this.labApplyNum.Name = "labApplyNum";
            this.labApplyNum.Size = new System.Drawing.Size(17, 20);
            this.labApplyNum.TabIndex = 3;
            this.labApplyNum.Text = "0";
            // 
            // labNoticingExtractNum
            // 
            this.labNoticingExtractNum.AutoSize = true;
            this.labNoticingExtractNum.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.labNoticingExtractNum.ForeColor = System.Drawing.Color.Blue;
            this.labNoticingExtractNum.Location = new System.Drawing.Point(365, 9);
            this.labNoticingExtractNum.Name = "labNoticingExtractNum";
            this.labNoticingExtractNum.Size = new System.Drawing.Size(17, 20);
            this.labNoticingExtractNum.TabIndex = 2;
            this.labNoticingExtractNum.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label3.ForeColor = System.Drawing.Color.Blue;
            this.label3.Location = new System.Drawing.Point(273, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 20);
            this.label3.TabIndex = 1;
            this.label3.Text = "抽取通知中";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(25, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "抽取申请";
            // 
            // CtrlExtractResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "CtrlExtractResult";
            this.Size = new System.Drawing.Size(1111, 576);
            this.Load += new System.EventHandler(this.CtrlExtractResult_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panelLoading.ResumeLayout(false);
            this.panelLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListViewF)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private ObjectListViewEx.ObjectListView objectListViewF;
        private ObjectListViewEx.OLVColumn columnHeader1;
        private ObjectListViewEx.OLVColumn clmExtractApplyCode;
        private ObjectListViewEx.OLVColumn clmTenderProjectCode;
        private ObjectListViewEx.OLVColumn clmTenderProjectName;
        private ObjectListViewEx.OLVColumn clmNoticeName;
        private ObjectListViewEx.OLVColumn clmEvaluationBidTime;
        private ObjectListViewEx.OLVColumn clmApplyTime;
        private ObjectListViewEx.OLVColumn clmExtractStatues;
        private ObjectListViewEx.OLVColumn clmOperate;
        private System.Windows.Forms.Panel panel5;
        private CtrlPage ctrlPage1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label labLackExtractNum;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label labSucessExtractNum;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label labApplyNum;
        private System.Windows.Forms.Label label2;
        private ObjectListViewEx.OLVColumn clmApplyNum;
        private ObjectListViewEx.OLVColumn clmExtractNum;
        private System.Windows.Forms.Label labWaitExtractNum;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labNoticingExtractNum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCondition;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
        private System.Windows.Forms.Panel panelLoading;
        private System.Windows.Forms.Label lblLoading;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton rdoAllDay;
        private System.Windows.Forms.RadioButton rdoThDay;
        private System.Windows.Forms.RadioButton rdoOneDay;
    }
}
