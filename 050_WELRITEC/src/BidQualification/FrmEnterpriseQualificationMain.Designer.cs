namespace WELRITEC.BidQualification
{
    partial class FrmEnterpriseQualificationMain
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

        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlBidFormatTitle = new Comm.Controls.VCL.PanelEx();
            this.lblRefrence = new System.Windows.Forms.Label();
            this.lblAddCard = new System.Windows.Forms.Label();
            this.lbl_TitleName = new System.Windows.Forms.Label();
            this.lblReturn = new System.Windows.Forms.Label();
            this.lblComposeFile = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbl_Split = new System.Windows.Forms.Label();
            this.pnlBidFormatTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 40);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(1);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(616, 384);
            this.pnlMain.TabIndex = 31;
            // 
            // pnlBidFormatTitle
            // 
            this.pnlBidFormatTitle.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlBidFormatTitle.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlBidFormatTitle.Controls.Add(this.lblRefrence);
            this.pnlBidFormatTitle.Controls.Add(this.lblAddCard);
            this.pnlBidFormatTitle.Controls.Add(this.lbl_TitleName);
            this.pnlBidFormatTitle.Controls.Add(this.lblReturn);
            this.pnlBidFormatTitle.Controls.Add(this.lblComposeFile);
            this.pnlBidFormatTitle.Controls.Add(this.label3);
            this.pnlBidFormatTitle.Controls.Add(this.lbl_Split);
            this.pnlBidFormatTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlBidFormatTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBidFormatTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlBidFormatTitle.Margin = new System.Windows.Forms.Padding(0, 3, 2, 3);
            this.pnlBidFormatTitle.Name = "pnlBidFormatTitle";
            this.pnlBidFormatTitle.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.pnlBidFormatTitle.Size = new System.Drawing.Size(616, 40);
            this.pnlBidFormatTitle.TabIndex = 9;
            // 
            // lblRefrence
            // 
            this.lblRefrence.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRefrence.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefrence.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRefrence.ForeColor = System.Drawing.Color.Black;
            this.lblRefrence.Image = global::WELRITEC.BidQualification.Properties.Resources.Qua_Refrence;
            this.lblRefrence.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRefrence.Location = new System.Drawing.Point(438, 12);
            this.lblRefrence.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblRefrence.Name = "lblRefrence";
            this.lblRefrence.Size = new System.Drawing.Size(53, 19);
            this.lblRefrence.TabIndex = 41;
            this.lblRefrence.Text = "引用";
            this.lblRefrence.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRefrence.Click += new System.EventHandler(this.lblRefrence_Click_1);
            // 
            // lblAddCard
            // 
            this.lblAddCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAddCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddCard.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAddCard.ForeColor = System.Drawing.Color.Black;
            this.lblAddCard.Image = global::WELRITEC.BidQualification.Properties.Resources.Qua_Add;
            this.lblAddCard.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAddCard.Location = new System.Drawing.Point(371, 12);
            this.lblAddCard.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAddCard.Name = "lblAddCard";
            this.lblAddCard.Size = new System.Drawing.Size(53, 19);
            this.lblAddCard.TabIndex = 36;
            this.lblAddCard.Text = "添加";
            this.lblAddCard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAddCard.Click += new System.EventHandler(this.lblAddCard_Click_1);
            // 
            // lbl_TitleName
            // 
            this.lbl_TitleName.AutoSize = true;
            this.lbl_TitleName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_TitleName.Location = new System.Drawing.Point(15, 11);
            this.lbl_TitleName.Name = "lbl_TitleName";
            this.lbl_TitleName.Size = new System.Drawing.Size(93, 19);
            this.lbl_TitleName.TabIndex = 35;
            this.lbl_TitleName.Text = "资质证明文件";
            // 
            // lblReturn
            // 
            this.lblReturn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblReturn.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblReturn.ForeColor = System.Drawing.Color.Black;
            this.lblReturn.Image = global::WELRITEC.BidQualification.Properties.Resources.Qua_Return;
            this.lblReturn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblReturn.Location = new System.Drawing.Point(500, 12);
            this.lblReturn.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblReturn.Name = "lblReturn";
            this.lblReturn.Size = new System.Drawing.Size(53, 19);
            this.lblReturn.TabIndex = 11;
            this.lblReturn.Text = "返回";
            this.lblReturn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblReturn.Visible = false;
            this.lblReturn.Click += new System.EventHandler(this.lblReturn_Click);
            // 
            // lblComposeFile
            // 
            this.lblComposeFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblComposeFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblComposeFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblComposeFile.ForeColor = System.Drawing.Color.Black;
            this.lblComposeFile.Image = global::WELRITEC.BidQualification.Properties.Resources.Qua_PreView;
            this.lblComposeFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblComposeFile.Location = new System.Drawing.Point(502, 12);
            this.lblComposeFile.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblComposeFile.Name = "lblComposeFile";
            this.lblComposeFile.Size = new System.Drawing.Size(94, 19);
            this.lblComposeFile.TabIndex = 11;
            this.lblComposeFile.Text = "     合成预览";
            this.lblComposeFile.Click += new System.EventHandler(this.lblComposeFile_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.LightGray;
            this.label3.Location = new System.Drawing.Point(485, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 20);
            this.label3.TabIndex = 42;
            this.label3.Text = "丨";
            // 
            // lbl_Split
            // 
            this.lbl_Split.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Split.AutoSize = true;
            this.lbl_Split.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Split.ForeColor = System.Drawing.Color.LightGray;
            this.lbl_Split.Location = new System.Drawing.Point(419, 11);
            this.lbl_Split.Name = "lbl_Split";
            this.lbl_Split.Size = new System.Drawing.Size(23, 20);
            this.lbl_Split.TabIndex = 40;
            this.lbl_Split.Text = "丨";
            // 
            // FrmEnterpriseQualificationMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(616, 424);
            this.ControlBox = false;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlBidFormatTitle);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEnterpriseQualificationMain";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FrmEnterpriseQualification_Load);
            this.VisibleChanged += new System.EventHandler(this.FrmEnterpriseQualificationMain_VisibleChanged);
            this.pnlBidFormatTitle.ResumeLayout(false);
            this.pnlBidFormatTitle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        private Comm.Controls.VCL.PanelEx pnlBidFormatTitle;
        private System.Windows.Forms.Label lblRefrence;
        private System.Windows.Forms.Label lblAddCard;
        private System.Windows.Forms.Label lbl_TitleName;
        private System.Windows.Forms.Label lblReturn;
        private System.Windows.Forms.Label lblComposeFile;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbl_Split;
    }
}
