namespace WELRITEC.Pay
{
    partial class CtrlPackInfo
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            this.cbPackInfo = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // cbPackInfo
            // 
            this.cbPackInfo.AutoSize = true;
            this.cbPackInfo.BackColor = System.Drawing.Color.White;
            this.cbPackInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbPackInfo.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbPackInfo.Location = new System.Drawing.Point(0, 5);
            this.cbPackInfo.Margin = new System.Windows.Forms.Padding(0);
            this.cbPackInfo.Name = "cbPackInfo";
            this.cbPackInfo.Size = new System.Drawing.Size(168, 24);
            this.cbPackInfo.TabIndex = 36;
            this.cbPackInfo.Text = "水泵排循环水泵排污循";
            this.cbPackInfo.UseVisualStyleBackColor = false;
            // 
            // CtrlPackInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.cbPackInfo);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 1, 0, 1);
            this.Name = "CtrlPackInfo";
            this.Size = new System.Drawing.Size(320, 36);
            this.Load += new System.EventHandler(this.CtrlPackInfo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.CheckBox cbPackInfo;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
