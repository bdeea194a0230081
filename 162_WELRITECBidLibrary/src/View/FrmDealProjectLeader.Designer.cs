using WELRITEC.BidLibrary.View.controls;

namespace WELRITEC.BidLibrary.View
{
    partial class FrmDealProjectLeader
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDealProjectLeader));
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabCert = new System.Windows.Forms.TabPage();
            this.ucCertificate1 = new WELRITEC.BidLibrary.View.controls.UCCertificate();
            this.tabWork = new System.Windows.Forms.TabPage();
            this.pnl_WorkExperienceGrid = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.gridCertificate = new ObjectListViewEx.ObjectListView();
            this.clmSortNo = new ObjectListViewEx.OLVColumn();
            this.clmTime = new ObjectListViewEx.OLVColumn();
            this.clmProjectName = new ObjectListViewEx.OLVColumn();
            this.clmCapacity = new ObjectListViewEx.OLVColumn();
            this.clmJobTitle = new ObjectListViewEx.OLVColumn();
            this.clmBearWork = new ObjectListViewEx.OLVColumn();
            this.clmContractInfo = new ObjectListViewEx.OLVColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panelPicturebox = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBoxAdd = new System.Windows.Forms.PictureBox();
            this.btnCreate = new System.Windows.Forms.Button();
            this.labFormat = new System.Windows.Forms.Label();
            this.labInfo = new System.Windows.Forms.Label();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labTitle = new System.Windows.Forms.Label();
            this.headerFormatStyle1 = new ObjectListViewEx.HeaderFormatStyle();
            this.pnlInput.SuspendLayout();
            this.panelLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            this.panelFile.SuspendLayout();
            this.pnl_Common.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabCert.SuspendLayout();
            this.tabWork.SuspendLayout();
            this.pnl_WorkExperienceGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCertificate)).BeginInit();
            this.flowLayoutPanel.SuspendLayout();
            this.panelPicturebox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAdd)).BeginInit();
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
            this.pnlInput.Size = new System.Drawing.Size(700, 562);
            this.pnlInput.TabIndex = 43;
            // 
            // ckb_IsMain
            // 
            this.ckb_IsMain.AutoSize = true;
            this.ckb_IsMain.Location = new System.Drawing.Point(101, 24);
            this.ckb_IsMain.Name = "ckb_IsMain";
            this.ckb_IsMain.Size = new System.Drawing.Size(147, 21);
            this.ckb_IsMain.TabIndex = 106;
            this.ckb_IsMain.Text = "项目负责人或项目经理";
            this.ckb_IsMain.UseVisualStyleBackColor = true;
            this.ckb_IsMain.CheckedChanged += new System.EventHandler(this.ckb_IsMain_CheckedChanged);
            // 
            // panelLoading
            // 
            this.panelLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelLoading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.panelLoading.Controls.Add(this.pictureBox10);
            this.panelLoading.Controls.Add(this.lblLoading);
            this.panelLoading.Location = new System.Drawing.Point(565, 26);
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
            this.panelFile.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFile.Location = new System.Drawing.Point(0, 157);
            this.panelFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelFile.Name = "panelFile";
            this.panelFile.Size = new System.Drawing.Size(698, 403);
            this.panelFile.TabIndex = 89;
            // 
            // pnl_Common
            // 
            this.pnl_Common.Controls.Add(this.tabControl1);
            this.pnl_Common.Controls.Add(this.label3);
            this.pnl_Common.Controls.Add(this.btnCancel);
            this.pnl_Common.Controls.Add(this.flowLayoutPanel);
            this.pnl_Common.Controls.Add(this.btnCreate);
            this.pnl_Common.Controls.Add(this.labFormat);
            this.pnl_Common.Controls.Add(this.labInfo);
            this.pnl_Common.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Common.Location = new System.Drawing.Point(0, 0);
            this.pnl_Common.Name = "pnl_Common";
            this.pnl_Common.Size = new System.Drawing.Size(698, 403);
            this.pnl_Common.TabIndex = 117;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabCert);
            this.tabControl1.Controls.Add(this.tabWork);
            this.tabControl1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tabControl1.Location = new System.Drawing.Point(112, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(531, 212);
            this.tabControl1.TabIndex = 115;
            // 
            // tabCert
            // 
            this.tabCert.Controls.Add(this.ucCertificate1);
            this.tabCert.Location = new System.Drawing.Point(4, 26);
            this.tabCert.Name = "tabCert";
            this.tabCert.Padding = new System.Windows.Forms.Padding(3);
            this.tabCert.Size = new System.Drawing.Size(523, 182);
            this.tabCert.TabIndex = 0;
            this.tabCert.Text = "资质证书";
            this.tabCert.UseVisualStyleBackColor = true;
            // 
            // ucCertificate1
            // 
            this.ucCertificate1.AttFilePath = null;
            this.ucCertificate1.BackColor = System.Drawing.Color.White;
            this.ucCertificate1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucCertificate1.IsAdd = false;
            this.ucCertificate1.Location = new System.Drawing.Point(3, 4);
            this.ucCertificate1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucCertificate1.Name = "ucCertificate1";
            this.ucCertificate1.Size = new System.Drawing.Size(517, 168);
            this.ucCertificate1.TabIndex = 108;
            this.ucCertificate1.TypePath = null;
            this.ucCertificate1.UploadFileType = null;
            // 
            // tabWork
            // 
            this.tabWork.Controls.Add(this.pnl_WorkExperienceGrid);
            this.tabWork.Location = new System.Drawing.Point(4, 26);
            this.tabWork.Name = "tabWork";
            this.tabWork.Size = new System.Drawing.Size(523, 182);
            this.tabWork.TabIndex = 1;
            this.tabWork.Text = "工作经历";
            this.tabWork.UseVisualStyleBackColor = true;
            // 
            // pnl_WorkExperienceGrid
            // 
            this.pnl_WorkExperienceGrid.Controls.Add(this.btnDelete);
            this.pnl_WorkExperienceGrid.Controls.Add(this.btnAdd);
            this.pnl_WorkExperienceGrid.Controls.Add(this.gridCertificate);
            this.pnl_WorkExperienceGrid.Location = new System.Drawing.Point(3, 3);
            this.pnl_WorkExperienceGrid.Name = "pnl_WorkExperienceGrid";
            this.pnl_WorkExperienceGrid.Size = new System.Drawing.Size(517, 173);
            this.pnl_WorkExperienceGrid.TabIndex = 110;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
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
            this.btnAdd.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnAdd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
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
            this.gridCertificate.AllColumns.Add(this.clmCapacity);
            this.gridCertificate.AllColumns.Add(this.clmJobTitle);
            this.gridCertificate.AllColumns.Add(this.clmBearWork);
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
            this.clmCapacity,
            this.clmJobTitle,
            this.clmBearWork,
            this.clmContractInfo});
            this.gridCertificate.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridCertificate.EmptyListMsgFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.gridCertificate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridCertificate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.gridCertificate.FullRowSelect = true;
            this.gridCertificate.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.gridCertificate.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.gridCertificate.HideSelection = false;
            this.gridCertificate.Location = new System.Drawing.Point(1, 34);
            this.gridCertificate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridCertificate.Name = "gridCertificate";
            this.gridCertificate.RowHeight = 30;
            this.gridCertificate.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(243)))), ((int)(((byte)(251)))));
            this.gridCertificate.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(154)))), ((int)(((byte)(248)))));
            this.gridCertificate.ShowGroups = false;
            this.gridCertificate.ShowItemToolTips = true;
            this.gridCertificate.Size = new System.Drawing.Size(509, 119);
            this.gridCertificate.TabIndex = 101;
            this.gridCertificate.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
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
            this.clmSortNo.Width = 50;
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
            // clmCapacity
            // 
            this.clmCapacity.AspectName = "Capacity";
            this.clmCapacity.ForeColor = System.Drawing.Color.Empty;
            this.clmCapacity.Text = "容量（MW）";
            this.clmCapacity.Width = 87;
            // 
            // clmJobTitle
            // 
            this.clmJobTitle.AspectName = "JobTitle";
            this.clmJobTitle.ForeColor = System.Drawing.Color.Empty;
            this.clmJobTitle.Text = "担任职务";
            this.clmJobTitle.Width = 100;
            // 
            // clmBearWork
            // 
            this.clmBearWork.AspectName = "BearWork";
            this.clmBearWork.ForeColor = System.Drawing.Color.Empty;
            this.clmBearWork.Text = "承担的工作（简述）";
            this.clmBearWork.Width = 125;
            // 
            // clmContractInfo
            // 
            this.clmContractInfo.AspectName = "ContractInfo";
            this.clmContractInfo.ForeColor = System.Drawing.Color.Empty;
            this.clmContractInfo.Text = "发包人及联系电话";
            this.clmContractInfo.Width = 120;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.Location = new System.Drawing.Point(53, 225);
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
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnCancel.Location = new System.Drawing.Point(337, 349);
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
            this.flowLayoutPanel.Location = new System.Drawing.Point(113, 222);
            this.flowLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Padding = new System.Windows.Forms.Padding(1);
            this.flowLayoutPanel.Size = new System.Drawing.Size(530, 95);
            this.flowLayoutPanel.TabIndex = 92;
            this.flowLayoutPanel.WrapContents = false;
            this.flowLayoutPanel.Scroll += new System.Windows.Forms.ScrollEventHandler(this.flowLayoutPanel_Scroll);
            this.flowLayoutPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.flowLayoutPanel_Paint);
            // 
            // panelPicturebox
            // 
            this.panelPicturebox.Controls.Add(this.label2);
            this.panelPicturebox.Controls.Add(this.pictureBoxAdd);
            this.panelPicturebox.Location = new System.Drawing.Point(4, 5);
            this.panelPicturebox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelPicturebox.Name = "panelPicturebox";
            this.panelPicturebox.Size = new System.Drawing.Size(135, 70);
            this.panelPicturebox.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label2.Location = new System.Drawing.Point(61, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 19);
            this.label2.TabIndex = 78;
            this.label2.Text = "添加附件";
            this.label2.Click += new System.EventHandler(this.pictureBoxAdd_Click);
            // 
            // pictureBoxAdd
            // 
            this.pictureBoxAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxAdd.Image = global::WELRITEC.BidLibrary.Properties.Resources.add1;
            this.pictureBoxAdd.Location = new System.Drawing.Point(8, 13);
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
            this.btnCreate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.btnCreate.FlatAppearance.BorderSize = 0;
            this.btnCreate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCreate.ForeColor = System.Drawing.Color.White;
            this.btnCreate.Location = new System.Drawing.Point(229, 349);
            this.btnCreate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(100, 30);
            this.btnCreate.TabIndex = 113;
            this.btnCreate.Text = "提交";
            this.btnCreate.UseVisualStyleBackColor = false;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // labFormat
            // 
            this.labFormat.AutoSize = true;
            this.labFormat.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labFormat.ForeColor = System.Drawing.Color.Red;
            this.labFormat.Location = new System.Drawing.Point(101, 336);
            this.labFormat.Name = "labFormat";
            this.labFormat.Size = new System.Drawing.Size(68, 17);
            this.labFormat.TabIndex = 116;
            this.labFormat.Text = "支持的格式";
            this.labFormat.Visible = false;
            // 
            // labInfo
            // 
            this.labInfo.AutoSize = true;
            this.labInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labInfo.ForeColor = System.Drawing.Color.Red;
            this.labInfo.Location = new System.Drawing.Point(101, 319);
            this.labInfo.Name = "labInfo";
            this.labInfo.Size = new System.Drawing.Size(123, 17);
            this.labInfo.TabIndex = 93;
            this.labInfo.Text = "上传文件不能大于2M";
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.panelTitle.Controls.Add(this.pictureBox1);
            this.panelTitle.Controls.Add(this.labTitle);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(700, 30);
            this.panelTitle.TabIndex = 42;
            this.panelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseDown);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(664, 2);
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
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.headerFormatStyle1.Normal = headerStateStyle2;
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // FrmDealProjectLeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(700, 592);
            this.Controls.Add(this.pnlInput);
            this.Controls.Add(this.panelTitle);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmDealProjectLeader";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加资质";
            this.Load += new System.EventHandler(this.FrmDealProjectLeader_Load);
            this.pnlInput.ResumeLayout(false);
            this.pnlInput.PerformLayout();
            this.panelLoading.ResumeLayout(false);
            this.panelLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            this.panelFile.ResumeLayout(false);
            this.pnl_Common.ResumeLayout(false);
            this.pnl_Common.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabCert.ResumeLayout(false);
            this.tabWork.ResumeLayout(false);
            this.pnl_WorkExperienceGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCertificate)).EndInit();
            this.flowLayoutPanel.ResumeLayout(false);
            this.panelPicturebox.ResumeLayout(false);
            this.panelPicturebox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAdd)).EndInit();
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        public const int WM_SYSCOMMAND = 0x112;
        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool SendMessage(System.IntPtr hwnd, int wMsg, int wParam, int lParam);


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
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.Panel pnl_WorkExperienceGrid;
        private ObjectListViewEx.ObjectListView gridCertificate;
        private ObjectListViewEx.OLVColumn clmSortNo;
        private ObjectListViewEx.OLVColumn clmTime;
        private ObjectListViewEx.OLVColumn clmProjectName;
        private ObjectListViewEx.OLVColumn clmJobTitle;
        private ObjectListViewEx.OLVColumn clmContractInfo;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
        private System.Windows.Forms.CheckBox ckb_IsMain;
        private System.Windows.Forms.Panel pnl_Common;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabCert;
        private controls.UCCertificate ucCertificate1;
        private System.Windows.Forms.TabPage tabWork;
        private ObjectListViewEx.OLVColumn clmBearWork;
        private ObjectListViewEx.OLVColumn clmCapacity;
        private System.Windows.Forms.Label labFormat;
    }
}
