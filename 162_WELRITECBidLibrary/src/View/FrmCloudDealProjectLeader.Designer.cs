namespace WELRITEC.BidLibrary.View
{
    partial class FrmCloudDealProjectLeader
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCloudDealProjectLeader));
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            this.pnlInput = new System.Windows.Forms.Panel();
            this.ckb_IsMain = new System.Windows.Forms.CheckBox();
            this.panelLoading = new System.Windows.Forms.Panel();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.lblLoading = new System.Windows.Forms.Label();
            this.panelFile = new System.Windows.Forms.Panel();
            this.pnl_Common = new System.Windows.Forms.Panel();
            this.pnl_CertificateList = new System.Windows.Forms.Panel();
            this.ucCertificate1 = new WELRITEC.BidLibrary.View.controls.UCCloudCertificate();
            this.label3 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panelPicturebox = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBoxAdd = new System.Windows.Forms.PictureBox();
            this.btnCreate = new System.Windows.Forms.Button();
            this.labInfo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnl_WorkExperience = new System.Windows.Forms.Panel();
            this.pnl_WorkExperienceGrid = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.gridCertificate = new ObjectListViewEx.ObjectListView();
            this.clmSortNo = new ObjectListViewEx.OLVColumn();
            this.clmTime = new ObjectListViewEx.OLVColumn();
            this.clmProjectName = new ObjectListViewEx.OLVColumn();
            this.clmJobTitle = new ObjectListViewEx.OLVColumn();
            this.clmContractInfo = new ObjectListViewEx.OLVColumn();
            this.lbl_Exp = new System.Windows.Forms.Label();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labTitle = new System.Windows.Forms.Label();
            this.headerFormatStyle1 = new ObjectListViewEx.HeaderFormatStyle();
            this.pnlInput.SuspendLayout();
            this.panelLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            this.panelFile.SuspendLayout();
            this.pnl_Common.SuspendLayout();
            this.pnl_CertificateList.SuspendLayout();
            this.flowLayoutPanel.SuspendLayout();
            this.panelPicturebox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAdd)).BeginInit();
            this.pnl_WorkExperience.SuspendLayout();
            this.pnl_WorkExperienceGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCertificate)).BeginInit();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlInput
            // 
            this.pnlInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlInput.Controls.Add(this.ckb_IsMain);
            this.pnlInput.Controls.Add(this.panelLoading);
            this.pnlInput.Controls.Add(this.panelFile);
            this.pnlInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInput.Location = new System.Drawing.Point(0, 30);
            this.pnlInput.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlInput.Name = "pnlInput";
            this.pnlInput.Size = new System.Drawing.Size(660, 599);
            this.pnlInput.TabIndex = 43;
            // 
            // ckb_IsMain
            // 
            this.ckb_IsMain.AutoSize = true;
            this.ckb_IsMain.Location = new System.Drawing.Point(101, 24);
            this.ckb_IsMain.Name = "ckb_IsMain";
            this.ckb_IsMain.Size = new System.Drawing.Size(87, 21);
            this.ckb_IsMain.TabIndex = 106;
            this.ckb_IsMain.Text = "主要负责人";
            this.ckb_IsMain.UseVisualStyleBackColor = true;
            this.ckb_IsMain.CheckedChanged += new System.EventHandler(this.ckb_IsMain_CheckedChanged);
            // 
            // panelLoading
            // 
            this.panelLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelLoading.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.panelLoading.Controls.Add(this.pictureBox10);
            this.panelLoading.Controls.Add(this.lblLoading);
            this.panelLoading.Location = new System.Drawing.Point(545, 44);
            this.panelLoading.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new System.Drawing.Size(395, 108);
            this.panelLoading.TabIndex = 105;
            this.panelLoading.Visible = false;
            // 
            // pictureBox10
            // 
            this.pictureBox10.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox10.Image")));
            this.pictureBox10.Location = new System.Drawing.Point(190, 17);
            this.pictureBox10.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(36, 36);
            this.pictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox10.TabIndex = 25;
            this.pictureBox10.TabStop = false;
            // 
            // lblLoading
            // 
            this.lblLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblLoading.AutoSize = true;
            this.lblLoading.BackColor = System.Drawing.Color.Transparent;
            this.lblLoading.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLoading.ForeColor = System.Drawing.Color.White;
            this.lblLoading.Location = new System.Drawing.Point(47, 61);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(315, 14);
            this.lblLoading.TabIndex = 23;
            this.lblLoading.Text = "文件比较大,压缩需要一定时间，请您耐心等侯...";
            // 
            // panelFile
            // 
            this.panelFile.Controls.Add(this.pnl_Common);
            this.panelFile.Controls.Add(this.pnl_WorkExperience);
            this.panelFile.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFile.Location = new System.Drawing.Point(0, 123);
            this.panelFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelFile.Name = "panelFile";
            this.panelFile.Size = new System.Drawing.Size(658, 474);
            this.panelFile.TabIndex = 89;
            // 
            // pnl_Common
            // 
            this.pnl_Common.Controls.Add(this.pnl_CertificateList);
            this.pnl_Common.Controls.Add(this.label3);
            this.pnl_Common.Controls.Add(this.btnCancel);
            this.pnl_Common.Controls.Add(this.flowLayoutPanel);
            this.pnl_Common.Controls.Add(this.btnCreate);
            this.pnl_Common.Controls.Add(this.labInfo);
            this.pnl_Common.Controls.Add(this.label1);
            this.pnl_Common.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Common.Location = new System.Drawing.Point(0, 164);
            this.pnl_Common.Name = "pnl_Common";
            this.pnl_Common.Size = new System.Drawing.Size(658, 310);
            this.pnl_Common.TabIndex = 117;
            // 
            // pnl_CertificateList
            // 
            this.pnl_CertificateList.Controls.Add(this.ucCertificate1);
            this.pnl_CertificateList.Location = new System.Drawing.Point(101, 6);
            this.pnl_CertificateList.Name = "pnl_CertificateList";
            this.pnl_CertificateList.Size = new System.Drawing.Size(521, 127);
            this.pnl_CertificateList.TabIndex = 109;
            this.pnl_CertificateList.Paint += new System.Windows.Forms.PaintEventHandler(this.pnl_CertificateList_Paint);
            // 
            // ucCertificate1
            // 
            this.ucCertificate1.AttFilePath = null;
            this.ucCertificate1.BackColor = System.Drawing.Color.White;
            this.ucCertificate1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucCertificate1.IsAdd = false;
            this.ucCertificate1.Location = new System.Drawing.Point(1, 1);
            this.ucCertificate1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucCertificate1.Name = "ucCertificate1";
            this.ucCertificate1.Size = new System.Drawing.Size(519, 123);
            this.ucCertificate1.TabIndex = 108;
            this.ucCertificate1.TypePath = null;
            this.ucCertificate1.UploadFileType = null;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.Location = new System.Drawing.Point(41, 145);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 17);
            this.label3.TabIndex = 89;
            this.label3.Text = "相关附件";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnCancel.Location = new System.Drawing.Point(337, 269);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 30);
            this.btnCancel.TabIndex = 114;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.AutoScroll = true;
            this.flowLayoutPanel.Controls.Add(this.panelPicturebox);
            this.flowLayoutPanel.Location = new System.Drawing.Point(101, 142);
            this.flowLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(520, 95);
            this.flowLayoutPanel.TabIndex = 92;
            this.flowLayoutPanel.WrapContents = false;
            this.flowLayoutPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.flowLayoutPanel_Paint);
            // 
            // panelPicturebox
            // 
            this.panelPicturebox.Controls.Add(this.label2);
            this.panelPicturebox.Controls.Add(this.pictureBoxAdd);
            this.panelPicturebox.Location = new System.Drawing.Point(3, 4);
            this.panelPicturebox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelPicturebox.Name = "panelPicturebox";
            this.panelPicturebox.Size = new System.Drawing.Size(135, 60);
            this.panelPicturebox.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label2.Location = new System.Drawing.Point(61, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 19);
            this.label2.TabIndex = 78;
            this.label2.Text = "添加附件";
            // 
            // pictureBoxAdd
            // 
            this.pictureBoxAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxAdd.Image = global::WELRITEC.BidLibrary.Properties.Resources.add1;
            this.pictureBoxAdd.Location = new System.Drawing.Point(8, 8);
            this.pictureBoxAdd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBoxAdd.Name = "pictureBoxAdd";
            this.pictureBoxAdd.Size = new System.Drawing.Size(42, 42);
            this.pictureBoxAdd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxAdd.TabIndex = 0;
            this.pictureBoxAdd.TabStop = false;
            this.pictureBoxAdd.Click += new System.EventHandler(this.pictureBoxAdd_Click);
            // 
            // btnCreate
            // 
            this.btnCreate.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.btnCreate.FlatAppearance.BorderSize = 0;
            this.btnCreate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCreate.ForeColor = System.Drawing.Color.White;
            this.btnCreate.Location = new System.Drawing.Point(229, 269);
            this.btnCreate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(100, 30);
            this.btnCreate.TabIndex = 113;
            this.btnCreate.Text = "提交";
            this.btnCreate.UseVisualStyleBackColor = false;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // labInfo
            // 
            this.labInfo.AutoSize = true;
            this.labInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labInfo.ForeColor = System.Drawing.Color.Red;
            this.labInfo.Location = new System.Drawing.Point(101, 239);
            this.labInfo.Name = "labInfo";
            this.labInfo.Size = new System.Drawing.Size(123, 17);
            this.labInfo.TabIndex = 93;
            this.labInfo.Text = "上传文件不能大于2M";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(41, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 112;
            this.label1.Text = "资质证书";
            // 
            // pnl_WorkExperience
            // 
            this.pnl_WorkExperience.BackColor = System.Drawing.Color.Transparent;
            this.pnl_WorkExperience.Controls.Add(this.pnl_WorkExperienceGrid);
            this.pnl_WorkExperience.Controls.Add(this.lbl_Exp);
            this.pnl_WorkExperience.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_WorkExperience.Location = new System.Drawing.Point(0, 0);
            this.pnl_WorkExperience.Name = "pnl_WorkExperience";
            this.pnl_WorkExperience.Size = new System.Drawing.Size(658, 164);
            this.pnl_WorkExperience.TabIndex = 116;
            this.pnl_WorkExperience.Visible = false;
            // 
            // pnl_WorkExperienceGrid
            // 
            this.pnl_WorkExperienceGrid.Controls.Add(this.btnDelete);
            this.pnl_WorkExperienceGrid.Controls.Add(this.btnAdd);
            this.pnl_WorkExperienceGrid.Controls.Add(this.gridCertificate);
            this.pnl_WorkExperienceGrid.Location = new System.Drawing.Point(101, 4);
            this.pnl_WorkExperienceGrid.Name = "pnl_WorkExperienceGrid";
            this.pnl_WorkExperienceGrid.Size = new System.Drawing.Size(521, 157);
            this.pnl_WorkExperienceGrid.TabIndex = 110;
            this.pnl_WorkExperienceGrid.Paint += new System.Windows.Forms.PaintEventHandler(this.pnl_CertificateList_Paint);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDelete.Image = global::WELRITEC.BidLibrary.Properties.Resources.contentdelete;
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(73, 6);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(56, 23);
            this.btnDelete.TabIndex = 104;
            this.btnDelete.Text = "删除";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAdd.Image = global::WELRITEC.BidLibrary.Properties.Resources.contentadd;
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(3, 6);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(56, 23);
            this.btnAdd.TabIndex = 102;
            this.btnAdd.Text = "添加";
            this.btnAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // gridCertificate
            // 
            this.gridCertificate.AllColumns.Add(this.clmSortNo);
            this.gridCertificate.AllColumns.Add(this.clmTime);
            this.gridCertificate.AllColumns.Add(this.clmProjectName);
            this.gridCertificate.AllColumns.Add(this.clmJobTitle);
            this.gridCertificate.AllColumns.Add(this.clmContractInfo);
            this.gridCertificate.AllowColumnReorder = true;
            this.gridCertificate.AllowSelectNullItem = false;
            this.gridCertificate.AlternateRowBackColor = System.Drawing.SystemColors.Control;
            this.gridCertificate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridCertificate.CellEditActivation = ObjectListViewEx.ObjectListView.CellEditActivateMode.DoubleClick;
            this.gridCertificate.CellEditUseWholeCell = false;
            this.gridCertificate.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmSortNo,
            this.clmTime,
            this.clmProjectName,
            this.clmJobTitle,
            this.clmContractInfo});
            this.gridCertificate.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridCertificate.EmptyListMsgFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.gridCertificate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridCertificate.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.gridCertificate.FullRowSelect = true;
            this.gridCertificate.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.gridCertificate.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.gridCertificate.HideSelection = false;
            this.gridCertificate.Location = new System.Drawing.Point(1, 34);
            this.gridCertificate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridCertificate.Name = "gridCertificate";
            this.gridCertificate.RowHeight = 30;
            this.gridCertificate.SelectedBackColor = System.Drawing.Color.FromArgb(233, 243, 251);
            this.gridCertificate.SelectedForeColor = System.Drawing.Color.FromArgb(93, 154, 248);
            this.gridCertificate.ShowGroups = false;
            this.gridCertificate.ShowItemToolTips = true;
            this.gridCertificate.Size = new System.Drawing.Size(519, 119);
            this.gridCertificate.TabIndex = 101;
            this.gridCertificate.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.gridCertificate.UnfocusedSelectedForeColor = System.Drawing.Color.Gray;
            this.gridCertificate.UseAlternatingBackColors = true;
            this.gridCertificate.UseCompatibleStateImageBehavior = false;
            this.gridCertificate.View = System.Windows.Forms.View.Details;
            this.gridCertificate.CellEditFinishing += new ObjectListViewEx.CellEditEventHandler(this.gridCertificate_CellEditFinishing);
            this.gridCertificate.CellEditStarting += new ObjectListViewEx.CellEditEventHandler(this.gridCertificate_CellEditStarting);
            // 
            // clmSortNo
            // 
            this.clmSortNo.AspectName = "SortNo";
            this.clmSortNo.ForeColor = System.Drawing.Color.Empty;
            this.clmSortNo.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmSortNo.Text = "序号";
            this.clmSortNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // clmTime
            // 
            this.clmTime.AspectName = "Time";
            this.clmTime.ForeColor = System.Drawing.Color.Empty;
            this.clmTime.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmTime.Text = "时间";
            this.clmTime.Width = 90;
            // 
            // clmProjectName
            // 
            this.clmProjectName.AspectName = "ProjectName";
            this.clmProjectName.ForeColor = System.Drawing.Color.Empty;
            this.clmProjectName.Text = "参加的类似项目";
            this.clmProjectName.Width = 147;
            // 
            // clmJobTitle
            // 
            this.clmJobTitle.AspectName = "JobTitle";
            this.clmJobTitle.ForeColor = System.Drawing.Color.Empty;
            this.clmJobTitle.Text = "担任职务";
            this.clmJobTitle.Width = 100;
            // 
            // clmContractInfo
            // 
            this.clmContractInfo.AspectName = "ContractInfo";
            this.clmContractInfo.ForeColor = System.Drawing.Color.Empty;
            this.clmContractInfo.Text = "发包人及联系电话";
            this.clmContractInfo.Width = 120;
            // 
            // lbl_Exp
            // 
            this.lbl_Exp.AutoSize = true;
            this.lbl_Exp.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Exp.Location = new System.Drawing.Point(41, 10);
            this.lbl_Exp.Name = "lbl_Exp";
            this.lbl_Exp.Size = new System.Drawing.Size(56, 17);
            this.lbl_Exp.TabIndex = 115;
            this.lbl_Exp.Text = "工作经历";
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.panelTitle.Controls.Add(this.pictureBox1);
            this.panelTitle.Controls.Add(this.labTitle);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(660, 30);
            this.panelTitle.TabIndex = 42;
            this.panelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseDown);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(624, 2);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(26, 26);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labTitle.ForeColor = System.Drawing.Color.White;
            this.labTitle.Location = new System.Drawing.Point(3, 5);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(107, 20);
            this.labTitle.TabIndex = 0;
            this.labTitle.Text = "添加项目负责人";
            // 
            // headerFormatStyle1
            // 
            this.headerFormatStyle1.Hot = headerStateStyle1;
            headerStateStyle2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.headerFormatStyle1.Normal = headerStateStyle2;
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // FrmCloudDealProjectLeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(660, 629);
            this.Controls.Add(this.pnlInput);
            this.Controls.Add(this.panelTitle);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmCloudDealProjectLeader";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加资质";
            this.Load += new System.EventHandler(this.FrmCloudDealProjectLeader_Load);
            this.pnlInput.ResumeLayout(false);
            this.pnlInput.PerformLayout();
            this.panelLoading.ResumeLayout(false);
            this.panelLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            this.panelFile.ResumeLayout(false);
            this.pnl_Common.ResumeLayout(false);
            this.pnl_Common.PerformLayout();
            this.pnl_CertificateList.ResumeLayout(false);
            this.flowLayoutPanel.ResumeLayout(false);
            this.panelPicturebox.ResumeLayout(false);
            this.panelPicturebox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAdd)).EndInit();
            this.pnl_WorkExperience.ResumeLayout(false);
            this.pnl_WorkExperience.PerformLayout();
            this.pnl_WorkExperienceGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCertificate)).EndInit();
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlInput;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labTitle;
        private System.Windows.Forms.Panel panelFile;
        private System.Windows.Forms.Label labInfo;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private System.Windows.Forms.Panel panelPicturebox;
        private System.Windows.Forms.PictureBox pictureBoxAdd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panelLoading;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.Label lblLoading;
        private WELRITEC.BidLibrary.View.controls.UCCloudCertificate ucCertificate1;
        private System.Windows.Forms.Panel pnl_CertificateList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.Label lbl_Exp;
        private System.Windows.Forms.Panel pnl_WorkExperienceGrid;
        private ObjectListViewEx.ObjectListView gridCertificate;
        private ObjectListViewEx.OLVColumn clmSortNo;
        private ObjectListViewEx.OLVColumn clmTime;
        private ObjectListViewEx.OLVColumn clmProjectName;
        private ObjectListViewEx.OLVColumn clmJobTitle;
        private ObjectListViewEx.OLVColumn clmContractInfo;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
        private System.Windows.Forms.CheckBox ckb_IsMain;
        private System.Windows.Forms.Panel pnl_WorkExperience;
        private System.Windows.Forms.Panel pnl_Common;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;
    }
}
