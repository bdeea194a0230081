namespace WELRITEC.InventInfo.View.Controls.InventControl
{
    partial class CtrlPaging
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
			this.lblPageInfo = new System.Windows.Forms.Label();
			this.lblCurrentPage = new System.Windows.Forms.Label();
			this.lblTotalCount = new System.Windows.Forms.Label();
			this.lblPrev = new System.Windows.Forms.Label();
			this.lblNext = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblPageInfo
			// 
			this.lblPageInfo.AutoSize = true;
			this.lblPageInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this.lblPageInfo.Location = new System.Drawing.Point(3, 4);
			this.lblPageInfo.Name = "lblPageInfo";
			this.lblPageInfo.Size = new System.Drawing.Size(20, 17);
			this.lblPageInfo.TabIndex = 0;
			this.lblPageInfo.Text = "第";
			// 
			// lblCurrentPage
			// 
			this.lblCurrentPage.AutoSize = true;
			this.lblCurrentPage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
			this.lblCurrentPage.Location = new System.Drawing.Point(29, 4);
			this.lblCurrentPage.Name = "lblCurrentPage";
			this.lblCurrentPage.Size = new System.Drawing.Size(15, 17);
			this.lblCurrentPage.TabIndex = 1;
			this.lblCurrentPage.Text = "2";
			this.lblCurrentPage.Visible = false;
			// 
			// lblTotalCount
			// 
			this.lblTotalCount.AutoSize = true;
			this.lblTotalCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this.lblTotalCount.Location = new System.Drawing.Point(50, 4);
			this.lblTotalCount.Name = "lblTotalCount";
			this.lblTotalCount.Size = new System.Drawing.Size(46, 17);
			this.lblTotalCount.TabIndex = 2;
			this.lblTotalCount.Text = "/100页";
			this.lblTotalCount.Visible = false;
			// 
			// lblPrev
			// 
			this.lblPrev.AutoSize = true;
			this.lblPrev.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblPrev.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this.lblPrev.Location = new System.Drawing.Point(125, 4);
			this.lblPrev.Name = "lblPrev";
			this.lblPrev.Size = new System.Drawing.Size(44, 17);
			this.lblPrev.TabIndex = 3;
			this.lblPrev.Text = "上一页";
			this.lblPrev.Click += new System.EventHandler(this.lblPrev_Click);
			// 
			// lblNext
			// 
			this.lblNext.AutoSize = true;
			this.lblNext.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this.lblNext.Location = new System.Drawing.Point(175, 4);
			this.lblNext.Name = "lblNext";
			this.lblNext.Size = new System.Drawing.Size(44, 17);
			this.lblNext.TabIndex = 4;
			this.lblNext.Text = "下一页";
			this.lblNext.Click += new System.EventHandler(this.lblNext_Click);
			// 
			// CtrlPaging
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.lblNext);
			this.Controls.Add(this.lblPrev);
			this.Controls.Add(this.lblTotalCount);
			this.Controls.Add(this.lblCurrentPage);
			this.Controls.Add(this.lblPageInfo);
			this.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.Name = "CtrlPaging";
			this.Size = new System.Drawing.Size(222, 25);
			this.ResumeLayout(false);
			this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblPageInfo;
        private System.Windows.Forms.Label lblCurrentPage;
        private System.Windows.Forms.Label lblTotalCount;
        private System.Windows.Forms.Label lblPrev;
        private System.Windows.Forms.Label lblNext;
    }
}
