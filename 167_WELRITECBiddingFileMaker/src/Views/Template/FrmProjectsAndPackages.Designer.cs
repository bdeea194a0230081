namespace WELRITEC.BiddingFileMaker.Views.Template
{
    partial class FrmProjectsAndPackages
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProjectsAndPackages));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            this.pnlBody = new Comm.Controls.VCL.PanelEx();
            this.pnlPackages = new Comm.Controls.VCL.PanelEx();
            this.picPackageLoading = new System.Windows.Forms.PictureBox();
            this.olvPackageList = new ObjectListViewEx.ObjectListView();
            this.hotItemStyle = new ObjectListViewEx.HotItemStyle();
            this.pnlProjects = new Comm.Controls.VCL.PanelEx();
            this.picProjectLoading = new System.Windows.Forms.PictureBox();
            this.olvProjectList = new ObjectListViewEx.ObjectListView();
            this.pnlTail = new Comm.Controls.VCL.PanelEx();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSure = new System.Windows.Forms.Button();
            this.pnlHead = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.txtTenderName = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.ctrlPage = new WELRITEC.MaterialsManager.Controls.CtrlPage();
            this.pnlBody.SuspendLayout();
            this.pnlPackages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPackageLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvPackageList)).BeginInit();
            this.pnlProjects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picProjectLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvProjectList)).BeginInit();
            this.pnlTail.SuspendLayout();
            this.pnlHead.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            this.pnlBody.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlBody.Controls.Add(this.pnlPackages);
            this.pnlBody.Controls.Add(this.pnlProjects);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.pnlBody.Location = new System.Drawing.Point(1, 91);
            this.pnlBody.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Padding = new System.Windows.Forms.Padding(1);
            this.pnlBody.Size = new System.Drawing.Size(786, 373);
            this.pnlBody.TabIndex = 5;
            // 
            // pnlPackages
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            this.pnlPackages.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlPackages.Controls.Add(this.picPackageLoading);
            this.pnlPackages.Controls.Add(this.olvPackageList);
            this.pnlPackages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPackages.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.pnlPackages.Location = new System.Drawing.Point(393, 1);
            this.pnlPackages.Name = "pnlPackages";
            this.pnlPackages.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.pnlPackages.Size = new System.Drawing.Size(392, 371);
            this.pnlPackages.TabIndex = 6;
            // 
            // picPackageLoading
            // 
            this.picPackageLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picPackageLoading.BackColor = System.Drawing.Color.Transparent;
            this.picPackageLoading.Image = ((System.Drawing.Image)(resources.GetObject("picPackageLoading.Image")));
            this.picPackageLoading.Location = new System.Drawing.Point(180, 186);
            this.picPackageLoading.Name = "picPackageLoading";
            this.picPackageLoading.Size = new System.Drawing.Size(32, 32);
            this.picPackageLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picPackageLoading.TabIndex = 91;
            this.picPackageLoading.TabStop = false;
            this.picPackageLoading.Visible = false;
            // 
            // olvPackageList
            // 
            this.olvPackageList.AllowSelectNullItem = false;
            this.olvPackageList.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(243)))), ((int)(((byte)(248)))));
            this.olvPackageList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvPackageList.CellEditUseWholeCell = false;
            this.olvPackageList.CheckBoxes = true;
            this.olvPackageList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvPackageList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvPackageList.EmptyListMsg = "未查询到包件信息";
            this.olvPackageList.EmptyListMsgFont = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.olvPackageList.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvPackageList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.olvPackageList.GridLineStyle.HasLeftLine = false;
            this.olvPackageList.GridLineStyle.HasRightLine = false;
            this.olvPackageList.GridLineStyle.HasTopLine = false;
            this.olvPackageList.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvPackageList.HeaderMaximumHeight = 40;
            this.olvPackageList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvPackageList.HeaderWordWrap = true;
            this.olvPackageList.HideSelection = false;
            this.olvPackageList.HotItemStyle = this.hotItemStyle;
            this.olvPackageList.Location = new System.Drawing.Point(1, 0);
            this.olvPackageList.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.olvPackageList.MultiSelect = false;
            this.olvPackageList.Name = "olvPackageList";
            this.olvPackageList.RowHeight = 30;
            this.olvPackageList.SelectedBackColor = System.Drawing.Color.PeachPuff;
            this.olvPackageList.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(128)))), ((int)(((byte)(201)))));
            this.olvPackageList.ShowGroups = false;
            this.olvPackageList.ShowSortIndicators = false;
            this.olvPackageList.Size = new System.Drawing.Size(391, 371);
            this.olvPackageList.TabIndex = 90;
            this.olvPackageList.TabStop = false;
            this.olvPackageList.UseAlternatingBackColors = true;
            this.olvPackageList.UseCompatibleStateImageBehavior = false;
            this.olvPackageList.UseHotItem = true;
            this.olvPackageList.View = System.Windows.Forms.View.Details;
            this.olvPackageList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvPackageList_CellClick);
            // 
            // hotItemStyle
            // 
            this.hotItemStyle.BackColor = System.Drawing.Color.PeachPuff;
            this.hotItemStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(128)))), ((int)(((byte)(201)))));
            // 
            // pnlProjects
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            this.pnlProjects.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlProjects.Controls.Add(this.picProjectLoading);
            this.pnlProjects.Controls.Add(this.olvProjectList);
            this.pnlProjects.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlProjects.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.pnlProjects.Location = new System.Drawing.Point(1, 1);
            this.pnlProjects.Name = "pnlProjects";
            this.pnlProjects.Size = new System.Drawing.Size(392, 371);
            this.pnlProjects.TabIndex = 5;
            // 
            // picProjectLoading
            // 
            this.picProjectLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picProjectLoading.BackColor = System.Drawing.Color.Transparent;
            this.picProjectLoading.Image = ((System.Drawing.Image)(resources.GetObject("picProjectLoading.Image")));
            this.picProjectLoading.Location = new System.Drawing.Point(183, 186);
            this.picProjectLoading.Name = "picProjectLoading";
            this.picProjectLoading.Size = new System.Drawing.Size(32, 32);
            this.picProjectLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picProjectLoading.TabIndex = 90;
            this.picProjectLoading.TabStop = false;
            this.picProjectLoading.Visible = false;
            // 
            // olvProjectList
            // 
            this.olvProjectList.AllowSelectNullItem = false;
            this.olvProjectList.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(243)))), ((int)(((byte)(248)))));
            this.olvProjectList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvProjectList.CellEditUseWholeCell = false;
            this.olvProjectList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvProjectList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvProjectList.EmptyListMsg = "未查询到项目信息";
            this.olvProjectList.EmptyListMsgFont = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.olvProjectList.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvProjectList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.olvProjectList.FullRowSelect = true;
            this.olvProjectList.GridLineStyle.HasLeftLine = false;
            this.olvProjectList.GridLineStyle.HasRightLine = false;
            this.olvProjectList.GridLineStyle.HasTopLine = false;
            this.olvProjectList.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvProjectList.HeaderMaximumHeight = 40;
            this.olvProjectList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvProjectList.HeaderWordWrap = true;
            this.olvProjectList.HideSelection = false;
            this.olvProjectList.HotItemStyle = this.hotItemStyle;
            this.olvProjectList.Location = new System.Drawing.Point(0, 0);
            this.olvProjectList.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.olvProjectList.MultiSelect = false;
            this.olvProjectList.Name = "olvProjectList";
            this.olvProjectList.RowHeight = 30;
            this.olvProjectList.Scrollable = false;
            this.olvProjectList.SelectedBackColor = System.Drawing.Color.PeachPuff;
            this.olvProjectList.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(128)))), ((int)(((byte)(201)))));
            this.olvProjectList.ShowGroups = false;
            this.olvProjectList.ShowSortIndicators = false;
            this.olvProjectList.Size = new System.Drawing.Size(392, 371);
            this.olvProjectList.TabIndex = 89;
            this.olvProjectList.TabStop = false;
            this.olvProjectList.UseAlternatingBackColors = true;
            this.olvProjectList.UseCompatibleStateImageBehavior = false;
            this.olvProjectList.UseHotItem = true;
            this.olvProjectList.View = System.Windows.Forms.View.Details;
            this.olvProjectList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvProjectList_CellClick);
            // 
            // pnlTail
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlTail.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlTail.Controls.Add(this.ctrlPage);
            this.pnlTail.Controls.Add(this.btnCancel);
            this.pnlTail.Controls.Add(this.btnSure);
            this.pnlTail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.pnlTail.Location = new System.Drawing.Point(1, 464);
            this.pnlTail.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTail.Name = "pnlTail";
            this.pnlTail.Padding = new System.Windows.Forms.Padding(1);
            this.pnlTail.Size = new System.Drawing.Size(786, 81);
            this.pnlTail.TabIndex = 6;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(128)))), ((int)(((byte)(201)))));
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(387, 44);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 27);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSure
            // 
            this.btnSure.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSure.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(128)))), ((int)(((byte)(201)))));
            this.btnSure.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSure.FlatAppearance.BorderSize = 0;
            this.btnSure.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSure.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSure.ForeColor = System.Drawing.Color.White;
            this.btnSure.Location = new System.Drawing.Point(289, 44);
            this.btnSure.Name = "btnSure";
            this.btnSure.Size = new System.Drawing.Size(85, 27);
            this.btnSure.TabIndex = 3;
            this.btnSure.Text = "确定";
            this.btnSure.UseVisualStyleBackColor = false;
            this.btnSure.Click += new System.EventHandler(this.btnSure_Click);
            // 
            // pnlHead
            // 
            tBorderRenderStyle5.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlHead.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlHead.Controls.Add(this.panelEx2);
            this.pnlHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHead.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.pnlHead.Location = new System.Drawing.Point(1, 30);
            this.pnlHead.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Padding = new System.Windows.Forms.Padding(1);
            this.pnlHead.Size = new System.Drawing.Size(786, 61);
            this.pnlHead.TabIndex = 7;
            // 
            // panelEx2
            // 
            this.panelEx2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(128)))), ((int)(((byte)(201)))));
            tBorderRenderStyle6.LineWidth = 0.5F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx2.Controls.Add(this.txtTenderName);
            this.panelEx2.Controls.Add(this.btnSearch);
            this.panelEx2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.panelEx2.Location = new System.Drawing.Point(143, 12);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx2.Size = new System.Drawing.Size(500, 35);
            this.panelEx2.TabIndex = 2;
            // 
            // txtTenderName
            // 
            this.txtTenderName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTenderName.BackColor = System.Drawing.Color.White;
            this.txtTenderName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTenderName.ForeColor = System.Drawing.Color.LightGray;
            this.txtTenderName.Location = new System.Drawing.Point(4, 8);
            this.txtTenderName.Name = "txtTenderName";
            this.txtTenderName.Size = new System.Drawing.Size(404, 19);
            this.txtTenderName.TabIndex = 3;
            this.txtTenderName.Text = "请输入项目名称";
            this.txtTenderName.TextChanged += new System.EventHandler(this.txtTenderName_TextChanged);
            this.txtTenderName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTenderName_KeyPress);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(128)))), ((int)(((byte)(201)))));
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSearch.FlatAppearance.BorderSize = 0;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(414, 1);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(85, 33);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(128)))), ((int)(((byte)(201)))));
            headerStateStyle1.ForeColor = System.Drawing.Color.White;
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(128)))), ((int)(((byte)(201)))));
            headerStateStyle2.ForeColor = System.Drawing.Color.White;
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // ctrlPage
            // 
            this.ctrlPage.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.ctrlPage.BackColor = System.Drawing.Color.White;
            this.ctrlPage.CurrentPageNumber = 1;
            this.ctrlPage.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlPage.Location = new System.Drawing.Point(135, 7);
            this.ctrlPage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlPage.Name = "ctrlPage";
            this.ctrlPage.PageCount = 0;
            this.ctrlPage.PageSize = 10;
            this.ctrlPage.RecordCount = 0;
            this.ctrlPage.Size = new System.Drawing.Size(491, 28);
            this.ctrlPage.TabIndex = 5;
            this.ctrlPage.EventTurnPage += new WELRITEC.MaterialsManager.Controls.CtrlPage.TurnPage(this.ctrlPage_EventTurnPage);
            // 
            // FrmProjectsAndPackages
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(788, 547);
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlTail);
            this.Controls.Add(this.pnlHead);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowBorder = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(788, 547);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(788, 547);
            this.Name = "FrmProjectsAndPackages";
            this.Radius = 8;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "选择项目及包件";
            this.TopMost = true;
            this.pnlBody.ResumeLayout(false);
            this.pnlPackages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPackageLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvPackageList)).EndInit();
            this.pnlProjects.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picProjectLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvProjectList)).EndInit();
            this.pnlTail.ResumeLayout(false);
            this.pnlHead.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlBody;
        private Comm.Controls.VCL.PanelEx pnlPackages;
        private System.Windows.Forms.PictureBox picPackageLoading;
        private ObjectListViewEx.ObjectListView olvPackageList;
        private Comm.Controls.VCL.PanelEx pnlProjects;
        private System.Windows.Forms.PictureBox picProjectLoading;
        private ObjectListViewEx.ObjectListView olvProjectList;
        private Comm.Controls.VCL.PanelEx pnlTail;
        private WELRITEC.MaterialsManager.Controls.CtrlPage ctrlPage;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSure;
        private Comm.Controls.VCL.PanelEx pnlHead;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.TextBox txtTenderName;
        private System.Windows.Forms.Button btnSearch;
        private ObjectListViewEx.HotItemStyle hotItemStyle;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
    }
}
