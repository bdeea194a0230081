namespace WELRITEC.ProjectManager.Controls
{
    partial class CtrlAttachmentView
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
            this.components = new System.ComponentModel.Container();
            this.lblAnnexName = new System.Windows.Forms.Label();
            this.lblView = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
            this.lblSave = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAnnexName
            // 
            this.lblAnnexName.AutoEllipsis = true;
            this.lblAnnexName.AutoSize = true;
            this.lblAnnexName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAnnexName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAnnexName.ForeColor = System.Drawing.Color.DimGray;
            this.lblAnnexName.Location = new System.Drawing.Point(28, 2);
            this.lblAnnexName.MaximumSize = new System.Drawing.Size(140, 24);
            this.lblAnnexName.Name = "lblAnnexName";
            this.lblAnnexName.Size = new System.Drawing.Size(93, 20);
            this.lblAnnexName.TabIndex = 6;
            this.lblAnnexName.Text = "附件名称.doc";
            this.lblAnnexName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAnnexName.MouseEnter += new System.EventHandler(this.lblAnnexName_MouseEnter);
            // 
            // lblView
            // 
            this.lblView.AutoSize = true;
            this.lblView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblView.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblView.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblView.Location = new System.Drawing.Point(169, 2);
            this.lblView.Margin = new System.Windows.Forms.Padding(0);
            this.lblView.Name = "lblView";
            this.lblView.Size = new System.Drawing.Size(37, 20);
            this.lblView.TabIndex = 7;
            this.lblView.Text = "查看";
            this.lblView.Click += new System.EventHandler(this.lblView_Click);
            // 
            // pictureBoxIcon
            // 
            this.pictureBoxIcon.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBoxIcon.Location = new System.Drawing.Point(8, 4);
            this.pictureBoxIcon.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.pictureBoxIcon.Name = "pictureBoxIcon";
            this.pictureBoxIcon.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxIcon.TabIndex = 5;
            this.pictureBoxIcon.TabStop = false;
            // 
            // lblSave
            // 
            this.lblSave.AutoSize = true;
            this.lblSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSave.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSave.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblSave.Location = new System.Drawing.Point(213, 2);
            this.lblSave.Margin = new System.Windows.Forms.Padding(0);
            this.lblSave.Name = "lblSave";
            this.lblSave.Size = new System.Drawing.Size(37, 20);
            this.lblSave.TabIndex = 8;
            this.lblSave.Text = "另存";
            this.lblSave.Click += new System.EventHandler(this.lblSave_Click);
            // 
            // CtrlAttachmentView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblSave);
            this.Controls.Add(this.lblView);
            this.Controls.Add(this.pictureBoxIcon);
            this.Controls.Add(this.lblAnnexName);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(250, 25);
            this.Name = "CtrlAttachmentView";
            this.Size = new System.Drawing.Size(250, 25);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBoxIcon;
        private System.Windows.Forms.Label lblAnnexName;
        private System.Windows.Forms.Label lblView;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label lblSave;
    }
}
