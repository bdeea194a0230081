using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.ProjectManager.View.Controls
{
    partial class ObjectListNavItem
    {
        public EventHandler lblShowTextClick;

        public PictureBox picToggle;
        public PictureBox picFuction;
        public Label lblShowText;

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private void lblShowText_Click(object sender, EventArgs e)
        {
            if (lblShowTextClick != null)
                lblShowTextClick(this, new EventArgs());
        }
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
            lblShowText = new System.Windows.Forms.Label();
            picToggle = new PictureBox();
            picFuction = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picToggle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFuction)).BeginInit();
            this.SuspendLayout();
            // 
            // lblShowText
            // 
            lblShowText.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            lblShowText.BackColor = System.Drawing.Color.Transparent;
            lblShowText.Cursor = System.Windows.Forms.Cursors.Hand;
            lblShowText.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            lblShowText.ForeColor = System.Drawing.Color.FromArgb(68, 68, 68);
            lblShowText.Location = new System.Drawing.Point(37, 0);
            lblShowText.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            lblShowText.Name = "lblShowText";
            lblShowText.Size = new System.Drawing.Size(109, 41);
            lblShowText.TabIndex = 1;
            lblShowText.Text = "澄清疑问";
            lblShowText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblShowText.Click += new System.EventHandler(this.lblShowText_Click);
            // 
            // picToggle
            // 
            picToggle.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            picToggle.BackColor = System.Drawing.Color.Transparent;
            picToggle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            picToggle.Cursor = System.Windows.Forms.Cursors.Hand;
            picToggle.Image = global::WELRITEC.ProjectManager.Properties.Resources.down;
            picToggle.Location = new System.Drawing.Point(150, 13);
            picToggle.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            picToggle.Name = "picToggle";
            picToggle.Size = new System.Drawing.Size(16, 16);
            picToggle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            picToggle.TabIndex = 0;
            picToggle.TabStop = false;
            picToggle.Visible = false;
            // 
            // picFuction
            // 
            picFuction.BackColor = System.Drawing.Color.Transparent;
            picFuction.Cursor = System.Windows.Forms.Cursors.Hand;
            picFuction.Image = global::WELRITEC.ProjectManager.Properties.Resources.Clarify;
            picFuction.Location = new System.Drawing.Point(11, 12);
            picFuction.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            picFuction.Name = "picFuction";
            picFuction.Size = new System.Drawing.Size(16, 16);
            picFuction.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            picFuction.TabIndex = 0;
            picFuction.TabStop = false;
            // 
            // ObjectListNavItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(237, 243, 247);
            this.Controls.Add(lblShowText);
            this.Controls.Add(picToggle);
            this.Controls.Add(picFuction);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "ObjectListNavItem";
            this.Size = new System.Drawing.Size(182, 41);
            ((System.ComponentModel.ISupportInitialize)(this.picToggle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFuction)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
