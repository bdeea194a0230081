namespace WELRITEC.BidQualification.View
{
    partial class ProjectLeaderCard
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectLeaderCard));
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            this.labChapterName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbl_ProjectLeaderCount = new System.Windows.Forms.Label();
            this.pnl_MainSheet = new System.Windows.Forms.Panel();
            this.pnl_MainSheetDetail = new System.Windows.Forms.Panel();
            this.olv_Main = new ObjectListViewEx.ObjectListView();
            this.none = new ObjectListViewEx.OLVColumn();
            this.olvCompanyName = new ObjectListViewEx.OLVColumn();
            this.olvIsLeaderText = new ObjectListViewEx.OLVColumn();
            this.clmLeaderName = new ObjectListViewEx.OLVColumn();
            this.clmIDNumber = new ObjectListViewEx.OLVColumn();
            this.olvJobTitle = new ObjectListViewEx.OLVColumn();
            this.olvProfessionalTitle = new ObjectListViewEx.OLVColumn();
            this.olvGraduateMajor = new ObjectListViewEx.OLVColumn();
            this.olvWorkExperience = new ObjectListViewEx.OLVColumn();
            this.olvCurrentMajorExperience = new ObjectListViewEx.OLVColumn();
            this.olvClmModify = new ObjectListViewEx.OLVColumn();
            this.olcDelete = new ObjectListViewEx.OLVColumn();
            this.pnl_MainSheetTitle = new System.Windows.Forms.Panel();
            this.pnl_ChildSheet = new System.Windows.Forms.Panel();
            this.pnl_ChildSheetMain = new System.Windows.Forms.Panel();
            this.gridWorkExp = new ObjectListViewEx.ObjectListView();
            this.olvColumn1 = new ObjectListViewEx.OLVColumn();
            this.clmTime = new ObjectListViewEx.OLVColumn();
            this.clmProjectName = new ObjectListViewEx.OLVColumn();
            this.clmCapacity = new ObjectListViewEx.OLVColumn();
            this.clmJobTitle = new ObjectListViewEx.OLVColumn();
            this.clmBearWork = new ObjectListViewEx.OLVColumn();
            this.clmContractInfo = new ObjectListViewEx.OLVColumn();
            this.fpnl_Attachment = new System.Windows.Forms.FlowLayoutPanel();
            this.gridCertificate = new ObjectListViewEx.ObjectListView();
            this.clmSortNo = new ObjectListViewEx.OLVColumn();
            this.clmCertificateNo = new ObjectListViewEx.OLVColumn();
            this.clmCertificate = new ObjectListViewEx.OLVColumn();
            this.clmCertificateLevel = new ObjectListViewEx.OLVColumn();
            this.clmView = new ObjectListViewEx.OLVColumn();
            this.pnl_ChildSheetTitle = new System.Windows.Forms.Panel();
            this.lbl_ChildSheetTitle = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbl_Certificate = new System.Windows.Forms.Label();
            this.lbl_ProjectCertificate = new System.Windows.Forms.Label();
            this.lbl_WorxExp = new System.Windows.Forms.Label();
            this.lbl_ProfitLossUnderLine = new System.Windows.Forms.Label();
            this.lbl_MainSheetUnderLine = new System.Windows.Forms.Label();
            this.lbl_BalanceUnderLine = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pnl_Main = new System.Windows.Forms.Panel();
            this.headerFormatStyle1 = new ObjectListViewEx.HeaderFormatStyle();
            this.pnl_MainSheet.SuspendLayout();
            this.pnl_MainSheetDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olv_Main)).BeginInit();
            this.pnl_MainSheetTitle.SuspendLayout();
            this.pnl_ChildSheet.SuspendLayout();
            this.pnl_ChildSheetMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridWorkExp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCertificate)).BeginInit();
            this.pnl_ChildSheetTitle.SuspendLayout();
            this.pnl_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // labChapterName
            // 
            this.labChapterName.AutoSize = true;
            this.labChapterName.Dock = System.Windows.Forms.DockStyle.Left;
            this.labChapterName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labChapterName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labChapterName.Location = new System.Drawing.Point(0, 0);
            this.labChapterName.Name = "labChapterName";
            this.labChapterName.Padding = new System.Windows.Forms.Padding(0, 15, 20, 0);
            this.labChapterName.Size = new System.Drawing.Size(119, 34);
            this.labChapterName.TabIndex = 91;
            this.labChapterName.Text = "项目主要人员";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label2.Location = new System.Drawing.Point(119, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.label2.Size = new System.Drawing.Size(39, 35);
            this.label2.TabIndex = 92;
            this.label2.Text = "共有";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Left;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label3.Location = new System.Drawing.Point(176, 0);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.label3.Size = new System.Drawing.Size(54, 35);
            this.label3.TabIndex = 93;
            this.label3.Text = "条信息";
            // 
            // lbl_ProjectLeaderCount
            // 
            this.lbl_ProjectLeaderCount.AutoSize = true;
            this.lbl_ProjectLeaderCount.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbl_ProjectLeaderCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_ProjectLeaderCount.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.lbl_ProjectLeaderCount.Location = new System.Drawing.Point(158, 0);
            this.lbl_ProjectLeaderCount.Name = "lbl_ProjectLeaderCount";
            this.lbl_ProjectLeaderCount.Padding = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.lbl_ProjectLeaderCount.Size = new System.Drawing.Size(18, 34);
            this.lbl_ProjectLeaderCount.TabIndex = 94;
            this.lbl_ProjectLeaderCount.Text = "3";
            // 
            // pnl_MainSheet
            // 
            this.pnl_MainSheet.Controls.Add(this.pnl_MainSheetDetail);
            this.pnl_MainSheet.Controls.Add(this.pnl_MainSheetTitle);
            this.pnl_MainSheet.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_MainSheet.Location = new System.Drawing.Point(0, 0);
            this.pnl_MainSheet.Name = "pnl_MainSheet";
            this.pnl_MainSheet.Size = new System.Drawing.Size(850, 200);
            this.pnl_MainSheet.TabIndex = 95;
            // 
            // pnl_MainSheetDetail
            // 
            this.pnl_MainSheetDetail.Controls.Add(this.olv_Main);
            this.pnl_MainSheetDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_MainSheetDetail.Location = new System.Drawing.Point(0, 41);
            this.pnl_MainSheetDetail.Name = "pnl_MainSheetDetail";
            this.pnl_MainSheetDetail.Padding = new System.Windows.Forms.Padding(1);
            this.pnl_MainSheetDetail.Size = new System.Drawing.Size(850, 159);
            this.pnl_MainSheetDetail.TabIndex = 98;
            // 
            // olv_Main
            // 
            this.olv_Main.AllColumns.Add(this.none);
            this.olv_Main.AllColumns.Add(this.olvCompanyName);
            this.olv_Main.AllColumns.Add(this.olvIsLeaderText);
            this.olv_Main.AllColumns.Add(this.clmLeaderName);
            this.olv_Main.AllColumns.Add(this.clmIDNumber);
            this.olv_Main.AllColumns.Add(this.olvJobTitle);
            this.olv_Main.AllColumns.Add(this.olvProfessionalTitle);
            this.olv_Main.AllColumns.Add(this.olvGraduateMajor);
            this.olv_Main.AllColumns.Add(this.olvWorkExperience);
            this.olv_Main.AllColumns.Add(this.olvCurrentMajorExperience);
            this.olv_Main.AllColumns.Add(this.olvClmModify);
            this.olv_Main.AllColumns.Add(this.olcDelete);
            this.olv_Main.AllowSelectNullItem = false;
            this.olv_Main.AlternateRowBackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.olv_Main.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olv_Main.CellEditUseWholeCell = false;
            this.olv_Main.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.none,
            this.olvCompanyName,
            this.olvIsLeaderText,
            this.clmLeaderName,
            this.clmIDNumber,
            this.olvJobTitle,
            this.olvProfessionalTitle,
            this.olvGraduateMajor,
            this.olvWorkExperience,
            this.olvCurrentMajorExperience,
            this.olvClmModify,
            this.olcDelete});
            this.olv_Main.Cursor = System.Windows.Forms.Cursors.Default;
            this.olv_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olv_Main.EmptyListMsg = "请添加同类业绩";
            this.olv_Main.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olv_Main.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olv_Main.FullRowSelect = true;
            this.olv_Main.GridLineStyle.HasBottomLine = false;
            this.olv_Main.GridLineStyle.HasLeftLine = false;
            this.olv_Main.GridLineStyle.HasRightLine = false;
            this.olv_Main.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.olv_Main.HeaderMaximumHeight = 35;
            this.olv_Main.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olv_Main.HideSelection = false;
            this.olv_Main.Location = new System.Drawing.Point(1, 1);
            this.olv_Main.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.olv_Main.Name = "olv_Main";
            this.olv_Main.RowHeight = 35;
            this.olv_Main.SelectedBackColor = System.Drawing.Color.FromArgb(238, 242, 243);
            this.olv_Main.SelectedForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olv_Main.ShowGroups = false;
            this.olv_Main.ShowItemToolTips = true;
            this.olv_Main.Size = new System.Drawing.Size(848, 157);
            this.olv_Main.TabIndex = 97;
            this.olv_Main.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(238, 242, 243);
            this.olv_Main.UnfocusedSelectedForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olv_Main.UseAlternatingBackColors = true;
            this.olv_Main.UseCompatibleStateImageBehavior = false;
            this.olv_Main.View = System.Windows.Forms.View.Details;
            this.olv_Main.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olv_Main_CellClick);
            this.olv_Main.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olv_Main_CellOver);
            this.olv_Main.SelectedIndexChanged += new System.EventHandler(this.olv_Main_SelectedIndexChanged);
            // 
            // none
            // 
            this.none.ForeColor = System.Drawing.Color.Empty;
            this.none.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.none.MaximumWidth = 0;
            this.none.MinimumWidth = 0;
            this.none.Text = "选择";
            this.none.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.none.Width = 0;
            // 
            // olvCompanyName
            // 
            this.olvCompanyName.AspectName = "CompanyName";
            this.olvCompanyName.ForeColor = System.Drawing.Color.Empty;
            this.olvCompanyName.Text = "公司名称";
            this.olvCompanyName.Width = 256;
            // 
            // olvIsLeaderText
            // 
            this.olvIsLeaderText.AspectName = "IsLeaderText";
            this.olvIsLeaderText.ForeColor = System.Drawing.Color.Empty;
            this.olvIsLeaderText.Text = "主要负责人";
            this.olvIsLeaderText.Width = 80;
            this.olvIsLeaderText.WordWrap = true;
            // 
            // clmLeaderName
            // 
            this.clmLeaderName.AspectName = "LeaderName";
            this.clmLeaderName.ForeColor = System.Drawing.Color.Empty;
            this.clmLeaderName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmLeaderName.Text = "姓名";
            this.clmLeaderName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmLeaderName.Width = 90;
            // 
            // clmIDNumber
            // 
            this.clmIDNumber.AspectName = "IDNumber";
            this.clmIDNumber.ForeColor = System.Drawing.Color.Empty;
            this.clmIDNumber.Text = "身份证号";
            this.clmIDNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmIDNumber.Width = 170;
            // 
            // olvJobTitle
            // 
            this.olvJobTitle.AspectName = "JobTitle";
            this.olvJobTitle.ForeColor = System.Drawing.Color.Empty;
            this.olvJobTitle.Text = "职务";
            this.olvJobTitle.Width = 85;
            // 
            // olvProfessionalTitle
            // 
            this.olvProfessionalTitle.AspectName = "ProfessionalTitle";
            this.olvProfessionalTitle.ForeColor = System.Drawing.Color.Empty;
            this.olvProfessionalTitle.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvProfessionalTitle.Text = "职称";
            this.olvProfessionalTitle.Width = 100;
            // 
            // olvGraduateMajor
            // 
            this.olvGraduateMajor.AspectName = "GraduateMajor";
            this.olvGraduateMajor.ForeColor = System.Drawing.Color.Empty;
            this.olvGraduateMajor.Text = "专业";
            this.olvGraduateMajor.Width = 153;
            // 
            // olvWorkExperience
            // 
            this.olvWorkExperience.AspectName = "WorkExperience";
            this.olvWorkExperience.ForeColor = System.Drawing.Color.Empty;
            this.olvWorkExperience.Text = "工作经验（年）";
            this.olvWorkExperience.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvWorkExperience.Width = 105;
            // 
            // olvCurrentMajorExperience
            // 
            this.olvCurrentMajorExperience.AspectName = "CurrentMajorExperience";
            this.olvCurrentMajorExperience.ForeColor = System.Drawing.Color.Empty;
            this.olvCurrentMajorExperience.Text = "本专业工作经验（年）";
            this.olvCurrentMajorExperience.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvCurrentMajorExperience.Width = 150;
            // 
            // olvClmModify
            // 
            this.olvClmModify.ForeColor = System.Drawing.Color.Empty;
            this.olvClmModify.Text = "修改";
            // 
            // olcDelete
            // 
            this.olcDelete.ForeColor = System.Drawing.Color.Empty;
            this.olcDelete.Text = "删除";
            // 
            // pnl_MainSheetTitle
            // 
            this.pnl_MainSheetTitle.Controls.Add(this.label3);
            this.pnl_MainSheetTitle.Controls.Add(this.lbl_ProjectLeaderCount);
            this.pnl_MainSheetTitle.Controls.Add(this.label2);
            this.pnl_MainSheetTitle.Controls.Add(this.labChapterName);
            this.pnl_MainSheetTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_MainSheetTitle.Location = new System.Drawing.Point(0, 0);
            this.pnl_MainSheetTitle.Name = "pnl_MainSheetTitle";
            this.pnl_MainSheetTitle.Size = new System.Drawing.Size(850, 41);
            this.pnl_MainSheetTitle.TabIndex = 95;
            // 
            // pnl_ChildSheet
            // 
            this.pnl_ChildSheet.Controls.Add(this.pnl_ChildSheetMain);
            this.pnl_ChildSheet.Controls.Add(this.pnl_ChildSheetTitle);
            this.pnl_ChildSheet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_ChildSheet.Location = new System.Drawing.Point(0, 200);
            this.pnl_ChildSheet.Name = "pnl_ChildSheet";
            this.pnl_ChildSheet.Size = new System.Drawing.Size(850, 380);
            this.pnl_ChildSheet.TabIndex = 98;
            // 
            // pnl_ChildSheetMain
            // 
            this.pnl_ChildSheetMain.Controls.Add(this.gridWorkExp);
            this.pnl_ChildSheetMain.Controls.Add(this.fpnl_Attachment);
            this.pnl_ChildSheetMain.Controls.Add(this.gridCertificate);
            this.pnl_ChildSheetMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_ChildSheetMain.Location = new System.Drawing.Point(0, 97);
            this.pnl_ChildSheetMain.Name = "pnl_ChildSheetMain";
            this.pnl_ChildSheetMain.Size = new System.Drawing.Size(850, 283);
            this.pnl_ChildSheetMain.TabIndex = 98;
            // 
            // gridWorkExp
            // 
            this.gridWorkExp.AllColumns.Add(this.olvColumn1);
            this.gridWorkExp.AllColumns.Add(this.clmTime);
            this.gridWorkExp.AllColumns.Add(this.clmProjectName);
            this.gridWorkExp.AllColumns.Add(this.clmCapacity);
            this.gridWorkExp.AllColumns.Add(this.clmJobTitle);
            this.gridWorkExp.AllColumns.Add(this.clmBearWork);
            this.gridWorkExp.AllColumns.Add(this.clmContractInfo);
            this.gridWorkExp.AllowColumnReorder = true;
            this.gridWorkExp.AllowSelectNullItem = false;
            this.gridWorkExp.AlternateRowBackColor = System.Drawing.SystemColors.Control;
            this.gridWorkExp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridWorkExp.CellEditUseWholeCell = false;
            this.gridWorkExp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn1,
            this.clmTime,
            this.clmProjectName,
            this.clmCapacity,
            this.clmJobTitle,
            this.clmBearWork,
            this.clmContractInfo});
            this.gridWorkExp.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridWorkExp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridWorkExp.EmptyListMsgFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.gridWorkExp.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridWorkExp.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.gridWorkExp.FullRowSelect = true;
            this.gridWorkExp.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.gridWorkExp.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.gridWorkExp.HideSelection = false;
            this.gridWorkExp.Location = new System.Drawing.Point(0, 0);
            this.gridWorkExp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridWorkExp.Name = "gridWorkExp";
            this.gridWorkExp.RowHeight = 30;
            this.gridWorkExp.SelectedBackColor = System.Drawing.Color.FromArgb(233, 243, 251);
            this.gridWorkExp.SelectedForeColor = System.Drawing.Color.FromArgb(93, 154, 248);
            this.gridWorkExp.ShowGroups = false;
            this.gridWorkExp.ShowItemToolTips = true;
            this.gridWorkExp.Size = new System.Drawing.Size(850, 283);
            this.gridWorkExp.TabIndex = 106;
            this.gridWorkExp.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.gridWorkExp.UnfocusedSelectedForeColor = System.Drawing.Color.Gray;
            this.gridWorkExp.UseAlternatingBackColors = true;
            this.gridWorkExp.UseCompatibleStateImageBehavior = false;
            this.gridWorkExp.View = System.Windows.Forms.View.Details;
            // 
            // olvColumn1
            // 
            this.olvColumn1.AspectName = "SortNo";
            this.olvColumn1.ForeColor = System.Drawing.Color.Empty;
            this.olvColumn1.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn1.Text = "序号";
            this.olvColumn1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn1.Width = 100;
            // 
            // clmTime
            // 
            this.clmTime.AspectName = "Time";
            this.clmTime.ForeColor = System.Drawing.Color.Empty;
            this.clmTime.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmTime.Text = "时间";
            this.clmTime.Width = 250;
            // 
            // clmProjectName
            // 
            this.clmProjectName.AspectName = "ProjectName";
            this.clmProjectName.ForeColor = System.Drawing.Color.Empty;
            this.clmProjectName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmProjectName.Text = "参加的类似项目";
            this.clmProjectName.Width = 530;
            // 
            // clmCapacity
            // 
            this.clmCapacity.AspectName = "Capacity";
            this.clmCapacity.ForeColor = System.Drawing.Color.Empty;
            this.clmCapacity.Text = "容量（MW）";
            this.clmCapacity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // clmJobTitle
            // 
            this.clmJobTitle.AspectName = "JobTitle";
            this.clmJobTitle.ForeColor = System.Drawing.Color.Empty;
            this.clmJobTitle.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmJobTitle.Text = "担任职务";
            this.clmJobTitle.Width = 200;
            // 
            // clmBearWork
            // 
            this.clmBearWork.AspectName = "BearWork";
            this.clmBearWork.ForeColor = System.Drawing.Color.Empty;
            this.clmBearWork.Text = "承担的工作（简述）";
            this.clmBearWork.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // clmContractInfo
            // 
            this.clmContractInfo.AspectName = "ContractInfo";
            this.clmContractInfo.ForeColor = System.Drawing.Color.Empty;
            this.clmContractInfo.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmContractInfo.Text = "发包人及联系电话";
            this.clmContractInfo.Width = 300;
            // 
            // fpnl_Attachment
            // 
            this.fpnl_Attachment.AutoScroll = true;
            this.fpnl_Attachment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpnl_Attachment.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.fpnl_Attachment.Location = new System.Drawing.Point(0, 0);
            this.fpnl_Attachment.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.fpnl_Attachment.Name = "fpnl_Attachment";
            this.fpnl_Attachment.Padding = new System.Windows.Forms.Padding(23, 0, 0, 0);
            this.fpnl_Attachment.Size = new System.Drawing.Size(850, 283);
            this.fpnl_Attachment.TabIndex = 104;
            this.fpnl_Attachment.WrapContents = false;
            // 
            // gridCertificate
            // 
            this.gridCertificate.AllColumns.Add(this.clmSortNo);
            this.gridCertificate.AllColumns.Add(this.clmCertificateNo);
            this.gridCertificate.AllColumns.Add(this.clmCertificate);
            this.gridCertificate.AllColumns.Add(this.clmCertificateLevel);
            this.gridCertificate.AllColumns.Add(this.clmView);
            this.gridCertificate.AllowColumnReorder = true;
            this.gridCertificate.AllowSelectNullItem = false;
            this.gridCertificate.AlternateRowBackColor = System.Drawing.SystemColors.Control;
            this.gridCertificate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridCertificate.CellEditUseWholeCell = false;
            this.gridCertificate.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmSortNo,
            this.clmCertificateNo,
            this.clmCertificate,
            this.clmCertificateLevel,
            this.clmView});
            this.gridCertificate.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridCertificate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCertificate.EmptyListMsgFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.gridCertificate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridCertificate.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.gridCertificate.FullRowSelect = true;
            this.gridCertificate.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.gridCertificate.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.gridCertificate.HideSelection = false;
            this.gridCertificate.Location = new System.Drawing.Point(0, 0);
            this.gridCertificate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridCertificate.Name = "gridCertificate";
            this.gridCertificate.RowHeight = 30;
            this.gridCertificate.SelectedBackColor = System.Drawing.Color.FromArgb(233, 243, 251);
            this.gridCertificate.SelectedForeColor = System.Drawing.Color.FromArgb(93, 154, 248);
            this.gridCertificate.ShowGroups = false;
            this.gridCertificate.ShowItemToolTips = true;
            this.gridCertificate.Size = new System.Drawing.Size(850, 283);
            this.gridCertificate.TabIndex = 105;
            this.gridCertificate.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.gridCertificate.UnfocusedSelectedForeColor = System.Drawing.Color.Gray;
            this.gridCertificate.UseAlternatingBackColors = true;
            this.gridCertificate.UseCompatibleStateImageBehavior = false;
            this.gridCertificate.View = System.Windows.Forms.View.Details;
            this.gridCertificate.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.gridCertificate_CellClick);
            // 
            // clmSortNo
            // 
            this.clmSortNo.AspectName = "SortNo";
            this.clmSortNo.ForeColor = System.Drawing.Color.Empty;
            this.clmSortNo.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmSortNo.Text = "序号";
            this.clmSortNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmSortNo.Width = 100;
            // 
            // clmCertificateNo
            // 
            this.clmCertificateNo.AspectName = "CertificateNo";
            this.clmCertificateNo.ForeColor = System.Drawing.Color.Empty;
            this.clmCertificateNo.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmCertificateNo.Text = "证书编号";
            this.clmCertificateNo.Width = 300;
            // 
            // clmCertificate
            // 
            this.clmCertificate.AspectName = "CertificateName";
            this.clmCertificate.FillsFreeSpace = true;
            this.clmCertificate.ForeColor = System.Drawing.Color.Empty;
            this.clmCertificate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmCertificate.Text = "证书名称";
            this.clmCertificate.Width = 500;
            // 
            // clmCertificateLevel
            // 
            this.clmCertificateLevel.AspectName = "CertificateLevel";
            this.clmCertificateLevel.ForeColor = System.Drawing.Color.Empty;
            this.clmCertificateLevel.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmCertificateLevel.Text = "证书等级";
            this.clmCertificateLevel.Width = 300;
            // 
            // clmView
            // 
            this.clmView.AspectName = "TextView";
            this.clmView.ForeColor = System.Drawing.Color.Empty;
            this.clmView.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmView.IsEditable = false;
            this.clmView.Text = "查看";
            this.clmView.Width = 150;
            // 
            // pnl_ChildSheetTitle
            // 
            this.pnl_ChildSheetTitle.Controls.Add(this.lbl_ChildSheetTitle);
            this.pnl_ChildSheetTitle.Controls.Add(this.label5);
            this.pnl_ChildSheetTitle.Controls.Add(this.lbl_Certificate);
            this.pnl_ChildSheetTitle.Controls.Add(this.lbl_ProjectCertificate);
            this.pnl_ChildSheetTitle.Controls.Add(this.lbl_WorxExp);
            this.pnl_ChildSheetTitle.Controls.Add(this.lbl_ProfitLossUnderLine);
            this.pnl_ChildSheetTitle.Controls.Add(this.lbl_MainSheetUnderLine);
            this.pnl_ChildSheetTitle.Controls.Add(this.lbl_BalanceUnderLine);
            this.pnl_ChildSheetTitle.Controls.Add(this.label4);
            this.pnl_ChildSheetTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_ChildSheetTitle.Location = new System.Drawing.Point(0, 0);
            this.pnl_ChildSheetTitle.Name = "pnl_ChildSheetTitle";
            this.pnl_ChildSheetTitle.Size = new System.Drawing.Size(850, 97);
            this.pnl_ChildSheetTitle.TabIndex = 104;
            // 
            // lbl_ChildSheetTitle
            // 
            this.lbl_ChildSheetTitle.AutoSize = true;
            this.lbl_ChildSheetTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_ChildSheetTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbl_ChildSheetTitle.Location = new System.Drawing.Point(386, 12);
            this.lbl_ChildSheetTitle.Name = "lbl_ChildSheetTitle";
            this.lbl_ChildSheetTitle.Size = new System.Drawing.Size(95, 19);
            this.lbl_ChildSheetTitle.TabIndex = 92;
            this.lbl_ChildSheetTitle.Text = "项目负责人A";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(209, 225, 240);
            this.label5.Location = new System.Drawing.Point(-3, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(1955, 19);
            this.label5.TabIndex = 93;
            this.label5.Text = resources.GetString("label5.Text");
            // 
            // lbl_Certificate
            // 
            this.lbl_Certificate.AutoSize = true;
            this.lbl_Certificate.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Certificate.ForeColor = System.Drawing.Color.FromArgb(16, 81, 194);
            this.lbl_Certificate.Location = new System.Drawing.Point(25, 52);
            this.lbl_Certificate.Name = "lbl_Certificate";
            this.lbl_Certificate.Size = new System.Drawing.Size(69, 19);
            this.lbl_Certificate.TabIndex = 94;
            this.lbl_Certificate.Text = "附件列表";
            this.lbl_Certificate.Click += new System.EventHandler(this.LblSheetClick);
            // 
            // lbl_ProjectCertificate
            // 
            this.lbl_ProjectCertificate.AutoSize = true;
            this.lbl_ProjectCertificate.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_ProjectCertificate.ForeColor = System.Drawing.Color.FromArgb(57, 55, 58);
            this.lbl_ProjectCertificate.Location = new System.Drawing.Point(164, 52);
            this.lbl_ProjectCertificate.Name = "lbl_ProjectCertificate";
            this.lbl_ProjectCertificate.Size = new System.Drawing.Size(69, 19);
            this.lbl_ProjectCertificate.TabIndex = 96;
            this.lbl_ProjectCertificate.Text = "证书列表";
            this.lbl_ProjectCertificate.Click += new System.EventHandler(this.LblSheetClick);
            // 
            // lbl_WorxExp
            // 
            this.lbl_WorxExp.AutoSize = true;
            this.lbl_WorxExp.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_WorxExp.ForeColor = System.Drawing.Color.FromArgb(57, 55, 58);
            this.lbl_WorxExp.Location = new System.Drawing.Point(283, 52);
            this.lbl_WorxExp.Name = "lbl_WorxExp";
            this.lbl_WorxExp.Size = new System.Drawing.Size(69, 19);
            this.lbl_WorxExp.TabIndex = 97;
            this.lbl_WorxExp.Text = "个人经历";
            this.lbl_WorxExp.Click += new System.EventHandler(this.LblSheetClick);
            // 
            // lbl_ProfitLossUnderLine
            // 
            this.lbl_ProfitLossUnderLine.AutoSize = true;
            this.lbl_ProfitLossUnderLine.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_ProfitLossUnderLine.ForeColor = System.Drawing.Color.FromArgb(16, 81, 194);
            this.lbl_ProfitLossUnderLine.Location = new System.Drawing.Point(265, 68);
            this.lbl_ProfitLossUnderLine.Name = "lbl_ProfitLossUnderLine";
            this.lbl_ProfitLossUnderLine.Size = new System.Drawing.Size(105, 19);
            this.lbl_ProfitLossUnderLine.TabIndex = 107;
            this.lbl_ProfitLossUnderLine.Text = "——————";
            this.lbl_ProfitLossUnderLine.Visible = false;
            // 
            // lbl_MainSheetUnderLine
            // 
            this.lbl_MainSheetUnderLine.AutoSize = true;
            this.lbl_MainSheetUnderLine.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_MainSheetUnderLine.ForeColor = System.Drawing.Color.FromArgb(16, 81, 194);
            this.lbl_MainSheetUnderLine.Location = new System.Drawing.Point(-3, 68);
            this.lbl_MainSheetUnderLine.Name = "lbl_MainSheetUnderLine";
            this.lbl_MainSheetUnderLine.Size = new System.Drawing.Size(137, 19);
            this.lbl_MainSheetUnderLine.TabIndex = 105;
            this.lbl_MainSheetUnderLine.Text = "————————";
            // 
            // lbl_BalanceUnderLine
            // 
            this.lbl_BalanceUnderLine.AutoSize = true;
            this.lbl_BalanceUnderLine.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_BalanceUnderLine.ForeColor = System.Drawing.Color.FromArgb(16, 81, 194);
            this.lbl_BalanceUnderLine.Location = new System.Drawing.Point(117, 68);
            this.lbl_BalanceUnderLine.Name = "lbl_BalanceUnderLine";
            this.lbl_BalanceUnderLine.Size = new System.Drawing.Size(169, 19);
            this.lbl_BalanceUnderLine.TabIndex = 106;
            this.lbl_BalanceUnderLine.Text = "——————————";
            this.lbl_BalanceUnderLine.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(209, 225, 240);
            this.label4.Location = new System.Drawing.Point(-3, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(1955, 19);
            this.label4.TabIndex = 104;
            this.label4.Text = resources.GetString("label4.Text");
            // 
            // pnl_Main
            // 
            this.pnl_Main.Controls.Add(this.pnl_ChildSheet);
            this.pnl_Main.Controls.Add(this.pnl_MainSheet);
            this.pnl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Main.Location = new System.Drawing.Point(0, 0);
            this.pnl_Main.Name = "pnl_Main";
            this.pnl_Main.Size = new System.Drawing.Size(850, 580);
            this.pnl_Main.TabIndex = 99;
            this.pnl_Main.Paint += new System.Windows.Forms.PaintEventHandler(this.pnl_Main_Paint);
            // 
            // headerFormatStyle1
            // 
            this.headerFormatStyle1.Hot = headerStateStyle1;
            this.headerFormatStyle1.Normal = headerStateStyle2;
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // ProjectLeaderCard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnl_Main);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(13, 16, 13, 16);
            this.Name = "ProjectLeaderCard";
            this.Size = new System.Drawing.Size(850, 580);
            this.SizeChanged += new System.EventHandler(this.ProjectLeaderCard_SizeChanged);
            this.pnl_MainSheet.ResumeLayout(false);
            this.pnl_MainSheetDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olv_Main)).EndInit();
            this.pnl_MainSheetTitle.ResumeLayout(false);
            this.pnl_MainSheetTitle.PerformLayout();
            this.pnl_ChildSheet.ResumeLayout(false);
            this.pnl_ChildSheetMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridWorkExp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridCertificate)).EndInit();
            this.pnl_ChildSheetTitle.ResumeLayout(false);
            this.pnl_ChildSheetTitle.PerformLayout();
            this.pnl_Main.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labChapterName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbl_ProjectLeaderCount;
        private System.Windows.Forms.Panel pnl_MainSheet;
        private System.Windows.Forms.Panel pnl_MainSheetTitle;
        private System.Windows.Forms.Panel pnl_MainSheetDetail;
        private ObjectListViewEx.ObjectListView olv_Main;
        private ObjectListViewEx.OLVColumn none;
        private ObjectListViewEx.OLVColumn clmLeaderName;
        private System.Windows.Forms.Panel pnl_ChildSheet;
        private System.Windows.Forms.Panel pnl_Main;
        private System.Windows.Forms.Panel pnl_ChildSheetMain;
        private ObjectListViewEx.OLVColumn clmIDNumber;
        private ObjectListViewEx.OLVColumn olvJobTitle;
        private ObjectListViewEx.OLVColumn olvProfessionalTitle;
        private ObjectListViewEx.OLVColumn olvGraduateMajor;
        private ObjectListViewEx.OLVColumn olvCompanyName;
        private ObjectListViewEx.OLVColumn olvWorkExperience;
        private ObjectListViewEx.OLVColumn olvCurrentMajorExperience;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
        private System.Windows.Forms.Panel pnl_ChildSheetTitle;
        private System.Windows.Forms.Label lbl_ChildSheetTitle;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbl_Certificate;
        private System.Windows.Forms.Label lbl_ProjectCertificate;
        private System.Windows.Forms.Label lbl_WorxExp;
        private System.Windows.Forms.Label lbl_ProfitLossUnderLine;
        private System.Windows.Forms.Label lbl_MainSheetUnderLine;
        private System.Windows.Forms.Label lbl_BalanceUnderLine;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.FlowLayoutPanel fpnl_Attachment;
        private ObjectListViewEx.ObjectListView gridCertificate;
        private ObjectListViewEx.OLVColumn clmSortNo;
        private ObjectListViewEx.OLVColumn clmCertificateNo;
        private ObjectListViewEx.OLVColumn clmCertificate;
        private ObjectListViewEx.OLVColumn clmCertificateLevel;
        private ObjectListViewEx.OLVColumn clmView;
        private ObjectListViewEx.ObjectListView gridWorkExp;
        private ObjectListViewEx.OLVColumn olvColumn1;
        private ObjectListViewEx.OLVColumn clmTime;
        private ObjectListViewEx.OLVColumn clmProjectName;
        private ObjectListViewEx.OLVColumn clmJobTitle;
        private ObjectListViewEx.OLVColumn clmContractInfo;
        private ObjectListViewEx.OLVColumn olcDelete;
        private ObjectListViewEx.OLVColumn olvClmModify;
        private ObjectListViewEx.OLVColumn clmCapacity;
        private ObjectListViewEx.OLVColumn clmBearWork;
        private ObjectListViewEx.OLVColumn olvIsLeaderText;
    }
}
