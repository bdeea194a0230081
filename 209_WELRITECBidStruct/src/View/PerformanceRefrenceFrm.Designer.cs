namespace WELRITEC.Bid.Struct.View
{
    partial class PerformanceRefrenceFrm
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
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PerformanceRefrenceFrm));
            this.headerFormatStyle1 = new ObjectListViewEx.HeaderFormatStyle();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelInit = new System.Windows.Forms.Panel();
            this.labInfo = new System.Windows.Forms.Label();
            this.panelLoading = new System.Windows.Forms.Panel();
            this.labWait = new System.Windows.Forms.Label();
            this.lblRemainingTime = new System.Windows.Forms.Label();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.loadText = new System.Windows.Forms.Label();
            this.objectListView1 = new ObjectListViewEx.ObjectListView();
            this.none = new ObjectListViewEx.OLVColumn();
            this.IsSelect = new ObjectListViewEx.OLVColumn();
            this.PurchasingUnit = new ObjectListViewEx.OLVColumn();
            this.Partner = new ObjectListViewEx.OLVColumn();
            this.SingningDate = new ObjectListViewEx.OLVColumn();
            this.SingningTotal = new ObjectListViewEx.OLVColumn();
            this.Purchaser = new ObjectListViewEx.OLVColumn();
            this.PurchaserPhone = new ObjectListViewEx.OLVColumn();
            this.QuaProvePanel = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnRef = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.searchPanel = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.endTimeP = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.startTimeP = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.searchBTN = new System.Windows.Forms.Button();
            this.SearchText = new System.Windows.Forms.TextBox();
            this.checkAll = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.confirmlab = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.panelInit.SuspendLayout();
            this.panelLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListView1)).BeginInit();
            this.QuaProvePanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.searchPanel.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // headerFormatStyle1
            // 
            this.headerFormatStyle1.Hot = headerStateStyle1;
            this.headerFormatStyle1.Normal = headerStateStyle2;
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.panelInit);
            this.panel2.Controls.Add(this.panelLoading);
            this.panel2.Controls.Add(this.objectListView1);
            this.panel2.Controls.Add(this.QuaProvePanel);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(856, 499);
            this.panel2.TabIndex = 33;
            // 
            // panelInit
            // 
            this.panelInit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.panelInit.Controls.Add(this.labInfo);
            this.panelInit.Location = new System.Drawing.Point(215, 186);
            this.panelInit.Name = "panelInit";
            this.panelInit.Size = new System.Drawing.Size(460, 137);
            this.panelInit.TabIndex = 99;
            this.panelInit.Visible = false;
            // 
            // labInfo
            // 
            this.labInfo.AutoSize = true;
            this.labInfo.BackColor = System.Drawing.Color.Transparent;
            this.labInfo.Font = new System.Drawing.Font("微软雅黑", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labInfo.ForeColor = System.Drawing.Color.White;
            this.labInfo.Location = new System.Drawing.Point(174, 62);
            this.labInfo.Name = "labInfo";
            this.labInfo.Size = new System.Drawing.Size(105, 20);
            this.labInfo.TabIndex = 32;
            this.labInfo.Text = "正在加载数据....";
            this.labInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelLoading
            // 
            this.panelLoading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.panelLoading.Controls.Add(this.labWait);
            this.panelLoading.Controls.Add(this.lblRemainingTime);
            this.panelLoading.Controls.Add(this.lblSpeed);
            this.panelLoading.Controls.Add(this.progressBar);
            this.panelLoading.Controls.Add(this.loadText);
            this.panelLoading.Location = new System.Drawing.Point(215, 186);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new System.Drawing.Size(460, 137);
            this.panelLoading.TabIndex = 96;
            this.panelLoading.Visible = false;
            // 
            // labWait
            // 
            this.labWait.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labWait.AutoSize = true;
            this.labWait.Font = new System.Drawing.Font("微软雅黑", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labWait.ForeColor = System.Drawing.Color.White;
            this.labWait.Location = new System.Drawing.Point(150, 100);
            this.labWait.Name = "labWait";
            this.labWait.Size = new System.Drawing.Size(130, 20);
            this.labWait.TabIndex = 36;
            this.labWait.Text = "正在获取文件信息...";
            // 
            // lblRemainingTime
            // 
            this.lblRemainingTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRemainingTime.AutoSize = true;
            this.lblRemainingTime.Font = new System.Drawing.Font("微软雅黑", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemainingTime.ForeColor = System.Drawing.Color.White;
            this.lblRemainingTime.Location = new System.Drawing.Point(370, 100);
            this.lblRemainingTime.Name = "lblRemainingTime";
            this.lblRemainingTime.Size = new System.Drawing.Size(65, 20);
            this.lblRemainingTime.TabIndex = 35;
            this.lblRemainingTime.Text = "剩余时间";
            this.lblRemainingTime.Visible = false;
            // 
            // lblSpeed
            // 
            this.lblSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.Font = new System.Drawing.Font("微软雅黑", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSpeed.ForeColor = System.Drawing.Color.White;
            this.lblSpeed.Location = new System.Drawing.Point(298, 100);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(65, 20);
            this.lblSpeed.TabIndex = 34;
            this.lblSpeed.Text = "下载速率";
            this.lblSpeed.Visible = false;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(28, 58);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(407, 16);
            this.progressBar.TabIndex = 33;
            // 
            // loadText
            // 
            this.loadText.AutoSize = true;
            this.loadText.BackColor = System.Drawing.Color.Transparent;
            this.loadText.Font = new System.Drawing.Font("微软雅黑", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.loadText.ForeColor = System.Drawing.Color.White;
            this.loadText.Location = new System.Drawing.Point(25, 16);
            this.loadText.Name = "loadText";
            this.loadText.Size = new System.Drawing.Size(158, 20);
            this.loadText.TabIndex = 32;
            this.loadText.Text = "正在导入清单相关文件...";
            this.loadText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // objectListView1
            // 
            this.objectListView1.AllowSelectNullItem = false;
            this.objectListView1.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.objectListView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.objectListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.none,
            this.IsSelect,
            this.PurchasingUnit,
            this.Partner,
            this.SingningDate,
            this.SingningTotal,
            this.Purchaser,
            this.PurchaserPhone});
            this.objectListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objectListView1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.objectListView1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.objectListView1.FullRowSelect = true;
            this.objectListView1.GridLineStyle.HasBottomLine = false;
            this.objectListView1.GridLineStyle.HasLeftLine = false;
            this.objectListView1.GridLineStyle.HasRightLine = false;
            this.objectListView1.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.objectListView1.HeaderFormatStyle = this.headerFormatStyle1;
            this.objectListView1.HeaderMaximumHeight = 35;
            this.objectListView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.objectListView1.HeaderUsesThemes = false;
            this.objectListView1.HideSelection = false;
            this.objectListView1.HighlightBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(243)))), ((int)(((byte)(251)))));
            this.objectListView1.HighlightForegroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(154)))), ((int)(((byte)(248)))));
            this.objectListView1.Location = new System.Drawing.Point(0, 70);
            this.objectListView1.Name = "objectListView1";
            this.objectListView1.OwnerDraw = true;
            this.objectListView1.RowHeight = 30;
            this.objectListView1.ShowGroups = false;
            this.objectListView1.ShowItemToolTips = true;
            this.objectListView1.Size = new System.Drawing.Size(854, 377);
            this.objectListView1.TabIndex = 95;
            this.objectListView1.UnfocusedHighlightBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.objectListView1.UnfocusedHighlightForegroundColor = System.Drawing.Color.Gray;
            this.objectListView1.UseAlternatingBackColors = true;
            this.objectListView1.UseCompatibleStateImageBehavior = false;
            this.objectListView1.View = System.Windows.Forms.View.Details;
            this.objectListView1.SelectedIndexChanged += new System.EventHandler(this.objectListView1_SelectedIndexChanged);
            // 
            // none
            // 
            this.none.CellPadding = null;
            this.none.CheckBoxes = true;
            this.none.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.none.MaximumWidth = 0;
            this.none.MinimumWidth = 0;
            this.none.Text = "选择";
            this.none.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.none.Width = 0;
            // 
            // IsSelect
            // 
            this.IsSelect.AspectName = "IsSelect";
            this.IsSelect.CellPadding = null;
            this.IsSelect.CheckBoxes = true;
            this.IsSelect.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.IsSelect.MaximumWidth = 64;
            this.IsSelect.MinimumWidth = 64;
            this.IsSelect.Text = "选择";
            this.IsSelect.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.IsSelect.Width = 64;
            // 
            // PurchasingUnit
            // 
            this.PurchasingUnit.AspectName = "PurchasingUnit";
            this.PurchasingUnit.CellPadding = null;
            this.PurchasingUnit.FillsFreeSpace = true;
            this.PurchasingUnit.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PurchasingUnit.Text = "采购单位";
            this.PurchasingUnit.Width = 150;
            // 
            // Partner
            // 
            this.Partner.AspectName = "Partner";
            this.Partner.CellPadding = null;
            this.Partner.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Partner.Text = "供货单位";
            this.Partner.Width = 150;
            // 
            // SingningDate
            // 
            this.SingningDate.AspectName = "SingningDateOfDateTime";
            this.SingningDate.AspectToStringFormat = "yyyy-MM-dd";
            this.SingningDate.CellPadding = null;
            this.SingningDate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SingningDate.Text = "签订日期";
            this.SingningDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SingningDate.Width = 100;
            // 
            // SingningTotal
            // 
            this.SingningTotal.AspectName = "SingningTotal";
            this.SingningTotal.CellPadding = null;
            this.SingningTotal.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SingningTotal.Text = "合同金额(万元)";
            this.SingningTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.SingningTotal.Width = 100;
            // 
            // Purchaser
            // 
            this.Purchaser.AspectName = "Purchaser";
            this.Purchaser.CellPadding = null;
            this.Purchaser.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Purchaser.Text = "买方业务代表";
            this.Purchaser.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Purchaser.Width = 150;
            // 
            // PurchaserPhone
            // 
            this.PurchaserPhone.AspectName = "PurchaserPhone";
            this.PurchaserPhone.CellPadding = null;
            this.PurchaserPhone.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PurchaserPhone.Text = "代表联系电话";
            this.PurchaserPhone.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PurchaserPhone.Width = 150;
            // 
            // QuaProvePanel
            // 
            this.QuaProvePanel.BackColor = System.Drawing.Color.White;
            this.QuaProvePanel.Controls.Add(this.btnCancel);
            this.QuaProvePanel.Controls.Add(this.btnRef);
            this.QuaProvePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.QuaProvePanel.Location = new System.Drawing.Point(0, 447);
            this.QuaProvePanel.Name = "QuaProvePanel";
            this.QuaProvePanel.Size = new System.Drawing.Size(854, 50);
            this.QuaProvePanel.TabIndex = 94;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.DimGray;
            this.btnCancel.Location = new System.Drawing.Point(727, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(92, 32);
            this.btnCancel.TabIndex = 41;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // btnRef
            // 
            this.btnRef.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(157)))), ((int)(((byte)(217)))));
            this.btnRef.FlatAppearance.BorderSize = 0;
            this.btnRef.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRef.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRef.ForeColor = System.Drawing.Color.White;
            this.btnRef.Location = new System.Drawing.Point(629, 10);
            this.btnRef.Name = "btnRef";
            this.btnRef.Size = new System.Drawing.Size(92, 32);
            this.btnRef.TabIndex = 42;
            this.btnRef.Text = "引用";
            this.btnRef.UseVisualStyleBackColor = false;
            this.btnRef.Click += new System.EventHandler(this.add_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.richTextBox1);
            this.panel1.Controls.Add(this.searchPanel);
            this.panel1.Controls.Add(this.checkAll);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(854, 40);
            this.panel1.TabIndex = 93;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Enabled = false;
            this.richTextBox1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.richTextBox1.Location = new System.Drawing.Point(79, 9);
            this.richTextBox1.Multiline = false;
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(224, 27);
            this.richTextBox1.TabIndex = 16;
            this.richTextBox1.Text = "";
            // 
            // searchPanel
            // 
            this.searchPanel.Controls.Add(this.label3);
            this.searchPanel.Controls.Add(this.endTimeP);
            this.searchPanel.Controls.Add(this.label2);
            this.searchPanel.Controls.Add(this.startTimeP);
            this.searchPanel.Controls.Add(this.label1);
            this.searchPanel.Controls.Add(this.searchBTN);
            this.searchPanel.Controls.Add(this.SearchText);
            this.searchPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.searchPanel.Location = new System.Drawing.Point(309, 0);
            this.searchPanel.Name = "searchPanel";
            this.searchPanel.Size = new System.Drawing.Size(545, 40);
            this.searchPanel.TabIndex = 11;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(342, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 17);
            this.label3.TabIndex = 10;
            this.label3.Text = "关键词";
            // 
            // endTimeP
            // 
            this.endTimeP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.endTimeP.CustomFormat = "yyyy-MM-dd";
            this.endTimeP.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.endTimeP.Location = new System.Drawing.Point(233, 9);
            this.endTimeP.Name = "endTimeP";
            this.endTimeP.Size = new System.Drawing.Size(103, 21);
            this.endTimeP.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(171, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 8;
            this.label2.Text = "结束日期";
            // 
            // startTimeP
            // 
            this.startTimeP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.startTimeP.CustomFormat = "yyyy-MM-dd";
            this.startTimeP.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.startTimeP.Location = new System.Drawing.Point(62, 9);
            this.startTimeP.Name = "startTimeP";
            this.startTimeP.Size = new System.Drawing.Size(103, 21);
            this.startTimeP.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 40);
            this.label1.TabIndex = 6;
            this.label1.Text = "开始日期";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // searchBTN
            // 
            this.searchBTN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.searchBTN.BackColor = System.Drawing.SystemColors.ControlLight;
            this.searchBTN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.searchBTN.FlatAppearance.BorderSize = 0;
            this.searchBTN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.searchBTN.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.searchBTN.Location = new System.Drawing.Point(480, 6);
            this.searchBTN.Name = "searchBTN";
            this.searchBTN.Size = new System.Drawing.Size(62, 27);
            this.searchBTN.TabIndex = 5;
            this.searchBTN.Text = "搜索";
            this.searchBTN.UseVisualStyleBackColor = false;
            this.searchBTN.Click += new System.EventHandler(this.searchBTN_Click);
            // 
            // SearchText
            // 
            this.SearchText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchText.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.SearchText.Location = new System.Drawing.Point(392, 9);
            this.SearchText.Name = "SearchText";
            this.SearchText.Size = new System.Drawing.Size(82, 23);
            this.SearchText.TabIndex = 4;
            // 
            // checkAll
            // 
            this.checkAll.AutoSize = true;
            this.checkAll.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkAll.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.checkAll.Location = new System.Drawing.Point(0, 0);
            this.checkAll.Name = "checkAll";
            this.checkAll.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.checkAll.Size = new System.Drawing.Size(76, 40);
            this.checkAll.TabIndex = 1;
            this.checkAll.Text = "全选";
            this.checkAll.UseVisualStyleBackColor = true;
            this.checkAll.Click += new System.EventHandler(this.checkAll_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(157)))), ((int)(((byte)(217)))));
            this.panel3.Controls.Add(this.pictureBox1);
            this.panel3.Controls.Add(this.confirmlab);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(854, 30);
            this.panel3.TabIndex = 92;
            this.panel3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseDown);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = global::WELRITEC.Bid.Struct.Properties.Resources.close_01;
            this.pictureBox1.Location = new System.Drawing.Point(823, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(28, 24);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.cancel_Click);
            // 
            // confirmlab
            // 
            this.confirmlab.AutoSize = true;
            this.confirmlab.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.confirmlab.ForeColor = System.Drawing.Color.White;
            this.confirmlab.Location = new System.Drawing.Point(3, 5);
            this.confirmlab.Name = "confirmlab";
            this.confirmlab.Size = new System.Drawing.Size(93, 20);
            this.confirmlab.TabIndex = 0;
            this.confirmlab.Text = "引用项目业绩";
            // 
            // PerformanceRefrenceFrm
            // 
            this.AcceptButton = this.btnRef;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(856, 499);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PerformanceRefrenceFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "引用项目业绩";
            this.Load += new System.EventHandler(this.PerformanceRefrenceFrm_Load);
            this.panel2.ResumeLayout(false);
            this.panelInit.ResumeLayout(false);
            this.panelInit.PerformLayout();
            this.panelLoading.ResumeLayout(false);
            this.panelLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListView1)).EndInit();
            this.QuaProvePanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.searchPanel.ResumeLayout(false);
            this.searchPanel.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panelLoading;
        private ObjectListViewEx.ObjectListView objectListView1;
        private ObjectListViewEx.OLVColumn none;
        private ObjectListViewEx.OLVColumn IsSelect;
        private ObjectListViewEx.OLVColumn PurchasingUnit;
        private ObjectListViewEx.OLVColumn Partner;
        private ObjectListViewEx.OLVColumn SingningDate;
        private ObjectListViewEx.OLVColumn SingningTotal;
        private ObjectListViewEx.OLVColumn Purchaser;
        private ObjectListViewEx.OLVColumn PurchaserPhone;
        private System.Windows.Forms.Panel QuaProvePanel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker endTimeP;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker startTimeP;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button searchBTN;
        private System.Windows.Forms.TextBox SearchText;
        private System.Windows.Forms.CheckBox checkAll;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label confirmlab;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnRef;
        private System.Windows.Forms.Panel searchPanel;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label labWait;
        private System.Windows.Forms.Label lblRemainingTime;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label loadText;
        private System.Windows.Forms.Panel panelInit;
        private System.Windows.Forms.Label labInfo;
    }
}
