namespace WELRITEC.GeneralFileMaker.Controls
{
    partial class CtrlSuppliersList
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ObjectListViewEx.ObjectListView olvSuppliersList;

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
            this.olvSuppliersList = new ObjectListViewEx.ObjectListView();
            ((System.ComponentModel.ISupportInitialize)(this.olvSuppliersList)).BeginInit();
            this.SuspendLayout();
            // 
            // olvSuppliersList
            // 
            this.olvSuppliersList.AllowSelectNullItem = false;
            this.olvSuppliersList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvSuppliersList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvSuppliersList.Location = new System.Drawing.Point(0, 0);
            this.olvSuppliersList.Name = "olvSuppliersList";
            this.olvSuppliersList.Size = new System.Drawing.Size(332, 448);
            this.olvSuppliersList.TabIndex = 0;
            this.olvSuppliersList.UseCompatibleStateImageBehavior = false;
            this.olvSuppliersList.View = System.Windows.Forms.View.Details;
            this.olvSuppliersList.SelectedIndexChanged += new System.EventHandler(this.olvSuppliersList_SelectedIndexChanged);
            // 
            // CtrlSuppliersList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.olvSuppliersList);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CtrlSuppliersList";
            this.Size = new System.Drawing.Size(332, 448);
            ((System.ComponentModel.ISupportInitialize)(this.olvSuppliersList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
