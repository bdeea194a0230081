namespace WELRITEC.ProjectManage.Views.TenderBulletinList
{
    partial class FrmAppendInvitation
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAppendInvitation));
            this.pnlHead = new Comm.Controls.VCL.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlSelectedSupplierList = new Comm.Controls.VCL.PanelEx();
            this.pnlMiddle = new Comm.Controls.VCL.PanelEx();
            this.btnAddInviter = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.pnlSupplierList = new Comm.Controls.VCL.PanelEx();
            this.olvPackSupplierList = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.olvSupplierList = new ObjectListViewEx.ObjectListView();
            this.pnlTail = new Comm.Controls.VCL.PanelEx();
            this.btnBack = new WELRITEC.ProjectManage.UserControls.CtrlRoundLabel();
            this.btnSubmit = new WELRITEC.ProjectManage.UserControls.CtrlRoundPanel(this.components);
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.pnlHead.SuspendLayout();
            this.pnlMiddle.SuspendLayout();
            this.pnlSupplierList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvPackSupplierList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvSupplierList)).BeginInit();
            this.pnlTail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHead
            // 
            this.pnlHead.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            this.pnlHead.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlHead.Controls.Add(this.label1);
            this.pnlHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHead.ForeColor = System.Drawing.Color.Black;
            this.pnlHead.Location = new System.Drawing.Point(10, 10);
            this.pnlHead.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new System.Drawing.Size(714, 38);
            this.pnlHead.TabIndex = 105;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label1.Location = new System.Drawing.Point(20, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "已选投标人";
            // 
            // pnlSelectedSupplierList
            // 
            this.pnlSelectedSupplierList.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle2.LineWidth = 1F;
            this.pnlSelectedSupplierList.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlSelectedSupplierList.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSelectedSupplierList.ForeColor = System.Drawing.Color.Black;
            this.pnlSelectedSupplierList.Location = new System.Drawing.Point(10, 48);
            this.pnlSelectedSupplierList.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlSelectedSupplierList.Name = "pnlSelectedSupplierList";
            this.pnlSelectedSupplierList.Padding = new System.Windows.Forms.Padding(1);
            this.pnlSelectedSupplierList.Size = new System.Drawing.Size(714, 184);
            this.pnlSelectedSupplierList.TabIndex = 106;
            // 
            // pnlMiddle
            // 
            this.pnlMiddle.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlMiddle.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlMiddle.Controls.Add(this.btnAddInviter);
            this.pnlMiddle.Controls.Add(this.label2);
            this.pnlMiddle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMiddle.ForeColor = System.Drawing.Color.Black;
            this.pnlMiddle.Location = new System.Drawing.Point(10, 232);
            this.pnlMiddle.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlMiddle.Name = "pnlMiddle";
            this.pnlMiddle.Size = new System.Drawing.Size(714, 38);
            this.pnlMiddle.TabIndex = 107;
            // 
            // btnAddInviter
            // 
            this.btnAddInviter._ForeColor = System.Drawing.Color.White;
            this.btnAddInviter._Radius = 9;
            this.btnAddInviter._Title = "新增";
            this.btnAddInviter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(102)))), ((int)(((byte)(219)))));
            this.btnAddInviter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddInviter.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnAddInviter.Location = new System.Drawing.Point(122, 3);
            this.btnAddInviter.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnAddInviter.Name = "btnAddInviter";
            this.btnAddInviter.Size = new System.Drawing.Size(88, 30);
            this.btnAddInviter.TabIndex = 5;
            this.btnAddInviter.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnAddInviter_Click_Event);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label2.Location = new System.Drawing.Point(20, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "追加邀请名单";
            // 
            // pnlSupplierList
            // 
            this.pnlSupplierList.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle4.LineWidth = 1F;
            this.pnlSupplierList.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlSupplierList.Controls.Add(this.olvPackSupplierList);
            this.pnlSupplierList.Controls.Add(this.olvSupplierList);
            this.pnlSupplierList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSupplierList.ForeColor = System.Drawing.Color.Black;
            this.pnlSupplierList.Location = new System.Drawing.Point(10, 270);
            this.pnlSupplierList.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlSupplierList.Name = "pnlSupplierList";
            this.pnlSupplierList.Padding = new System.Windows.Forms.Padding(1);
            this.pnlSupplierList.Size = new System.Drawing.Size(714, 121);
            this.pnlSupplierList.TabIndex = 108;
            // 
            // olvPackSupplierList
            // 
            this.olvPackSupplierList.AllowSelectNullItem = false;
            this.olvPackSupplierList.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(249)))), ((int)(((byte)(252)))));
            this.olvPackSupplierList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvPackSupplierList.CellEditUseWholeCell = false;
            this.olvPackSupplierList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvPackSupplierList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvPackSupplierList.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvPackSupplierList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(98)))), ((int)(((byte)(102)))));
            this.olvPackSupplierList.FullRowSelect = true;
            this.olvPackSupplierList.GridLineStyle.HasTopLine = false;
            this.olvPackSupplierList.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(230)))), ((int)(((byte)(236)))));
            this.olvPackSupplierList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvPackSupplierList.HeaderMaximumHeight = 40;
            this.olvPackSupplierList.HeaderMinimumHeight = 40;
            this.olvPackSupplierList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvPackSupplierList.HeaderWordWrap = true;
            this.olvPackSupplierList.HideSelection = false;
            this.olvPackSupplierList.Location = new System.Drawing.Point(1, 1);
            this.olvPackSupplierList.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.olvPackSupplierList.MultiSelect = false;
            this.olvPackSupplierList.Name = "olvPackSupplierList";
            this.olvPackSupplierList.RowHeight = 40;
            this.olvPackSupplierList.SelectColumnsOnRightClick = false;
            this.olvPackSupplierList.SelectColumnsOnRightClickBehaviour = ObjectListViewEx.ObjectListView.ColumnSelectBehaviour.None;
            this.olvPackSupplierList.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(236)))), ((int)(((byte)(230)))));
            this.olvPackSupplierList.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(98)))), ((int)(((byte)(102)))));
            this.olvPackSupplierList.ShowGroups = false;
            this.olvPackSupplierList.ShowSortIndicators = false;
            this.olvPackSupplierList.Size = new System.Drawing.Size(712, 119);
            this.olvPackSupplierList.TabIndex = 146;
            this.olvPackSupplierList.TabStop = false;
            this.olvPackSupplierList.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(236)))), ((int)(((byte)(230)))));
            this.olvPackSupplierList.UnfocusedSelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(98)))), ((int)(((byte)(102)))));
            this.olvPackSupplierList.UseAlternatingBackColors = true;
            this.olvPackSupplierList.UseCompatibleStateImageBehavior = false;
            this.olvPackSupplierList.UseHotItem = true;
            this.olvPackSupplierList.View = System.Windows.Forms.View.Details;
            this.olvPackSupplierList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvPackSupplierList_CellClick);
            this.olvPackSupplierList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvPackSupplierList_CellOver);
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            headerStateStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // olvSupplierList
            // 
            this.olvSupplierList.AllowSelectNullItem = false;
            this.olvSupplierList.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(249)))), ((int)(((byte)(252)))));
            this.olvSupplierList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvSupplierList.CellEditUseWholeCell = false;
            this.olvSupplierList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvSupplierList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvSupplierList.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvSupplierList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(98)))), ((int)(((byte)(102)))));
            this.olvSupplierList.FullRowSelect = true;
            this.olvSupplierList.GridLineStyle.HasTopLine = false;
            this.olvSupplierList.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(230)))), ((int)(((byte)(236)))));
            this.olvSupplierList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvSupplierList.HeaderMaximumHeight = 40;
            this.olvSupplierList.HeaderMinimumHeight = 40;
            this.olvSupplierList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvSupplierList.HeaderWordWrap = true;
            this.olvSupplierList.HideSelection = false;
            this.olvSupplierList.Location = new System.Drawing.Point(1, 1);
            this.olvSupplierList.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.olvSupplierList.MultiSelect = false;
            this.olvSupplierList.Name = "olvSupplierList";
            this.olvSupplierList.RowHeight = 40;
            this.olvSupplierList.SelectColumnsOnRightClick = false;
            this.olvSupplierList.SelectColumnsOnRightClickBehaviour = ObjectListViewEx.ObjectListView.ColumnSelectBehaviour.None;
            this.olvSupplierList.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(236)))), ((int)(((byte)(230)))));
            this.olvSupplierList.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(98)))), ((int)(((byte)(102)))));
            this.olvSupplierList.ShowGroups = false;
            this.olvSupplierList.ShowSortIndicators = false;
            this.olvSupplierList.Size = new System.Drawing.Size(712, 119);
            this.olvSupplierList.TabIndex = 145;
            this.olvSupplierList.TabStop = false;
            this.olvSupplierList.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(236)))), ((int)(((byte)(230)))));
            this.olvSupplierList.UnfocusedSelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(98)))), ((int)(((byte)(102)))));
            this.olvSupplierList.UseAlternatingBackColors = true;
            this.olvSupplierList.UseCompatibleStateImageBehavior = false;
            this.olvSupplierList.UseHotItem = true;
            this.olvSupplierList.View = System.Windows.Forms.View.Details;
            this.olvSupplierList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvSupplierList_CellClick);
            this.olvSupplierList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvSupplierList_CellOver);
            // 
            // pnlTail
            // 
            this.pnlTail.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlTail.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlTail.Controls.Add(this.btnBack);
            this.pnlTail.Controls.Add(this.btnSubmit);
            this.pnlTail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlTail.ForeColor = System.Drawing.Color.Black;
            this.pnlTail.Location = new System.Drawing.Point(10, 391);
            this.pnlTail.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlTail.Name = "pnlTail";
            this.pnlTail.Size = new System.Drawing.Size(714, 40);
            this.pnlTail.TabIndex = 109;
            // 
            // btnBack
            // 
            this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnBack.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(123)))), ((int)(((byte)(208)))));
            this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBack.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(123)))), ((int)(((byte)(208)))));
            this.btnBack.Location = new System.Drawing.Point(258, 2);
            this.btnBack.Name = "btnBack";
            this.btnBack.Radius = 6;
            this.btnBack.RoundeStyle = WELRITEC.ProjectManage.UserControls.CtrlRoundLabel.RoundStyle.All;
            this.btnBack.Size = new System.Drawing.Size(100, 34);
            this.btnBack.TabIndex = 125;
            this.btnBack.Text = "返回";
            this.btnBack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit._ForeColor = System.Drawing.Color.White;
            this.btnSubmit._Radius = 9;
            this.btnSubmit._Title = "提交";
            this.btnSubmit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSubmit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(102)))), ((int)(((byte)(219)))));
            this.btnSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSubmit.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSubmit.Location = new System.Drawing.Point(373, 2);
            this.btnSubmit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(100, 34);
            this.btnSubmit.TabIndex = 5;
            this.btnSubmit.Click_Event += new System.Windows.Forms.MouseEventHandler(this.btnSubmit_Click_Event);
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(351, 204);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 147;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // FrmAppendInvitation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(734, 441);
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.pnlSupplierList);
            this.Controls.Add(this.pnlTail);
            this.Controls.Add(this.pnlMiddle);
            this.Controls.Add(this.pnlSelectedSupplierList);
            this.Controls.Add(this.pnlHead);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FrmAppendInvitation";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.Text = "FrmAppendInvitation";
            this.SizeChanged += new System.EventHandler(this.FrmAppendInvitation_SizeChanged);
            this.pnlHead.ResumeLayout(false);
            this.pnlHead.PerformLayout();
            this.pnlMiddle.ResumeLayout(false);
            this.pnlMiddle.PerformLayout();
            this.pnlSupplierList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvPackSupplierList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvSupplierList)).EndInit();
            this.pnlTail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public Comm.Controls.VCL.PanelEx pnlHead;
        private System.Windows.Forms.Label label1;
        public Comm.Controls.VCL.PanelEx pnlSelectedSupplierList;
        public Comm.Controls.VCL.PanelEx pnlMiddle;
        private System.Windows.Forms.Label label2;
        public Comm.Controls.VCL.PanelEx pnlSupplierList;
        public Comm.Controls.VCL.PanelEx pnlTail;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnSubmit;
        private ObjectListViewEx.ObjectListView olvSupplierList;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundPanel btnAddInviter;
        private ObjectListViewEx.ObjectListView olvPackSupplierList;
        private System.Windows.Forms.PictureBox picLoading;
        private WELRITEC.ProjectManage.UserControls.CtrlRoundLabel btnBack;
    }
}
