namespace WELRITEC.BidQualificationService.View.QualificationView
{
    partial class QuaCardMain<T>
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            this.lbl_Title = new System.Windows.Forms.Label();
            this.headerFormatStyle1 = new ObjectListViewEx.HeaderFormatStyle();
            this.olvColumn2 = new ObjectListViewEx.OLVColumn();
            this.olvColumn3 = new ObjectListViewEx.OLVColumn();
            this.pnl_Delete = new System.Windows.Forms.Panel();
            this.lblEditCard = new System.Windows.Forms.Label();
            this.delelb = new System.Windows.Forms.Label();
            this.pnl_WorkExp = new System.Windows.Forms.Panel();
            this.gridWorkExp = new ObjectListViewEx.ObjectListView();
            this.olvColumn1 = new ObjectListViewEx.OLVColumn();
            this.clmTime = new ObjectListViewEx.OLVColumn();
            this.clmProjectName = new ObjectListViewEx.OLVColumn();
            this.clmJobTitle = new ObjectListViewEx.OLVColumn();
            this.clmContractInfo = new ObjectListViewEx.OLVColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.pnl_Certificate = new System.Windows.Forms.Panel();
            this.gridCertificate = new ObjectListViewEx.ObjectListView();
            this.clmSortNo = new ObjectListViewEx.OLVColumn();
            this.clmCertificateNo = new ObjectListViewEx.OLVColumn();
            this.clmCertificate = new ObjectListViewEx.OLVColumn();
            this.clmCertificateLevel = new ObjectListViewEx.OLVColumn();
            this.clmCertView = new ObjectListViewEx.OLVColumn();
            this.lbl_CertificateList = new System.Windows.Forms.Label();
            this.clmCertificateName = new ObjectListViewEx.OLVColumn();
            this.clmView = new ObjectListViewEx.OLVColumn();
            this.pnl_Accessory = new System.Windows.Forms.Panel();
            this.attachmentFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.lbl_Accessory = new System.Windows.Forms.Label();
            this.pnl_File = new System.Windows.Forms.Panel();
            this.pnl_Delete.SuspendLayout();
            this.pnl_WorkExp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridWorkExp)).BeginInit();
            this.pnl_Certificate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCertificate)).BeginInit();
            this.pnl_Accessory.SuspendLayout();
            this.pnl_File.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_Title
            // 
            this.lbl_Title.AutoEllipsis = true;
            this.lbl_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lbl_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl_Title.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_Title.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lbl_Title.Location = new System.Drawing.Point(0, 0);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(363, 40);
            this.lbl_Title.TabIndex = 22;
            this.lbl_Title.Text = "label1";
            this.lbl_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_Title.Click += new System.EventHandler(this.titlelb_Click);
            // 
            // headerFormatStyle1
            // 
            this.headerFormatStyle1.Hot = headerStateStyle1;
            headerStateStyle2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.headerFormatStyle1.Normal = headerStateStyle2;
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // olvColumn2
            // 
            this.olvColumn2.AspectName = "CertificateName";
            this.olvColumn2.DisplayIndex = 1;
            this.olvColumn2.FillsFreeSpace = true;
            this.olvColumn2.ForeColor = System.Drawing.Color.Empty;
            this.olvColumn2.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn2.IsEditable = false;
            this.olvColumn2.Text = "证书名称";
            this.olvColumn2.Width = 200;
            // 
            // olvColumn3
            // 
            this.olvColumn3.AspectName = "ViewText";
            this.olvColumn3.DisplayIndex = 2;
            this.olvColumn3.ForeColor = System.Drawing.Color.Empty;
            this.olvColumn3.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn3.IsEditable = false;
            this.olvColumn3.Text = "查看";
            this.olvColumn3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn3.Width = 65;
            // 
            // pnl_Delete
            // 
            this.pnl_Delete.Controls.Add(this.lblEditCard);
            this.pnl_Delete.Controls.Add(this.delelb);
            this.pnl_Delete.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Delete.Location = new System.Drawing.Point(0, 332);
            this.pnl_Delete.Name = "pnl_Delete";
            this.pnl_Delete.Size = new System.Drawing.Size(363, 28);
            this.pnl_Delete.TabIndex = 38;
            this.pnl_Delete.Paint += new System.Windows.Forms.PaintEventHandler(this.Control_Paint_WithoutTopBorder);
            // 
            // lblEditCard
            // 
            this.lblEditCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEditCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEditCard.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEditCard.ForeColor = System.Drawing.Color.Black;
            this.lblEditCard.Image = global::WELRITEC.BidQualification.Properties.Resources.Qua_Edit;
            this.lblEditCard.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEditCard.Location = new System.Drawing.Point(243, 5);
            this.lblEditCard.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblEditCard.Name = "lblEditCard";
            this.lblEditCard.Size = new System.Drawing.Size(53, 19);
            this.lblEditCard.TabIndex = 44;
            this.lblEditCard.Text = "修改";
            this.lblEditCard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEditCard.Click += new System.EventHandler(this.lblEditCard_Click);
            // 
            // delelb
            // 
            this.delelb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.delelb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.delelb.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.delelb.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(97)))), ((int)(((byte)(97)))));
            this.delelb.Image = global::WELRITEC.BidQualification.Properties.Resources.QuaCard_Delete;
            this.delelb.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.delelb.Location = new System.Drawing.Point(307, 5);
            this.delelb.Name = "delelb";
            this.delelb.Size = new System.Drawing.Size(51, 18);
            this.delelb.TabIndex = 20;
            this.delelb.Text = " 删除";
            this.delelb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.delelb.Click += new System.EventHandler(this.lbl_delete_Click);
            // 
            // pnl_WorkExp
            // 
            this.pnl_WorkExp.Controls.Add(this.gridWorkExp);
            this.pnl_WorkExp.Controls.Add(this.label1);
            this.pnl_WorkExp.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_WorkExp.Location = new System.Drawing.Point(0, 216);
            this.pnl_WorkExp.Name = "pnl_WorkExp";
            this.pnl_WorkExp.Size = new System.Drawing.Size(363, 116);
            this.pnl_WorkExp.TabIndex = 39;
            this.pnl_WorkExp.Paint += new System.Windows.Forms.PaintEventHandler(this.Control_Paint_WithoutTopBorder);
            // 
            // gridWorkExp
            // 
            this.gridWorkExp.AllColumns.Add(this.olvColumn1);
            this.gridWorkExp.AllColumns.Add(this.clmTime);
            this.gridWorkExp.AllColumns.Add(this.clmProjectName);
            this.gridWorkExp.AllColumns.Add(this.clmJobTitle);
            this.gridWorkExp.AllColumns.Add(this.clmContractInfo);
            this.gridWorkExp.AllowColumnReorder = true;
            this.gridWorkExp.AllowSelectNullItem = false;
            this.gridWorkExp.AlternateRowBackColor = System.Drawing.SystemColors.Control;
            this.gridWorkExp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridWorkExp.CellEditActivation = ObjectListViewEx.ObjectListView.CellEditActivateMode.DoubleClick;
            this.gridWorkExp.CellEditUseWholeCell = false;
            this.gridWorkExp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn1,
            this.clmTime,
            this.clmProjectName,
            this.clmJobTitle,
            this.clmContractInfo});
            this.gridWorkExp.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridWorkExp.EmptyListMsgFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.gridWorkExp.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridWorkExp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.gridWorkExp.FullRowSelect = true;
            this.gridWorkExp.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.gridWorkExp.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.gridWorkExp.HideSelection = false;
            this.gridWorkExp.Location = new System.Drawing.Point(4, 27);
            this.gridWorkExp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridWorkExp.Name = "gridWorkExp";
            this.gridWorkExp.RowHeight = 30;
            this.gridWorkExp.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(243)))), ((int)(((byte)(251)))));
            this.gridWorkExp.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(154)))), ((int)(((byte)(248)))));
            this.gridWorkExp.ShowGroups = false;
            this.gridWorkExp.ShowItemToolTips = true;
            this.gridWorkExp.Size = new System.Drawing.Size(356, 85);
            this.gridWorkExp.TabIndex = 102;
            this.gridWorkExp.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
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
            this.olvColumn1.Width = 38;
            // 
            // clmTime
            // 
            this.clmTime.AspectName = "Time";
            this.clmTime.ForeColor = System.Drawing.Color.Empty;
            this.clmTime.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmTime.Text = "时间";
            this.clmTime.Width = 38;
            // 
            // clmProjectName
            // 
            this.clmProjectName.AspectName = "ProjectName";
            this.clmProjectName.ForeColor = System.Drawing.Color.Empty;
            this.clmProjectName.Text = "参加的类似项目";
            this.clmProjectName.Width = 96;
            // 
            // clmJobTitle
            // 
            this.clmJobTitle.AspectName = "JobTitle";
            this.clmJobTitle.ForeColor = System.Drawing.Color.Empty;
            this.clmJobTitle.Text = "担任职务";
            this.clmJobTitle.Width = 65;
            // 
            // clmContractInfo
            // 
            this.clmContractInfo.AspectName = "ContractInfo";
            this.clmContractInfo.ForeColor = System.Drawing.Color.Empty;
            this.clmContractInfo.Text = "发包人及联系电话";
            this.clmContractInfo.Width = 110;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 17);
            this.label1.TabIndex = 36;
            this.label1.Text = "工作经历:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnl_Certificate
            // 
            this.pnl_Certificate.Controls.Add(this.gridCertificate);
            this.pnl_Certificate.Controls.Add(this.lbl_CertificateList);
            this.pnl_Certificate.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Certificate.Location = new System.Drawing.Point(0, 100);
            this.pnl_Certificate.Name = "pnl_Certificate";
            this.pnl_Certificate.Size = new System.Drawing.Size(363, 116);
            this.pnl_Certificate.TabIndex = 37;
            this.pnl_Certificate.Paint += new System.Windows.Forms.PaintEventHandler(this.Control_Paint_WithoutTopBorder);
            // 
            // gridCertificate
            // 
            this.gridCertificate.AllColumns.Add(this.clmSortNo);
            this.gridCertificate.AllColumns.Add(this.clmCertificateNo);
            this.gridCertificate.AllColumns.Add(this.clmCertificate);
            this.gridCertificate.AllColumns.Add(this.clmCertificateLevel);
            this.gridCertificate.AllColumns.Add(this.clmCertView);
            this.gridCertificate.AllowColumnReorder = true;
            this.gridCertificate.AllowSelectNullItem = false;
            this.gridCertificate.AlternateRowBackColor = System.Drawing.SystemColors.Control;
            this.gridCertificate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridCertificate.CellEditActivation = ObjectListViewEx.ObjectListView.CellEditActivateMode.DoubleClick;
            this.gridCertificate.CellEditUseWholeCell = false;
            this.gridCertificate.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmSortNo,
            this.clmCertificateNo,
            this.clmCertificate,
            this.clmCertificateLevel,
            this.clmCertView});
            this.gridCertificate.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridCertificate.EmptyListMsgFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.gridCertificate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gridCertificate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.gridCertificate.FullRowSelect = true;
            this.gridCertificate.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.gridCertificate.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.gridCertificate.HideSelection = false;
            this.gridCertificate.Location = new System.Drawing.Point(4, 27);
            this.gridCertificate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridCertificate.Name = "gridCertificate";
            this.gridCertificate.RowHeight = 30;
            this.gridCertificate.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(243)))), ((int)(((byte)(251)))));
            this.gridCertificate.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(154)))), ((int)(((byte)(248)))));
            this.gridCertificate.ShowGroups = false;
            this.gridCertificate.ShowItemToolTips = true;
            this.gridCertificate.Size = new System.Drawing.Size(354, 85);
            this.gridCertificate.TabIndex = 101;
            this.gridCertificate.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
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
            // 
            // clmCertificateNo
            // 
            this.clmCertificateNo.AspectName = "CertificateNo";
            this.clmCertificateNo.ForeColor = System.Drawing.Color.Empty;
            this.clmCertificateNo.Text = "证书编号";
            this.clmCertificateNo.Width = 80;
            // 
            // clmCertificate
            // 
            this.clmCertificate.AspectName = "CertificateName";
            this.clmCertificate.ForeColor = System.Drawing.Color.Empty;
            this.clmCertificate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmCertificate.Text = "证书名称";
            this.clmCertificate.Width = 100;
            // 
            // clmCertificateLevel
            // 
            this.clmCertificateLevel.AspectName = "CertificateLevel";
            this.clmCertificateLevel.ForeColor = System.Drawing.Color.Empty;
            this.clmCertificateLevel.Text = "证书级别";
            // 
            // clmCertView
            // 
            this.clmCertView.AspectName = "ViewText";
            this.clmCertView.ForeColor = System.Drawing.Color.Empty;
            this.clmCertView.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmCertView.Text = "查看";
            this.clmCertView.Width = 55;
            // 
            // lbl_CertificateList
            // 
            this.lbl_CertificateList.AutoSize = true;
            this.lbl_CertificateList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_CertificateList.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbl_CertificateList.Location = new System.Drawing.Point(3, 3);
            this.lbl_CertificateList.Name = "lbl_CertificateList";
            this.lbl_CertificateList.Size = new System.Drawing.Size(83, 17);
            this.lbl_CertificateList.TabIndex = 36;
            this.lbl_CertificateList.Text = "证书附件列表:";
            this.lbl_CertificateList.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // clmCertificateName
            // 
            this.clmCertificateName.AspectName = "CertificateName";
            this.clmCertificateName.DisplayIndex = 1;
            this.clmCertificateName.FillsFreeSpace = true;
            this.clmCertificateName.ForeColor = System.Drawing.Color.Empty;
            this.clmCertificateName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmCertificateName.IsEditable = false;
            this.clmCertificateName.Text = "证书名称";
            this.clmCertificateName.Width = 200;
            // 
            // clmView
            // 
            this.clmView.AspectName = "ViewText";
            this.clmView.DisplayIndex = 2;
            this.clmView.ForeColor = System.Drawing.Color.Empty;
            this.clmView.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmView.IsEditable = false;
            this.clmView.Text = "查看";
            this.clmView.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmView.Width = 65;
            // 
            // pnl_Accessory
            // 
            this.pnl_Accessory.Controls.Add(this.attachmentFLP);
            this.pnl_Accessory.Controls.Add(this.lbl_Accessory);
            this.pnl_Accessory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Accessory.Location = new System.Drawing.Point(0, 0);
            this.pnl_Accessory.Name = "pnl_Accessory";
            this.pnl_Accessory.Size = new System.Drawing.Size(363, 100);
            this.pnl_Accessory.TabIndex = 37;
            this.pnl_Accessory.Paint += new System.Windows.Forms.PaintEventHandler(this.Control_Paint_WithoutTopBorder);
            // 
            // attachmentFLP
            // 
            this.attachmentFLP.AutoScroll = true;
            this.attachmentFLP.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.attachmentFLP.Location = new System.Drawing.Point(0, 20);
            this.attachmentFLP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.attachmentFLP.Name = "attachmentFLP";
            this.attachmentFLP.Size = new System.Drawing.Size(363, 80);
            this.attachmentFLP.TabIndex = 18;
            this.attachmentFLP.WrapContents = false;
            this.attachmentFLP.Paint += new System.Windows.Forms.PaintEventHandler(this.Control_Paint_AllBorder);
            // 
            // lbl_Accessory
            // 
            this.lbl_Accessory.AutoSize = true;
            this.lbl_Accessory.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lbl_Accessory.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lbl_Accessory.Location = new System.Drawing.Point(26, 0);
            this.lbl_Accessory.Name = "lbl_Accessory";
            this.lbl_Accessory.Size = new System.Drawing.Size(35, 17);
            this.lbl_Accessory.TabIndex = 9;
            this.lbl_Accessory.Text = "附件:";
            this.lbl_Accessory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnl_File
            // 
            this.pnl_File.Controls.Add(this.pnl_Accessory);
            this.pnl_File.Controls.Add(this.pnl_Certificate);
            this.pnl_File.Controls.Add(this.pnl_WorkExp);
            this.pnl_File.Controls.Add(this.pnl_Delete);
            this.pnl_File.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_File.Location = new System.Drawing.Point(0, 93);
            this.pnl_File.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl_File.Name = "pnl_File";
            this.pnl_File.Size = new System.Drawing.Size(363, 360);
            this.pnl_File.TabIndex = 36;
            this.pnl_File.Paint += new System.Windows.Forms.PaintEventHandler(this.Control_Paint_WithoutTopBorder);
            // 
            // QuaCardMain
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnl_File);
            this.Controls.Add(this.lbl_Title);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "QuaCardMain";
            this.Size = new System.Drawing.Size(363, 453);
            this.Load += new System.EventHandler(this.QuaCardMain_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Control_Paint_WithoutTopBorder);
            this.pnl_Delete.ResumeLayout(false);
            this.pnl_WorkExp.ResumeLayout(false);
            this.pnl_WorkExp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridWorkExp)).EndInit();
            this.pnl_Certificate.ResumeLayout(false);
            this.pnl_Certificate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCertificate)).EndInit();
            this.pnl_Accessory.ResumeLayout(false);
            this.pnl_Accessory.PerformLayout();
            this.pnl_File.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Label lbl_Title;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
        private ObjectListViewEx.OLVColumn olvColumn2;
        private ObjectListViewEx.OLVColumn olvColumn3;
        private System.Windows.Forms.Panel pnl_Delete;
        private System.Windows.Forms.Label delelb;
        private System.Windows.Forms.Panel pnl_WorkExp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnl_Certificate;
        private ObjectListViewEx.ObjectListView gridCertificate;
        private ObjectListViewEx.OLVColumn clmCertificateName;
        private ObjectListViewEx.OLVColumn clmView;
        private System.Windows.Forms.Label lbl_CertificateList;
        private System.Windows.Forms.Panel pnl_Accessory;
        private System.Windows.Forms.FlowLayoutPanel attachmentFLP;
        private System.Windows.Forms.Label lbl_Accessory;
        private System.Windows.Forms.Panel pnl_File;
        private ObjectListViewEx.ObjectListView gridWorkExp;
        private ObjectListViewEx.OLVColumn olvColumn1;
        private ObjectListViewEx.OLVColumn clmTime;
        private ObjectListViewEx.OLVColumn clmProjectName;
        private ObjectListViewEx.OLVColumn clmJobTitle;
        private ObjectListViewEx.OLVColumn clmContractInfo;
        private ObjectListViewEx.OLVColumn clmSortNo;
        private ObjectListViewEx.OLVColumn clmCertificate;
        private ObjectListViewEx.OLVColumn clmCertView;
        private ObjectListViewEx.OLVColumn clmCertificateNo;
        private ObjectListViewEx.OLVColumn clmCertificateLevel;
        private System.Windows.Forms.Label lblEditCard;
    }
}
