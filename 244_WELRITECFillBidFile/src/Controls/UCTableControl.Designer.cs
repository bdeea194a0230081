namespace WELRITEC.FillBidFile.Controls
{
    partial class UCTableControl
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
            Comm.Controls.VCL.TBorderRenderStyle borderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.labFillTable = new System.Windows.Forms.Label();
            this.picTable = new System.Windows.Forms.PictureBox();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTable)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            borderStyle1.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = borderStyle1;
            this.panelEx1.Controls.Add(this.labFillTable);
            this.panelEx1.Controls.Add(this.picTable);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx1.Size = new System.Drawing.Size(200, 32);
            this.panelEx1.TabIndex = 0;
            // 
            // labFillTable
            // 
            this.labFillTable.AutoEllipsis = true;
            this.labFillTable.BackColor = System.Drawing.Color.White;
            this.labFillTable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labFillTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labFillTable.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labFillTable.ForeColor = System.Drawing.Color.Black;
            this.labFillTable.Location = new System.Drawing.Point(35, 1);
            this.labFillTable.Name = "labFillTable";
            this.labFillTable.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.labFillTable.Size = new System.Drawing.Size(164, 30);
            this.labFillTable.TabIndex = 1;
            this.labFillTable.Text = "企业基本情况信息表企业基本情况信息表企业基本情况信息表";
            this.labFillTable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labFillTable.Click += new System.EventHandler(this.labFillTable_Click);
            // 
            // picTable
            // 
            this.picTable.BackgroundImage = global::WELRITEC.FillBidFile.Properties.Resources.table;
            this.picTable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picTable.Dock = System.Windows.Forms.DockStyle.Left;
            this.picTable.Location = new System.Drawing.Point(1, 1);
            this.picTable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picTable.Name = "picTable";
            this.picTable.Size = new System.Drawing.Size(34, 30);
            this.picTable.TabIndex = 0;
            this.picTable.TabStop = false;
            this.picTable.Click += new System.EventHandler(this.labFillTable_Click);
            // 
            // UCTableControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCTableControl";
            this.Size = new System.Drawing.Size(200, 32);
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picTable)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Label labFillTable;
        private System.Windows.Forms.PictureBox picTable;

    }
}
