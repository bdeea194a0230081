namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Exploration
{
    partial class frmPacksSelect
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

        #region 窗体设计器生成的代码

        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            panelEx1 = new Comm.Controls.VCL.PanelEx();
            panelEx4 = new Comm.Controls.VCL.PanelEx();
            olvPackList = new ObjectListViewEx.ObjectListView();
            headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            panelEx11 = new Comm.Controls.VCL.PanelEx();
            btnOK = new System.Windows.Forms.Button();
            btnNO = new System.Windows.Forms.Button();
            panelEx3 = new Comm.Controls.VCL.PanelEx();
            panelEx5 = new Comm.Controls.VCL.PanelEx();
            textBox1 = new System.Windows.Forms.TextBox();
            panelEx2 = new Comm.Controls.VCL.PanelEx();
            txtProjectAreaName = new System.Windows.Forms.TextBox();
            btnSearch = new System.Windows.Forms.Button();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            panelEx1.SuspendLayout();
            panelEx4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)olvPackList).BeginInit();
            panelEx11.SuspendLayout();
            panelEx3.SuspendLayout();
            panelEx5.SuspendLayout();
            panelEx2.SuspendLayout();
            SuspendLayout();
            // 
            // panelEx1
            // 
            panelEx1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineWidth = 1F;
            panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            panelEx1.Controls.Add(panelEx4);
            panelEx1.Controls.Add(panelEx11);
            panelEx1.Controls.Add(panelEx3);
            panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            panelEx1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134);
            panelEx1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            panelEx1.Location = new System.Drawing.Point(1, 30);
            panelEx1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            panelEx1.Name = "panelEx1";
            panelEx1.Padding = new System.Windows.Forms.Padding(8);
            panelEx1.Size = new System.Drawing.Size(648, 368);
            panelEx1.TabIndex = 0;
            // 
            // panelEx4
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle2.LineWidth = 0.5F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            panelEx4.BorderRenderStyle = tBorderRenderStyle2;
            panelEx4.Controls.Add(olvPackList);
            panelEx4.Dock = System.Windows.Forms.DockStyle.Fill;
            panelEx4.Location = new System.Drawing.Point(8, 48);
            panelEx4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            panelEx4.Name = "panelEx4";
            panelEx4.Padding = new System.Windows.Forms.Padding(1);
            panelEx4.Size = new System.Drawing.Size(632, 272);
            panelEx4.TabIndex = 10;
            // 
            // olvPackList
            // 
            olvPackList.AllowSelectNullItem = false;
            olvPackList.AlternateRowBackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            olvPackList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            olvPackList.CellEditUseWholeCell = false;
            olvPackList.Cursor = System.Windows.Forms.Cursors.Default;
            olvPackList.Dock = System.Windows.Forms.DockStyle.Fill;
            olvPackList.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            olvPackList.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            olvPackList.FullRowSelect = true;
            olvPackList.GridLineStyle.HasLeftLine = false;
            olvPackList.GridLineStyle.HasRightLine = false;
            olvPackList.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            olvPackList.HeaderFormatStyle = headerFormatStyle;
            olvPackList.HeaderMaximumHeight = 40;
            olvPackList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            olvPackList.HeaderWordWrap = true;
            olvPackList.HideSelection = false;
            olvPackList.Location = new System.Drawing.Point(1, 1);
            olvPackList.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            olvPackList.MultiSelect = false;
            olvPackList.Name = "olvPackList";
            olvPackList.RowHeight = 28;
            olvPackList.SelectedBackColor = System.Drawing.Color.PeachPuff;
            olvPackList.SelectedForeColor = System.Drawing.Color.FromArgb(93, 128, 201);
            olvPackList.ShowGroups = false;
            olvPackList.ShowSortIndicators = false;
            olvPackList.Size = new System.Drawing.Size(630, 270);
            olvPackList.TabIndex = 96;
            olvPackList.TabStop = false;
            olvPackList.UseAlternatingBackColors = true;
            olvPackList.UseCompatibleStateImageBehavior = false;
            olvPackList.UseHotItem = true;
            olvPackList.View = System.Windows.Forms.View.Details;
            olvPackList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.olvPacks_ItemChecked);
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(233, 239, 247);
            headerStateStyle1.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(233, 239, 247);
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(64, 64, 64);
            headerFormatStyle.Normal = headerStateStyle2;
            headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // panelEx11
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle3.LineWidth = 0.5F;
            panelEx11.BorderRenderStyle = tBorderRenderStyle3;
            panelEx11.Controls.Add(btnOK);
            panelEx11.Controls.Add(btnNO);
            panelEx11.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelEx11.Location = new System.Drawing.Point(8, 320);
            panelEx11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            panelEx11.Name = "panelEx11";
            panelEx11.Size = new System.Drawing.Size(632, 40);
            panelEx11.TabIndex = 9;
            // 
            // btnOK
            // 
            btnOK.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(46, 112, 180);
            btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnOK.Location = new System.Drawing.Point(469, 7);
            btnOK.Margin = new System.Windows.Forms.Padding(3, 4, 19, 4);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(72, 27);
            btnOK.TabIndex = 2;
            btnOK.Text = "确认";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            // 
            // btnNO
            // 
            btnNO.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnNO.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            btnNO.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(46, 112, 180);
            btnNO.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnNO.Location = new System.Drawing.Point(548, 7);
            btnNO.Margin = new System.Windows.Forms.Padding(3, 4, 19, 4);
            btnNO.Name = "btnNO";
            btnNO.Size = new System.Drawing.Size(74, 27);
            btnNO.TabIndex = 1;
            btnNO.Text = "取消";
            btnNO.UseVisualStyleBackColor = true;
            btnNO.Click += btnNO_Click;
            // 
            // panelEx3
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle4.LineWidth = 0.5F;
            panelEx3.BorderRenderStyle = tBorderRenderStyle4;
            panelEx3.Controls.Add(panelEx5);
            panelEx3.Controls.Add(panelEx2);
            panelEx3.Controls.Add(btnSearch);
            panelEx3.Controls.Add(label3);
            panelEx3.Controls.Add(label2);
            panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            panelEx3.Location = new System.Drawing.Point(8, 8);
            panelEx3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            panelEx3.Name = "panelEx3";
            panelEx3.Size = new System.Drawing.Size(632, 40);
            panelEx3.TabIndex = 1;
            // 
            // panelEx5
            // 
            panelEx5.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle5.LineWidth = 0.5F;
            panelEx5.BorderRenderStyle = tBorderRenderStyle5;
            panelEx5.Controls.Add(textBox1);
            panelEx5.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            panelEx5.ForeColor = System.Drawing.Color.FromArgb(179, 187, 205);
            panelEx5.Location = new System.Drawing.Point(340, 7);
            panelEx5.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            panelEx5.Name = "panelEx5";
            panelEx5.Size = new System.Drawing.Size(200, 28);
            panelEx5.TabIndex = 4;
            // 
            // textBox1
            // 
            textBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            textBox1.BackColor = System.Drawing.Color.White;
            textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            textBox1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            textBox1.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            textBox1.Location = new System.Drawing.Point(4, 6);
            textBox1.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            textBox1.MaxLength = 50;
            textBox1.Name = "textBox1";
            textBox1.Size = new System.Drawing.Size(191, 16);
            textBox1.TabIndex = 21;
            // 
            // panelEx2
            // 
            panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle6.LineWidth = 0.5F;
            panelEx2.BorderRenderStyle = tBorderRenderStyle6;
            panelEx2.Controls.Add(txtProjectAreaName);
            panelEx2.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            panelEx2.ForeColor = System.Drawing.Color.FromArgb(179, 187, 205);
            panelEx2.Location = new System.Drawing.Point(72, 7);
            panelEx2.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            panelEx2.Name = "panelEx2";
            panelEx2.Size = new System.Drawing.Size(200, 28);
            panelEx2.TabIndex = 3;
            // 
            // txtProjectAreaName
            // 
            txtProjectAreaName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtProjectAreaName.BackColor = System.Drawing.Color.White;
            txtProjectAreaName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            txtProjectAreaName.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txtProjectAreaName.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            txtProjectAreaName.Location = new System.Drawing.Point(4, 6);
            txtProjectAreaName.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            txtProjectAreaName.MaxLength = 50;
            txtProjectAreaName.Name = "txtProjectAreaName";
            txtProjectAreaName.Size = new System.Drawing.Size(191, 16);
            txtProjectAreaName.TabIndex = 21;
            // 
            // btnSearch
            // 
            btnSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnSearch.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            btnSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(46, 112, 180);
            btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnSearch.Location = new System.Drawing.Point(548, 7);
            btnSearch.Margin = new System.Windows.Forms.Padding(3, 4, 19, 4);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new System.Drawing.Size(74, 27);
            btnSearch.TabIndex = 0;
            btnSearch.Text = "查询";
            btnSearch.UseVisualStyleBackColor = true;
            btnSearch.Click += btnSearch_Click;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(281, 13);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(56, 17);
            label3.TabIndex = 2;
            label3.Text = "标段名称";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(13, 13);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(56, 17);
            label2.TabIndex = 0;
            label2.Text = "标段编号";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmPacksSelect
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            CanResize = false;
            ClientSize = new System.Drawing.Size(650, 400);
            Controls.Add(panelEx1);
            Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 134);
            IsOpenEffect = false;
            IsShowSkinSelectBtn = false;
            IsShowToolsBtn = false;
            Location = new System.Drawing.Point(0, 0);
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(650, 400);
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(650, 400);
            Name = "frmPacksSelect";
            RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "选择标包";
            TopMost = true;
            panelEx1.ResumeLayout(false);
            panelEx4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)olvPackList).EndInit();
            panelEx11.ResumeLayout(false);
            panelEx3.ResumeLayout(false);
            panelEx3.PerformLayout();
            panelEx5.ResumeLayout(false);
            panelEx5.PerformLayout();
            panelEx2.ResumeLayout(false);
            panelEx2.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx panelEx11;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnNO;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private ObjectListViewEx.ObjectListView olvPackList;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private System.Windows.Forms.TextBox textBox1;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.TextBox txtProjectAreaName;
    }
}
