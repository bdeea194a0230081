namespace WELRITEC.StructuralIndicators.Controls
{
    partial class CtrlEvaluationPoint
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

        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.lblSelect = new System.Windows.Forms.Label();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.olvEvaluationPointList = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.hotItemStyle1 = new ObjectListViewEx.HotItemStyle();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvEvaluationPointList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.pictureBox1);
            this.panelEx1.Controls.Add(this.lblSelect);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(681, 25);
            this.panelEx1.TabIndex = 0;
            // 
            // lblSelect
            // 
            this.lblSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSelect.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSelect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSelect.Location = new System.Drawing.Point(19, 1);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(41, 23);
            this.lblSelect.TabIndex = 0;
            this.lblSelect.Text = "选择";
            this.lblSelect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSelect.Click += new System.EventHandler(this.LblSelect_Click);
            // 
            // panelEx2
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx2.Controls.Add(this.olvEvaluationPointList);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(0, 25);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(681, 236);
            this.panelEx2.TabIndex = 1;
            // 
            // olvEvaluationPointList
            // 
            this.olvEvaluationPointList.AllowSelectNullItem = false;
            this.olvEvaluationPointList.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.olvEvaluationPointList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvEvaluationPointList.CellEditUseWholeCell = false;
            this.olvEvaluationPointList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvEvaluationPointList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvEvaluationPointList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvEvaluationPointList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.olvEvaluationPointList.FullRowSelect = true;
            this.olvEvaluationPointList.GridLineStyle.HasTopLine = false;
            this.olvEvaluationPointList.GridLineStyle.LineColor = System.Drawing.Color.Gainsboro;
            this.olvEvaluationPointList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvEvaluationPointList.HeaderMaximumHeight = 40;
            this.olvEvaluationPointList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvEvaluationPointList.HeaderWordWrap = true;
            this.olvEvaluationPointList.HideSelection = false;
            this.olvEvaluationPointList.HotItemStyle = this.hotItemStyle1;
            this.olvEvaluationPointList.Location = new System.Drawing.Point(0, 0);
            this.olvEvaluationPointList.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.olvEvaluationPointList.MultiSelect = false;
            this.olvEvaluationPointList.Name = "olvEvaluationPointList";
            this.olvEvaluationPointList.RowHeight = 26;
            this.olvEvaluationPointList.SelectColumnsOnRightClick = false;
            this.olvEvaluationPointList.SelectColumnsOnRightClickBehaviour = ObjectListViewEx.ObjectListView.ColumnSelectBehaviour.None;
            this.olvEvaluationPointList.SelectedBackColor = System.Drawing.Color.LightGray;
            this.olvEvaluationPointList.SelectedForeColor = System.Drawing.Color.Black;
            this.olvEvaluationPointList.ShowGroups = false;
            this.olvEvaluationPointList.ShowSortIndicators = false;
            this.olvEvaluationPointList.Size = new System.Drawing.Size(681, 236);
            this.olvEvaluationPointList.TabIndex = 91;
            this.olvEvaluationPointList.TabStop = false;
            this.olvEvaluationPointList.UseAlternatingBackColors = true;
            this.olvEvaluationPointList.UseCompatibleStateImageBehavior = false;
            this.olvEvaluationPointList.UseHotItem = true;
            this.olvEvaluationPointList.View = System.Windows.Forms.View.Details;
            this.olvEvaluationPointList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.OlvEvaluationPointList_CellClick);
            this.olvEvaluationPointList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.OlvEvaluationPointList_CellOver);
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            headerStateStyle1.ForeColor = System.Drawing.Color.Black;
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            headerStateStyle2.ForeColor = System.Drawing.Color.Black;
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // hotItemStyle1
            // 
            this.hotItemStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.hotItemStyle1.ForeColor = System.Drawing.Color.Black;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WELRITEC.StructuralIndicators.Properties.Resources.add;
            this.pictureBox1.Location = new System.Drawing.Point(6, 1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(17, 23);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // CtrlEvaluationPoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CtrlEvaluationPoint";
            this.Size = new System.Drawing.Size(681, 261);
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvEvaluationPointList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.Label lblSelect;
        private ObjectListViewEx.ObjectListView olvEvaluationPointList;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        private System.Windows.Forms.PictureBox pictureBox1;
        private ObjectListViewEx.HotItemStyle hotItemStyle1;
    }
}
