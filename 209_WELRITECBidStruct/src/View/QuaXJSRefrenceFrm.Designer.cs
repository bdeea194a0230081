namespace WELRITEC.Bid.Struct.View
{
    partial class QuaXJSRefrenceFrm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuaXJSRefrenceFrm));
            this.headerFormatStyle1 = new ObjectListViewEx.HeaderFormatStyle();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelLoading = new System.Windows.Forms.Panel();
            this.panelInit = new System.Windows.Forms.Panel();
            this.labInfo = new System.Windows.Forms.Label();
            this.labWait = new System.Windows.Forms.Label();
            this.lblRemainingTime = new System.Windows.Forms.Label();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.loadText = new System.Windows.Forms.Label();
            this.QuaProvePanel = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnRef = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.searchPanel = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.searchBTN = new System.Windows.Forms.Button();
            this.SearchText = new System.Windows.Forms.TextBox();
            this.checkAll = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.confirmlab = new System.Windows.Forms.Label();
            this.objectListView1 = new ObjectListViewEx.ObjectListView();
            this.none = new ObjectListViewEx.OLVColumn();
            this.IsSelect = new ObjectListViewEx.OLVColumn();
            this.CertificateName = new ObjectListViewEx.OLVColumn();
            this.clmCertificateNumber = new ObjectListViewEx.OLVColumn();
            this.IssueAuthority = new ObjectListViewEx.OLVColumn();
            this.clmCompanyName = new ObjectListViewEx.OLVColumn();
            this.IssueDate = new ObjectListViewEx.OLVColumn();
            this.clmPeriodValidity = new ObjectListViewEx.OLVColumn();
            this.panel2.SuspendLayout();
            this.panelLoading.SuspendLayout();
            this.panelInit.SuspendLayout();
            this.QuaProvePanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.searchPanel.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectListView1)).BeginInit();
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
            this.panel2.Controls.Add(this.panelLoading);
            this.panel2.Controls.Add(this.objectListView1);
            this.panel2.Controls.Add(this.QuaProvePanel);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(851, 498);
            this.panel2.TabIndex = 32;
            // 
            // panelLoading
            // 
            this.panelLoading.BackColor = System.Drawing.Color.FromArgb(69, 69, 69);
            this.panelLoading.Controls.Add(this.panelInit);
            this.panelLoading.Controls.Add(this.labWait);
            this.panelLoading.Controls.Add(this.lblRemainingTime);
            this.panelLoading.Controls.Add(this.lblSpeed);
            this.panelLoading.Controls.Add(this.progressBar);
            this.panelLoading.Controls.Add(this.loadText);
            this.panelLoading.Location = new System.Drawing.Point(170, 183);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new System.Drawing.Size(460, 137);
            this.panelLoading.TabIndex = 97;
            this.panelLoading.Visible = false;
            // 
            // panelInit
            // 
            this.panelInit.BackColor = System.Drawing.Color.FromArgb(69, 69, 69);
            this.panelInit.Controls.Add(this.labInfo);
            this.panelInit.Location = new System.Drawing.Point(0, 0);
            this.panelInit.Name = "panelInit";
            this.panelInit.Size = new System.Drawing.Size(460, 137);
            this.panelInit.TabIndex = 103;
            this.panelInit.Visible = false;
            // 
            // labInfo
            // 
            this.labInfo.AutoSize = true;
            this.labInfo.BackColor = System.Drawing.Color.Transparent;
            this.labInfo.Font = new System.Drawing.Font("Microsoft YaHei", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labInfo.ForeColor = System.Drawing.Color.White;
            this.labInfo.Location = new System.Drawing.Point(174, 62);
            this.labInfo.Name = "labInfo";
            this.labInfo.Size = new System.Drawing.Size(105, 20);
            this.labInfo.TabIndex = 32;
            this.labInfo.Text = "正在加载数据....";
            this.labInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labWait
            // 
            this.labWait.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labWait.AutoSize = true;
            this.labWait.Font = new System.Drawing.Font("Microsoft YaHei", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labWait.ForeColor = System.Drawing.Color.White;
            this.labWait.Location = new System.Drawing.Point(150, 100);
            this.labWait.Name = "labWait";
            this.labWait.Size = new System.Drawing.Size(130, 20);
            this.labWait.TabIndex = 76;
            this.labWait.Text = "正在获取文件信息...";
            // 
            // lblRemainingTime
            // 
            this.lblRemainingTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRemainingTime.AutoSize = true;
            this.lblRemainingTime.Font = new System.Drawing.Font("Microsoft YaHei", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemainingTime.ForeColor = System.Drawing.Color.White;
            this.lblRemainingTime.Location = new System.Drawing.Point(370, 100);
            this.lblRemainingTime.Name = "lblRemainingTime";
            this.lblRemainingTime.Size = new System.Drawing.Size(65, 20);
            this.lblRemainingTime.TabIndex = 75;
            this.lblRemainingTime.Text = "剩余时间";
            this.lblRemainingTime.Visible = false;
            // 
            // lblSpeed
            // 
            this.lblSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.Font = new System.Drawing.Font("Microsoft YaHei", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSpeed.ForeColor = System.Drawing.Color.White;
            this.lblSpeed.Location = new System.Drawing.Point(298, 100);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(65, 20);
            this.lblSpeed.TabIndex = 74;
            this.lblSpeed.Text = "下载速率";
            this.lblSpeed.Visible = false;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(28, 58);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(407, 16);
            this.progressBar.TabIndex = 73;
            // 
            // loadText
            // 
            this.loadText.AutoSize = true;
            this.loadText.BackColor = System.Drawing.Color.Transparent;
            this.loadText.Font = new System.Drawing.Font("Microsoft YaHei", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.loadText.ForeColor = System.Drawing.Color.White;
            this.loadText.Location = new System.Drawing.Point(25, 16);
            this.loadText.Name = "loadText";
            this.loadText.Size = new System.Drawing.Size(158, 20);
            this.loadText.TabIndex = 72;
            this.loadText.Text = "正在导入清单相关文件...";
            this.loadText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // QuaProvePanel
            // 
            this.QuaProvePanel.BackColor = System.Drawing.Color.White;
            this.QuaProvePanel.Controls.Add(this.btnCancel);
            this.QuaProvePanel.Controls.Add(this.btnRef);
            this.QuaProvePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.QuaProvePanel.Location = new System.Drawing.Point(0, 446);
            this.QuaProvePanel.Name = "QuaProvePanel";
            this.QuaProvePanel.Size = new System.Drawing.Size(849, 50);
            this.QuaProvePanel.TabIndex = 95;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.DimGray;
            this.btnCancel.Location = new System.Drawing.Point(728, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(92, 32);
            this.btnCancel.TabIndex = 43;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.cancel_Click);
            // 
            // btnRef
            // 
            this.btnRef.BackColor = System.Drawing.Color.FromArgb(0, 157, 217);
            this.btnRef.FlatAppearance.BorderSize = 0;
            this.btnRef.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRef.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRef.ForeColor = System.Drawing.Color.White;
            this.btnRef.Location = new System.Drawing.Point(630, 9);
            this.btnRef.Name = "btnRef";
            this.btnRef.Size = new System.Drawing.Size(92, 32);
            this.btnRef.TabIndex = 44;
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
            this.panel1.Size = new System.Drawing.Size(849, 40);
            this.panel1.TabIndex = 94;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Enabled = false;
            this.richTextBox1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.richTextBox1.Location = new System.Drawing.Point(76, 10);
            this.richTextBox1.Multiline = false;
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(533, 27);
            this.richTextBox1.TabIndex = 15;
            this.richTextBox1.Text = "";
            // 
            // searchPanel
            // 
            this.searchPanel.Controls.Add(this.label3);
            this.searchPanel.Controls.Add(this.searchBTN);
            this.searchPanel.Controls.Add(this.SearchText);
            this.searchPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.searchPanel.Location = new System.Drawing.Point(615, 0);
            this.searchPanel.Name = "searchPanel";
            this.searchPanel.Size = new System.Drawing.Size(234, 40);
            this.searchPanel.TabIndex = 14;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(3, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 34);
            this.label3.TabIndex = 13;
            this.label3.Text = "关键词";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // searchBTN
            // 
            this.searchBTN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.searchBTN.BackColor = System.Drawing.SystemColors.ControlLight;
            this.searchBTN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.searchBTN.FlatAppearance.BorderSize = 0;
            this.searchBTN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.searchBTN.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.searchBTN.Location = new System.Drawing.Point(161, 7);
            this.searchBTN.Name = "searchBTN";
            this.searchBTN.Size = new System.Drawing.Size(62, 27);
            this.searchBTN.TabIndex = 12;
            this.searchBTN.Text = "搜索";
            this.searchBTN.UseVisualStyleBackColor = false;
            this.searchBTN.Click += new System.EventHandler(this.searchBTN_Click);
            // 
            // SearchText
            // 
            this.SearchText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchText.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.SearchText.Location = new System.Drawing.Point(61, 10);
            this.SearchText.Name = "SearchText";
            this.SearchText.Size = new System.Drawing.Size(93, 23);
            this.SearchText.TabIndex = 11;
            // 
            // checkAll
            // 
            this.checkAll.AutoSize = true;
            this.checkAll.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkAll.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.checkAll.Location = new System.Drawing.Point(0, 0);
            this.checkAll.Name = "checkAll";
            this.checkAll.Padding = new System.Windows.Forms.Padding(25, 0, 0, 0);
            this.checkAll.Size = new System.Drawing.Size(76, 40);
            this.checkAll.TabIndex = 1;
            this.checkAll.Text = "全选";
            this.checkAll.UseVisualStyleBackColor = true;
            this.checkAll.CheckedChanged += new System.EventHandler(this.checkAll_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(0, 157, 217);
            this.panel3.Controls.Add(this.pictureBox1);
            this.panel3.Controls.Add(this.confirmlab);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(849, 30);
            this.panel3.TabIndex = 93;
            this.panel3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseDown);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = WELRITEC.Bid.Struct.Properties.Resources.close_01;
            this.pictureBox1.Location = new System.Drawing.Point(818, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(28, 24);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.cancel_Click);
            // 
            // confirmlab
            // 
            this.confirmlab.AutoSize = true;
            this.confirmlab.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.confirmlab.ForeColor = System.Drawing.Color.White;
            this.confirmlab.Location = new System.Drawing.Point(3, 5);
            this.confirmlab.Name = "confirmlab";
            this.confirmlab.Size = new System.Drawing.Size(79, 20);
            this.confirmlab.TabIndex = 0;
            this.confirmlab.Text = "引用新技术";
            // 
            // objectListView1
            // 
            this.objectListView1.AllowSelectNullItem = false;
            this.objectListView1.AlternateRowBackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.objectListView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.objectListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.none,
            this.IsSelect,
            this.CertificateName,
            this.clmCertificateNumber,
            this.IssueAuthority,
            this.clmCompanyName,
            this.IssueDate,
            this.clmPeriodValidity});
            this.objectListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objectListView1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.objectListView1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.objectListView1.FullRowSelect = true;
            this.objectListView1.GridLineStyle.HasBottomLine = false;
            this.objectListView1.GridLineStyle.HasLeftLine = false;
            this.objectListView1.GridLineStyle.HasRightLine = false;
            this.objectListView1.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.objectListView1.HeaderFormatStyle = this.headerFormatStyle1;
            this.objectListView1.HeaderMaximumHeight = 35;
            this.objectListView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.objectListView1.HeaderUsesThemes = false;
            this.objectListView1.HideSelection = false;
            this.objectListView1.HighlightBackgroundColor = System.Drawing.Color.FromArgb(233, 243, 251);
            this.objectListView1.HighlightForegroundColor = System.Drawing.Color.FromArgb(93, 154, 248);
            this.objectListView1.Location = new System.Drawing.Point(0, 70);
            this.objectListView1.Name = "objectListView1";
            this.objectListView1.OwnerDraw = true;
            this.objectListView1.RowHeight = 30;
            this.objectListView1.ShowGroups = false;
            this.objectListView1.ShowItemToolTips = true;
            this.objectListView1.Size = new System.Drawing.Size(849, 376);
            this.objectListView1.TabIndex = 97;
            this.objectListView1.UnfocusedHighlightBackgroundColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.objectListView1.UnfocusedHighlightForegroundColor = System.Drawing.Color.Gray;
            this.objectListView1.UseAlternatingBackColors = true;
            this.objectListView1.UseCompatibleStateImageBehavior = false;
            this.objectListView1.View = System.Windows.Forms.View.Details;
            this.objectListView1.SelectedIndexChanged += new System.EventHandler(this.objectListView1_SelectedIndexChanged);
            // 
            // none
            // 
            this.none.AspectName = "";
            this.none.CellPadding = null;
            this.none.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.none.MaximumWidth = 0;
            this.none.MinimumWidth = 0;
            this.none.Text = "";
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
            // CertificateName
            // 
            this.CertificateName.AspectName = "CertificateName";
            this.CertificateName.CellPadding = null;
            this.CertificateName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.CertificateName.Text = "证书名称";
            this.CertificateName.Width = 150;
            // 
            // clmCertificateNumber
            // 
            this.clmCertificateNumber.AspectName = "CertificateNumber";
            this.clmCertificateNumber.CellPadding = null;
            this.clmCertificateNumber.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmCertificateNumber.Text = "证书编号";
            this.clmCertificateNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmCertificateNumber.Width = 100;
            // 
            // IssueAuthority
            // 
            this.IssueAuthority.AspectName = "IssueAuthority";
            this.IssueAuthority.CellPadding = null;
            this.IssueAuthority.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.IssueAuthority.Text = "发证机关";
            this.IssueAuthority.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.IssueAuthority.Width = 150;
            // 
            // clmCompanyName
            // 
            this.clmCompanyName.AspectName = "CompanyName";
            this.clmCompanyName.CellPadding = null;
            this.clmCompanyName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmCompanyName.Text = "单位名称";
            this.clmCompanyName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmCompanyName.Width = 180;
            // 
            // IssueDate
            // 
            this.IssueDate.AspectName = "IssueDate";
            this.IssueDate.AspectToStringFormat = "";
            this.IssueDate.CellPadding = null;
            this.IssueDate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.IssueDate.Text = "发证日期";
            this.IssueDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.IssueDate.Width = 100;
            // 
            // clmPeriodValidity
            // 
            this.clmPeriodValidity.AspectName = "PeriodValidity";
            this.clmPeriodValidity.AspectToStringFormat = "";
            this.clmPeriodValidity.CellPadding = null;
            this.clmPeriodValidity.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmPeriodValidity.Text = "有效期";
            this.clmPeriodValidity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmPeriodValidity.Width = 100;
            // 
            // QuaXJSRefrenceFrm
            // 
            this.AcceptButton = this.btnRef;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(851, 498);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "QuaXJSRefrenceFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "引用新技术";
            this.Load += new System.EventHandler(this.QuaXJSRefrenceFrm_Load);
            this.panel2.ResumeLayout(false);
            this.panelLoading.ResumeLayout(false);
            this.panelLoading.PerformLayout();
            this.panelInit.ResumeLayout(false);
            this.panelInit.PerformLayout();
            this.QuaProvePanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.searchPanel.ResumeLayout(false);
            this.searchPanel.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectListView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panelLoading;
        private System.Windows.Forms.Panel QuaProvePanel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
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
        private ObjectListViewEx.ObjectListView objectListView1;
        private ObjectListViewEx.OLVColumn none;
        private ObjectListViewEx.OLVColumn IsSelect;
        private ObjectListViewEx.OLVColumn CertificateName;
        private ObjectListViewEx.OLVColumn clmCertificateNumber;
        private ObjectListViewEx.OLVColumn IssueAuthority;
        private ObjectListViewEx.OLVColumn clmCompanyName;
        private ObjectListViewEx.OLVColumn IssueDate;
        private ObjectListViewEx.OLVColumn clmPeriodValidity;
    }
}
