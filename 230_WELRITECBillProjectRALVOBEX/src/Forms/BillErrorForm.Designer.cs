namespace WELRITEC.BillProject.RALVOBEX.Forms
{
    partial class BillErrorForm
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BillErrorForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.ErrorCount = new System.Windows.Forms.Label();
            this.ErrorView = new ObjectListViewEx.ObjectListView();
            this.columnHeader1 = new ObjectListViewEx.OLVColumn();
            this.disp = new ObjectListViewEx.OLVColumn();
            this.content = new ObjectListViewEx.OLVColumn();
            this.CheckOkBtn = new System.Windows.Forms.Button();
            this.headerFormatStyle1 = new ObjectListViewEx.HeaderFormatStyle();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorView)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.CheckOkBtn);
            this.splitContainer1.Size = new System.Drawing.Size(797, 499);
            this.splitContainer1.SplitterDistance = 447;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 1;
            // 
            // splitContainer3
            // 
            this.splitContainer3.BackColor = System.Drawing.Color.White;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer3.Panel1.Controls.Add(this.ErrorCount);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.ErrorView);
            this.splitContainer3.Size = new System.Drawing.Size(797, 447);
            this.splitContainer3.SplitterDistance = 35;
            this.splitContainer3.SplitterWidth = 5;
            this.splitContainer3.TabIndex = 1;
            // 
            // ErrorCount
            // 
            this.ErrorCount.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ErrorCount.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ErrorCount.Location = new System.Drawing.Point(0, 5);
            this.ErrorCount.Name = "ErrorCount";
            this.ErrorCount.Padding = new System.Windows.Forms.Padding(16, 0, 0, 0);
            this.ErrorCount.Size = new System.Drawing.Size(797, 30);
            this.ErrorCount.TabIndex = 0;
            this.ErrorCount.Text = "   发现 {0} 条错误数据，请确保导入数据的正确";
            this.ErrorCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ErrorView
            // 
            this.ErrorView.AllowSelectNullItem = false;
            this.ErrorView.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ErrorView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ErrorView.CellEditActivation = ObjectListViewEx.ObjectListView.CellEditActivateMode.SingleClick;
            this.ErrorView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.disp,
            this.content});
            this.ErrorView.Cursor = System.Windows.Forms.Cursors.Default;
            this.ErrorView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ErrorView.FullRowSelect = true;
            this.ErrorView.HeaderUsesThemes = false;
            this.ErrorView.Location = new System.Drawing.Point(0, 0);
            this.ErrorView.Name = "ErrorView";
            this.ErrorView.OwnerDraw = true;
            this.ErrorView.RowHeight = 35;
            this.ErrorView.ShowGroups = false;
            this.ErrorView.Size = new System.Drawing.Size(797, 407);
            this.ErrorView.TabIndex = 0;
            this.ErrorView.UseCompatibleStateImageBehavior = false;
            this.ErrorView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.CellPadding = null;
            this.columnHeader1.HeaderFont = new System.Drawing.Font("SimSun", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.columnHeader1.IsVisible = false;
            this.columnHeader1.MaximumWidth = 0;
            this.columnHeader1.MinimumWidth = 0;
            this.columnHeader1.Sortable = false;
            this.columnHeader1.Width = 0;
            // 
            // disp
            // 
            this.disp.AspectName = "Disp";
            this.disp.CellPadding = null;
            this.disp.HeaderFont = new System.Drawing.Font("SimSun", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.disp.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.disp.ImageAspectName = "";
            this.disp.IsEditable = false;
            this.disp.Sortable = false;
            this.disp.Text = "Excel清单序号";
            this.disp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.disp.Width = 129;
            // 
            // content
            // 
            this.content.AspectName = "Content";
            this.content.CellPadding = null;
            this.content.HeaderFont = new System.Drawing.Font("SimSun", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.content.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.content.IsEditable = false;
            this.content.Sortable = false;
            this.content.Text = "错误内容";
            this.content.Width = 666;
            this.content.WordWrap = true;
            // 
            // CheckOkBtn
            // 
            this.CheckOkBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CheckOkBtn.BackColor = System.Drawing.Color.DodgerBlue;
            this.CheckOkBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CheckOkBtn.FlatAppearance.BorderColor = System.Drawing.Color.DodgerBlue;
            this.CheckOkBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CheckOkBtn.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.CheckOkBtn.Location = new System.Drawing.Point(353, 9);
            this.CheckOkBtn.Name = "CheckOkBtn";
            this.CheckOkBtn.Size = new System.Drawing.Size(74, 27);
            this.CheckOkBtn.TabIndex = 2;
            this.CheckOkBtn.Text = "关闭";
            this.CheckOkBtn.UseVisualStyleBackColor = false;
            this.CheckOkBtn.Click += new System.EventHandler(this.CheckOkBtn_Click);
            // 
            // headerFormatStyle1
            // 
            this.headerFormatStyle1.Hot = headerStateStyle1;
            this.headerFormatStyle1.Normal = headerStateStyle2;
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // BillErrorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(797, 499);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BillErrorForm";
            this.Text = "导入清单数据错误";
            this.Activated += new System.EventHandler(this.BillErrorForm_Activated);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ErrorView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.Label ErrorCount;
        private ObjectListViewEx.ObjectListView ErrorView;
        private ObjectListViewEx.OLVColumn columnHeader1;
        private ObjectListViewEx.OLVColumn disp;
        private ObjectListViewEx.OLVColumn content;
        private System.Windows.Forms.Button CheckOkBtn;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
    }
}
