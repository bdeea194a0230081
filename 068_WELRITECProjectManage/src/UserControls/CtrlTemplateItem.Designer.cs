namespace WELRITEC.ProjectManage.UserControls
{
    partial class CtrlTemplateItem
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblName = new System.Windows.Forms.Label();
            this.pbImage = new System.Windows.Forms.PictureBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoEllipsis = true;
            this.lblName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblName.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblName.Location = new System.Drawing.Point(6, 79);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(126, 45);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "货物类邀请招标";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CtrTempItem_MouseClick);
            this.lblName.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.CtrTempItem_MouseDoubleClick);
            this.lblName.MouseEnter += new System.EventHandler(this.CtrTempItem_MouseEnter);
            this.lblName.MouseLeave += new System.EventHandler(this.CtrTempItem_MouseLeave);
            this.lblName.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CtrTempItem_MouseUp);
            // 
            // pbImage
            // 
            this.pbImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbImage.Image = global::WELRITEC.ProjectManage.Properties.Resources.templatenew;
            this.pbImage.Location = new System.Drawing.Point(37, 14);
            this.pbImage.Margin = new System.Windows.Forms.Padding(5);
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new System.Drawing.Size(64, 64);
            this.pbImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbImage.TabIndex = 0;
            this.pbImage.TabStop = false;
            this.pbImage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CtrTempItem_MouseClick);
            this.pbImage.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.CtrTempItem_MouseDoubleClick);
            this.pbImage.MouseEnter += new System.EventHandler(this.CtrTempItem_MouseEnter);
            this.pbImage.MouseLeave += new System.EventHandler(this.CtrTempItem_MouseLeave);
            this.pbImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CtrTempItem_MouseUp);
            // 
            // CtrlTemplateItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.pbImage);
            this.Controls.Add(this.lblName);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "CtrlTemplateItem";
            this.Size = new System.Drawing.Size(138, 138);
            this.Load += new System.EventHandler(this.CtrTempItem_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CtrTempItem_MouseClick);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.CtrTempItem_MouseDoubleClick);
            this.MouseEnter += new System.EventHandler(this.CtrTempItem_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.CtrTempItem_MouseLeave);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CtrTempItem_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pbImage;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
