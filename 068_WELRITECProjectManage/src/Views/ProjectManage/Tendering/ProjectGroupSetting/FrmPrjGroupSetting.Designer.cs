namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.ProjectGroupSetting
{
    partial class FrmPrjGroupSetting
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
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrjGroupSetting));
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.olvPermissionList = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.pnlHead = new Comm.Controls.VCL.PanelEx();
            this.btnAdd = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.pnlTail = new Comm.Controls.VCL.PanelEx();
            this.btnSave = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvPermissionList)).BeginInit();
            this.pnlHead.SuspendLayout();
            this.pnlTail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle1.LineWidth = 1F;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMain.Controls.Add(this.olvPermissionList);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlMain.Location = new System.Drawing.Point(0, 42);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(1);
            this.pnlMain.Size = new System.Drawing.Size(669, 343);
            this.pnlMain.TabIndex = 85;
            // 
            // olvPermissionList
            // 
            this.olvPermissionList.AllowSelectNullItem = false;
            this.olvPermissionList.AlternateRowBackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            this.olvPermissionList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvPermissionList.CellEditUseWholeCell = false;
            this.olvPermissionList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvPermissionList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvPermissionList.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvPermissionList.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.olvPermissionList.FullRowSelect = true;
            this.olvPermissionList.GridLineStyle.HasLeftLine = false;
            this.olvPermissionList.GridLineStyle.HasRightLine = false;
            this.olvPermissionList.GridLineStyle.HasTopLine = false;
            this.olvPermissionList.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvPermissionList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvPermissionList.HeaderMaximumHeight = 40;
            this.olvPermissionList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvPermissionList.HeaderWordWrap = true;
            this.olvPermissionList.HideSelection = false;
            this.olvPermissionList.Location = new System.Drawing.Point(1, 1);
            this.olvPermissionList.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.olvPermissionList.MultiSelect = false;
            this.olvPermissionList.Name = "olvPermissionList";
            this.olvPermissionList.RowHeight = 28;
            this.olvPermissionList.Scrollable = false;
            this.olvPermissionList.SelectColumnsOnRightClick = false;
            this.olvPermissionList.SelectColumnsOnRightClickBehaviour = ObjectListViewEx.ObjectListView.ColumnSelectBehaviour.None;
            this.olvPermissionList.SelectedBackColor = System.Drawing.Color.PeachPuff;
            this.olvPermissionList.SelectedForeColor = System.Drawing.Color.FromArgb(93, 128, 201);
            this.olvPermissionList.ShowGroups = false;
            this.olvPermissionList.ShowSortIndicators = false;
            this.olvPermissionList.Size = new System.Drawing.Size(667, 341);
            this.olvPermissionList.TabIndex = 145;
            this.olvPermissionList.TabStop = false;
            this.olvPermissionList.UseAlternatingBackColors = true;
            this.olvPermissionList.UseCompatibleStateImageBehavior = false;
            this.olvPermissionList.UseHotItem = true;
            this.olvPermissionList.View = System.Windows.Forms.View.Details;
            this.olvPermissionList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvPermissionList_CellClick);
            this.olvPermissionList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvPermissionList_CellOver);
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(93, 128, 201);
            headerStateStyle1.ForeColor = System.Drawing.Color.White;
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(93, 128, 201);
            headerStateStyle2.ForeColor = System.Drawing.Color.White;
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // pnlHead
            // 
            this.pnlHead.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            this.pnlHead.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlHead.Controls.Add(this.btnAdd);
            this.pnlHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHead.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlHead.Location = new System.Drawing.Point(0, 0);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Padding = new System.Windows.Forms.Padding(10);
            this.pnlHead.Size = new System.Drawing.Size(669, 42);
            this.pnlHead.TabIndex = 86;
            // 
            // btnAdd
            // 
            this.btnAdd._ForeColor = System.Drawing.Color.White;
            this.btnAdd._Radius = 9;
            this.btnAdd._Title = "添加";
            this.btnAdd.BackColor = System.Drawing.Color.FromArgb(66, 117, 171);
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdd.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnAdd.Location = new System.Drawing.Point(25, 6);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(88, 32);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnAdd_Click_Event);
            // 
            // pnlTail
            // 
            this.pnlTail.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlTail.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlTail.Controls.Add(this.btnSave);
            this.pnlTail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlTail.Location = new System.Drawing.Point(0, 385);
            this.pnlTail.Name = "pnlTail";
            this.pnlTail.Padding = new System.Windows.Forms.Padding(10);
            this.pnlTail.Size = new System.Drawing.Size(669, 38);
            this.pnlTail.TabIndex = 87;
            // 
            // btnSave
            // 
            this.btnSave._ForeColor = System.Drawing.Color.White;
            this.btnSave._Radius = 9;
            this.btnSave._Title = "保存";
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(66, 117, 171);
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSave.Location = new System.Drawing.Point(299, 2);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(88, 32);
            this.btnSave.TabIndex = 5;
            this.btnSave.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnSave_Click_Event);
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(318, 195);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 146;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // FrmPrjGroupSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(669, 423);
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlHead);
            this.Controls.Add(this.pnlTail);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FrmPrjGroupSetting";
            this.Text = "项目权限分配";
            this.Load += new System.EventHandler(this.FrmPrjGroupSetting_Load);
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvPermissionList)).EndInit();
            this.pnlHead.ResumeLayout(false);
            this.pnlTail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.VCL.PanelEx pnlHead;
        private Comm.Controls.VCL.PanelEx pnlTail;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnAdd;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnSave;
        private ObjectListViewEx.ObjectListView olvPermissionList;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        private System.Windows.Forms.PictureBox picLoading;
    }
}
