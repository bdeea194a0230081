namespace WELRITEC.ProcurementProjectDetail.View
{
    partial class FrmBulletinDetail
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
            this.pnlMain.SuspendLayout();
            this.pnlBiddingDetailMain.SuspendLayout();
            this.pnlBiddingInfoRight.SuspendLayout();
            this.pnlBiddingList.SuspendLayout();
            this.pnlAttachments.SuspendLayout();
            this.pnlAttachmentTitle.SuspendLayout();
            this.pnlAttachmentsMore.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.pnlNoData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNoData)).BeginInit();
            this.pnlBiddingDetailLeft.SuspendLayout();
            this.pnlTime.SuspendLayout();
            this.pnlBiddingListMore.SuspendLayout();
            this.pnlFormLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoadingData)).BeginInit();
            this.pnlParticipate.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Size = new System.Drawing.Size(1130, 660);
            // 
            // pnlBiddingDetailMain
            // 
            this.pnlBiddingDetailMain.Size = new System.Drawing.Size(1130, 624);
            // 
            // pnlBiddingInfoRight
            // 
            this.pnlBiddingInfoRight.Size = new System.Drawing.Size(790, 624);
            // 
            // pnlBiddingList
            // 
            this.pnlBiddingList.Size = new System.Drawing.Size(1130, 36);
            // 
            // pnlAttachments
            // 
            this.pnlAttachments.Size = new System.Drawing.Size(788, 40);
            // 
            // pnlAttachmentsMore
            // 
            this.pnlAttachmentsMore.Location = new System.Drawing.Point(734, 1);
            // 
            // lblAttachmentMore
            // 
            this.lblAttachmentMore.Click += new System.EventHandler(this.lblAttachmentMore_Click);
            // 
            // pnlShow
            // 
            this.pnlShow.Size = new System.Drawing.Size(788, 583);
            // 
            // pnlBiddingDetailLeft
            // 
            this.pnlBiddingDetailLeft.Location = new System.Drawing.Point(790, 0);
            // 
            // btnParticipate
            // 
            this.btnParticipate.FlatAppearance.BorderSize = 0;
            // 
            // flpBiddingList
            // 
            this.flpBiddingList.Size = new System.Drawing.Size(1076, 36);
            // 
            // pnlBiddingListMore
            // 
            this.pnlBiddingListMore.Location = new System.Drawing.Point(1076, 0);
            // 
            // lblBiddingListMore
            // 
            this.ttMore.SetToolTip(this.lblBiddingListMore, "更多");
            this.ttMore.SetToolTip(this.lblBiddingListMore, "");
            this.lblBiddingListMore.Click += new System.EventHandler(this.lblBiddingListMore_Click);
            // 
            // FrmBulletinDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1130, 660);
            this.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmBulletinDetail";
            this.Text = "FrmBulletinDetail";
            this.Shown += new System.EventHandler(this.FrmBulletinDetail_Shown);
            this.SizeChanged += new System.EventHandler(this.FrmBulletinDetail_SizeChanged);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.Controls.SetChildIndex(this.pnlFormLoading, 0);
            this.pnlMain.ResumeLayout(false);
            this.pnlBiddingDetailMain.ResumeLayout(false);
            this.pnlBiddingInfoRight.ResumeLayout(false);
            this.pnlBiddingList.ResumeLayout(false);
            this.pnlBiddingList.PerformLayout();
            this.pnlAttachments.ResumeLayout(false);
            this.pnlAttachmentTitle.ResumeLayout(false);
            this.pnlAttachmentsMore.ResumeLayout(false);
            this.pnlAttachmentsMore.PerformLayout();
            this.pnlLoading.ResumeLayout(false);
            this.pnlLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.pnlNoData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picNoData)).EndInit();
            this.pnlBiddingDetailLeft.ResumeLayout(false);
            this.pnlTime.ResumeLayout(false);
            this.pnlTime.PerformLayout();
            this.pnlBiddingListMore.ResumeLayout(false);
            this.pnlBiddingListMore.PerformLayout();
            this.pnlFormLoading.ResumeLayout(false);
            this.pnlFormLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoadingData)).EndInit();
            this.pnlParticipate.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
