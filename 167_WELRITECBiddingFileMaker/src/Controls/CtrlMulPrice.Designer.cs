namespace WELRITEC.BiddingFileMaker.Controls
{
    partial class CtrlMulPrice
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlMulPrice));
            this.grid1 = new SourceGrid.Grid();
            this.AddRow = new System.Windows.Forms.ToolStripButton();
            this.DeleteRow = new System.Windows.Forms.ToolStripButton();
            this.AddColumn = new System.Windows.Forms.ToolStripButton();
            this.DeleteColumn = new System.Windows.Forms.ToolStripButton();
            this.MarkPriceNameColumn = new System.Windows.Forms.ToolStripButton();
            this.MarkPriceColumn = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grid1
            // 
            this.grid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid1.EnableSort = false;
            this.grid1.Location = new System.Drawing.Point(0, 26);
            this.grid1.Name = "grid1";
            this.grid1.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grid1.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grid1.Size = new System.Drawing.Size(805, 451);
            this.grid1.TabIndex = 4;
            this.grid1.TabStop = true;
            this.grid1.ToolTipText = "";
            // 
            // AddRow
            // 
            this.AddRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.AddRow.Image = ((System.Drawing.Image)(resources.GetObject("AddRow.Image")));
            this.AddRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddRow.Name = "AddRow";
            this.AddRow.Size = new System.Drawing.Size(52, 23);
            this.AddRow.Text = "添加行";
            this.AddRow.Click += new System.EventHandler(this.AddRow_Click);
            // 
            // DeleteRow
            // 
            this.DeleteRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.DeleteRow.Image = ((System.Drawing.Image)(resources.GetObject("DeleteRow.Image")));
            this.DeleteRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DeleteRow.Name = "DeleteRow";
            this.DeleteRow.Size = new System.Drawing.Size(52, 23);
            this.DeleteRow.Text = "删除行";
            this.DeleteRow.Click += new System.EventHandler(this.DeleteRow_Click);
            // 
            // AddColumn
            // 
            this.AddColumn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.AddColumn.Image = ((System.Drawing.Image)(resources.GetObject("AddColumn.Image")));
            this.AddColumn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddColumn.Name = "AddColumn";
            this.AddColumn.Size = new System.Drawing.Size(52, 23);
            this.AddColumn.Text = "添加列";
            this.AddColumn.Click += new System.EventHandler(this.AddColumn_Click);
            // 
            // DeleteColumn
            // 
            this.DeleteColumn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.DeleteColumn.Image = ((System.Drawing.Image)(resources.GetObject("DeleteColumn.Image")));
            this.DeleteColumn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DeleteColumn.Name = "DeleteColumn";
            this.DeleteColumn.Size = new System.Drawing.Size(52, 23);
            this.DeleteColumn.Text = "删除列";
            this.DeleteColumn.Click += new System.EventHandler(this.DeleteColumn_Click);
            // 
            // MarkPriceNameColumn
            // 
            this.MarkPriceNameColumn.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.MarkPriceNameColumn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.MarkPriceNameColumn.Image = ((System.Drawing.Image)(resources.GetObject("MarkPriceNameColumn.Image")));
            this.MarkPriceNameColumn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MarkPriceNameColumn.Name = "MarkPriceNameColumn";
            this.MarkPriceNameColumn.Size = new System.Drawing.Size(91, 23);
            this.MarkPriceNameColumn.Text = "标记为名称列";
            this.MarkPriceNameColumn.Click += new System.EventHandler(this.MarkPriceNameColumn_Click);
            // 
            // MarkPriceColumn
            // 
            this.MarkPriceColumn.BackColor = System.Drawing.Color.Orange;
            this.MarkPriceColumn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.MarkPriceColumn.Image = ((System.Drawing.Image)(resources.GetObject("MarkPriceColumn.Image")));
            this.MarkPriceColumn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MarkPriceColumn.Name = "MarkPriceColumn";
            this.MarkPriceColumn.Size = new System.Drawing.Size(91, 23);
            this.MarkPriceColumn.Text = "标记为报价列";
            this.MarkPriceColumn.Click += new System.EventHandler(this.MarkPriceColumn_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddRow,
            this.DeleteRow,
            this.AddColumn,
            this.DeleteColumn,
            this.MarkPriceNameColumn,
            this.MarkPriceColumn,
            this.toolStripButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(805, 26);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 23);
            this.toolStripButton1.Text = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // CtrlMulPrice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grid1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "CtrlMulPrice";
            this.Size = new System.Drawing.Size(805, 477);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private SourceGrid.Grid grid1;
        private System.Windows.Forms.ToolStripButton AddRow;
        private System.Windows.Forms.ToolStripButton DeleteRow;
        private System.Windows.Forms.ToolStripButton AddColumn;
        private System.Windows.Forms.ToolStripButton DeleteColumn;
        private System.Windows.Forms.ToolStripButton MarkPriceNameColumn;
        private System.Windows.Forms.ToolStripButton MarkPriceColumn;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
    }
}
