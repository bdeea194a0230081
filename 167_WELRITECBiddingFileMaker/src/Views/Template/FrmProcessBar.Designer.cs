namespace WELRITEC.BiddingFileMaker.Views.Template
{
    partial class FrmProcessBar
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelUpload = new System.Windows.Forms.Panel();
            this.lblUploadMessage = new System.Windows.Forms.Label();
            this.progressBarDownLoad = new System.Windows.Forms.ProgressBar();
            this.panelUpload.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelUpload
            // 
            this.panelUpload.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelUpload.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.panelUpload.Controls.Add(this.lblUploadMessage);
            this.panelUpload.Controls.Add(this.progressBarDownLoad);
            this.panelUpload.Location = new System.Drawing.Point(-1, 1);
            this.panelUpload.Name = "panelUpload";
            this.panelUpload.Size = new System.Drawing.Size(460, 137);
            this.panelUpload.TabIndex = 37;
            this.panelUpload.Visible = false;
            // 
            // lblUploadMessage
            // 
            this.lblUploadMessage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblUploadMessage.AutoEllipsis = true;
            this.lblUploadMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblUploadMessage.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUploadMessage.ForeColor = System.Drawing.Color.White;
            this.lblUploadMessage.Location = new System.Drawing.Point(21, 47);
            this.lblUploadMessage.Name = "lblUploadMessage";
            this.lblUploadMessage.Size = new System.Drawing.Size(412, 14);
            this.lblUploadMessage.TabIndex = 23;
            this.lblUploadMessage.Text = "正在下载文件...";
            // 
            // progressBarDownLoad
            // 
            this.progressBarDownLoad.ForeColor = System.Drawing.Color.RoyalBlue;
            this.progressBarDownLoad.Location = new System.Drawing.Point(24, 81);
            this.progressBarDownLoad.Name = "progressBarDownLoad";
            this.progressBarDownLoad.Size = new System.Drawing.Size(409, 10);
            this.progressBarDownLoad.TabIndex = 22;
            // 
            // FrmProcessBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 139);
            this.Controls.Add(this.panelUpload);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmProcessBar";
            this.Text = "FrmProcessBar";
            this.panelUpload.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelUpload;
        private System.Windows.Forms.Label lblUploadMessage;
        private System.Windows.Forms.ProgressBar progressBarDownLoad;
    }
}
