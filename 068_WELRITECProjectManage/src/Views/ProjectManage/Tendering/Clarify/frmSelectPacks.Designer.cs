namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Clarify
{
    partial class frmSelectPacks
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
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle1 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TTextBoxBorderRenderStyle tTextBoxBorderRenderStyle2 = new Comm.Controls.VCL.TTextBoxBorderRenderStyle();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.olvPacks = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.panelEx11 = new Comm.Controls.VCL.PanelEx();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnNO = new System.Windows.Forms.Button();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.btnSearch = new System.Windows.Forms.Button();
            this.panelEx13 = new Comm.Controls.VCL.PanelEx();
            this.textBoxEx2 = new Comm.Controls.VCL.TextBoxEx();
            this.label3 = new System.Windows.Forms.Label();
            this.panelEx12 = new Comm.Controls.VCL.PanelEx();
            this.textBoxEx1 = new Comm.Controls.VCL.TextBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.panelEx1.SuspendLayout();
            this.panelEx4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvPacks)).BeginInit();
            this.panelEx11.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx13.SuspendLayout();
            this.panelEx12.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.panelEx4);
            this.panelEx1.Controls.Add(this.panelEx11);
            this.panelEx1.Controls.Add(this.panelEx3);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.panelEx1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.panelEx1.Location = new System.Drawing.Point(1, 30);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(612, 353);
            this.panelEx1.TabIndex = 0;
            // 
            // panelEx4
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx4.Controls.Add(this.olvPacks);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx4.Location = new System.Drawing.Point(0, 50);
            this.panelEx4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(612, 268);
            this.panelEx4.TabIndex = 10;
            // 
            // olvPacks
            // 
            this.olvPacks.AllowSelectNullItem = false;
            this.olvPacks.AlternateRowBackColor = System.Drawing.Color.FromArgb(240, 243, 248);
            this.olvPacks.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvPacks.CellEditUseWholeCell = false;
            this.olvPacks.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvPacks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvPacks.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvPacks.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.olvPacks.FullRowSelect = true;
            this.olvPacks.GridLineStyle.HasLeftLine = false;
            this.olvPacks.GridLineStyle.HasRightLine = false;
            this.olvPacks.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvPacks.HeaderFormatStyle = this.headerFormatStyle;
            this.olvPacks.HeaderMaximumHeight = 40;
            this.olvPacks.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvPacks.HeaderWordWrap = true;
            this.olvPacks.HideSelection = false;
            this.olvPacks.Location = new System.Drawing.Point(0, 0);
            this.olvPacks.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.olvPacks.MultiSelect = false;
            this.olvPacks.Name = "olvPacks";
            this.olvPacks.RowHeight = 28;
            this.olvPacks.SelectedBackColor = System.Drawing.Color.PeachPuff;
            this.olvPacks.SelectedForeColor = System.Drawing.Color.FromArgb(93, 128, 201);
            this.olvPacks.ShowGroups = false;
            this.olvPacks.ShowSortIndicators = false;
            this.olvPacks.Size = new System.Drawing.Size(612, 268);
            this.olvPacks.TabIndex = 96;
            this.olvPacks.TabStop = false;
            this.olvPacks.UseAlternatingBackColors = true;
            this.olvPacks.UseCompatibleStateImageBehavior = false;
            this.olvPacks.UseHotItem = true;
            this.olvPacks.View = System.Windows.Forms.View.Details;
            this.olvPacks.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.olvPacks_ItemChecked);
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(233, 239, 247);
            headerStateStyle1.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(233, 239, 247);
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // panelEx11
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            this.panelEx11.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx11.Controls.Add(this.btnOK);
            this.panelEx11.Controls.Add(this.btnNO);
            this.panelEx11.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx11.Location = new System.Drawing.Point(0, 318);
            this.panelEx11.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Size = new System.Drawing.Size(612, 35);
            this.panelEx11.TabIndex = 9;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(46, 112, 180);
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOK.Location = new System.Drawing.Point(447, 4);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 4, 19, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(72, 27);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确认";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnNO
            // 
            this.btnNO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNO.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNO.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnNO.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(46, 112, 180);
            this.btnNO.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnNO.Location = new System.Drawing.Point(528, 4);
            this.btnNO.Margin = new System.Windows.Forms.Padding(3, 4, 19, 4);
            this.btnNO.Name = "btnNO";
            this.btnNO.Size = new System.Drawing.Size(74, 27);
            this.btnNO.TabIndex = 4;
            this.btnNO.Text = "取消";
            this.btnNO.UseVisualStyleBackColor = true;
            this.btnNO.Click += new System.EventHandler(this.btnNO_Click);
            // 
            // panelEx3
            // 
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx3.Controls.Add(this.btnSearch);
            this.panelEx3.Controls.Add(this.panelEx13);
            this.panelEx3.Controls.Add(this.label3);
            this.panelEx3.Controls.Add(this.panelEx12);
            this.panelEx3.Controls.Add(this.label2);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(0, 0);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(612, 50);
            this.panelEx3.TabIndex = 1;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(46, 112, 180);
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSearch.Location = new System.Drawing.Point(518, 10);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(3, 4, 19, 4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(84, 28);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // panelEx13
            // 
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx13.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx13.Controls.Add(this.textBoxEx2);
            this.panelEx13.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx13.Location = new System.Drawing.Point(317, 0);
            this.panelEx13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx13.Name = "panelEx13";
            this.panelEx13.Size = new System.Drawing.Size(126, 50);
            this.panelEx13.TabIndex = 3;
            // 
            // textBoxEx2
            // 
            this.textBoxEx2.AllowReturn = false;
            tTextBoxBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle1.LineWidth = 1F;
            this.textBoxEx2.BorderRenderStyle = tTextBoxBorderRenderStyle1;
            this.textBoxEx2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxEx2.Location = new System.Drawing.Point(6, 13);
            this.textBoxEx2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxEx2.Multiline = true;
            this.textBoxEx2.Name = "textBoxEx2";
            this.textBoxEx2.Size = new System.Drawing.Size(117, 23);
            this.textBoxEx2.TabIndex = 1;
            this.textBoxEx2.TextMargin = new System.Windows.Forms.Padding(1);
            this.textBoxEx2.WordWrap = false;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Left;
            this.label3.Location = new System.Drawing.Point(230, 0);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(19, 0, 0, 0);
            this.label3.Size = new System.Drawing.Size(87, 50);
            this.label3.TabIndex = 2;
            this.label3.Text = "标段名称";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelEx12
            // 
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.panelEx12.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx12.Controls.Add(this.textBoxEx1);
            this.panelEx12.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx12.Location = new System.Drawing.Point(85, 0);
            this.panelEx12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx12.Name = "panelEx12";
            this.panelEx12.Size = new System.Drawing.Size(145, 50);
            this.panelEx12.TabIndex = 1;
            // 
            // textBoxEx1
            // 
            this.textBoxEx1.AllowReturn = false;
            tTextBoxBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tTextBoxBorderRenderStyle2.LineWidth = 1F;
            this.textBoxEx1.BorderRenderStyle = tTextBoxBorderRenderStyle2;
            this.textBoxEx1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxEx1.Location = new System.Drawing.Point(6, 14);
            this.textBoxEx1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textBoxEx1.Multiline = true;
            this.textBoxEx1.Name = "textBoxEx1";
            this.textBoxEx1.Size = new System.Drawing.Size(134, 23);
            this.textBoxEx1.TabIndex = 0;
            this.textBoxEx1.TextMargin = new System.Windows.Forms.Padding(1);
            this.textBoxEx1.WordWrap = false;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(19, 0, 0, 0);
            this.label2.Size = new System.Drawing.Size(85, 50);
            this.label2.TabIndex = 0;
            this.label2.Text = "标段编号";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmSelectPacks
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CanResize = false;
            this.ClientSize = new System.Drawing.Size(614, 385);
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectPacks";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择标包";
            this.TopMost = true;
            this.panelEx1.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvPacks)).EndInit();
            this.panelEx11.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx13.ResumeLayout(false);
            this.panelEx13.PerformLayout();
            this.panelEx12.ResumeLayout(false);
            this.panelEx12.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx panelEx11;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnNO;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.Button btnSearch;
        private Comm.Controls.VCL.PanelEx panelEx13;
        private Comm.Controls.VCL.TextBoxEx textBoxEx2;
        private System.Windows.Forms.Label label3;
        private Comm.Controls.VCL.PanelEx panelEx12;
        private Comm.Controls.VCL.TextBoxEx textBoxEx1;
        private System.Windows.Forms.Label label2;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private ObjectListViewEx.ObjectListView olvPacks;
    }
}
