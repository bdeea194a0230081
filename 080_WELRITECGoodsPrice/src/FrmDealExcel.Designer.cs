namespace WELRITEC.GoodsPrice
{
    partial class FrmDealExcel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDealExcel));
            this.pnl_Process = new System.Windows.Forms.Panel();
            this.lbl_Tip = new System.Windows.Forms.Label();
            this.lbl_Residue = new System.Windows.Forms.Label();
            this.lbl_Article = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.pnl_Init = new System.Windows.Forms.Panel();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.lbl_CompaseTip = new System.Windows.Forms.Label();
            this.pnl_Process.SuspendLayout();
            this.pnl_Init.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_Process
            // 
            this.pnl_Process.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.pnl_Process.Controls.Add(this.lbl_Tip);
            this.pnl_Process.Controls.Add(this.lbl_Residue);
            this.pnl_Process.Controls.Add(this.lbl_Article);
            this.pnl_Process.Controls.Add(this.progressBar);
            this.pnl_Process.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Process.Location = new System.Drawing.Point(0, 0);
            this.pnl_Process.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.pnl_Process.Name = "pnl_Process";
            this.pnl_Process.Size = new System.Drawing.Size(460, 137);
            this.pnl_Process.TabIndex = 103;
            this.pnl_Process.Visible = false;
            // 
            // lbl_Tip
            // 
            this.lbl_Tip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Tip.AutoSize = true;
            this.lbl_Tip.Font = new System.Drawing.Font("微软雅黑", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Tip.ForeColor = System.Drawing.Color.White;
            this.lbl_Tip.Location = new System.Drawing.Point(35, 18);
            this.lbl_Tip.Name = "lbl_Tip";
            this.lbl_Tip.Size = new System.Drawing.Size(93, 20);
            this.lbl_Tip.TabIndex = 31;
            this.lbl_Tip.Text = "正在导出数据";
            // 
            // lbl_Residue
            // 
            this.lbl_Residue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Residue.AutoSize = true;
            this.lbl_Residue.Font = new System.Drawing.Font("微软雅黑", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Residue.ForeColor = System.Drawing.Color.White;
            this.lbl_Residue.Location = new System.Drawing.Point(268, 91);
            this.lbl_Residue.Name = "lbl_Residue";
            this.lbl_Residue.Size = new System.Drawing.Size(79, 20);
            this.lbl_Residue.TabIndex = 30;
            this.lbl_Residue.Text = "剩余数据：";
            // 
            // lbl_Article
            // 
            this.lbl_Article.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Article.AutoSize = true;
            this.lbl_Article.Font = new System.Drawing.Font("微软雅黑", 13.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Article.ForeColor = System.Drawing.Color.White;
            this.lbl_Article.Location = new System.Drawing.Point(35, 91);
            this.lbl_Article.Name = "lbl_Article";
            this.lbl_Article.Size = new System.Drawing.Size(93, 20);
            this.lbl_Article.TabIndex = 29;
            this.lbl_Article.Text = "正在导出第：";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(38, 56);
            this.progressBar.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(391, 14);
            this.progressBar.TabIndex = 28;
            // 
            // pnl_Init
            // 
            this.pnl_Init.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.pnl_Init.Controls.Add(this.pictureBox10);
            this.pnl_Init.Controls.Add(this.lbl_CompaseTip);
            this.pnl_Init.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Init.Location = new System.Drawing.Point(0, 0);
            this.pnl_Init.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.pnl_Init.Name = "pnl_Init";
            this.pnl_Init.Size = new System.Drawing.Size(460, 137);
            this.pnl_Init.TabIndex = 104;
            // 
            // pictureBox10
            // 
            this.pictureBox10.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox10.Image")));
            this.pictureBox10.Location = new System.Drawing.Point(201, 28);
            this.pictureBox10.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(35, 35);
            this.pictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox10.TabIndex = 26;
            this.pictureBox10.TabStop = false;
            // 
            // lbl_CompaseTip
            // 
            this.lbl_CompaseTip.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbl_CompaseTip.AutoEllipsis = true;
            this.lbl_CompaseTip.BackColor = System.Drawing.Color.Transparent;
            this.lbl_CompaseTip.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_CompaseTip.ForeColor = System.Drawing.Color.White;
            this.lbl_CompaseTip.Location = new System.Drawing.Point(20, 73);
            this.lbl_CompaseTip.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbl_CompaseTip.Name = "lbl_CompaseTip";
            this.lbl_CompaseTip.Size = new System.Drawing.Size(407, 15);
            this.lbl_CompaseTip.TabIndex = 25;
            this.lbl_CompaseTip.Text = "正在初始化数据，请稍后......";
            this.lbl_CompaseTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmDealExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 137);
            this.Controls.Add(this.pnl_Init);
            this.Controls.Add(this.pnl_Process);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmExportXml";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmExportXml";
            this.pnl_Process.ResumeLayout(false);
            this.pnl_Process.PerformLayout();
            this.pnl_Init.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnl_Process;
        private System.Windows.Forms.Label lbl_Tip;
        private System.Windows.Forms.Label lbl_Residue;
        private System.Windows.Forms.Label lbl_Article;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Panel pnl_Init;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.Label lbl_CompaseTip;
    }
}
