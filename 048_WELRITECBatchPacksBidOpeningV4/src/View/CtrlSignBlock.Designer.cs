namespace WELRITEC.BatchPacksBidOpeningV4.View
{
    partial class CtrlSignBlock
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelRoundMoreColor1 = new WELRITEC.BatchPacksBidOpeningV4.View.control.PanelRoundMoreColor();
            this.lblTenderName = new System.Windows.Forms.Label();
            this.cboxSign = new System.Windows.Forms.CheckBox();
            this.lblView = new System.Windows.Forms.LinkLabel();
            this.llabLiveCamera = new System.Windows.Forms.LinkLabel();
            this.lblStatus = new Comm.Controls.VCL.LabelRound();
            this.picTip = new System.Windows.Forms.PictureBox();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.picStatus = new System.Windows.Forms.PictureBox();
            this.panelRoundMoreColor1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // panelRoundMoreColor1
            // 
            this.panelRoundMoreColor1.BorderColor = System.Drawing.Color.FromArgb(155, 168, 176);
            this.panelRoundMoreColor1.BorderLineWidth = 1;
            this.panelRoundMoreColor1.Controls.Add(this.lblTenderName);
            this.panelRoundMoreColor1.Controls.Add(this.cboxSign);
            this.panelRoundMoreColor1.Controls.Add(this.lblView);
            this.panelRoundMoreColor1.Controls.Add(this.llabLiveCamera);
            this.panelRoundMoreColor1.Controls.Add(this.lblStatus);
            this.panelRoundMoreColor1.Controls.Add(this.picTip);
            this.panelRoundMoreColor1.Controls.Add(this.picLoading);
            this.panelRoundMoreColor1.Controls.Add(this.picStatus);
            this.panelRoundMoreColor1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRoundMoreColor1.Location = new System.Drawing.Point(0, 0);
            this.panelRoundMoreColor1.Name = "panelRoundMoreColor1";
            this.panelRoundMoreColor1.Radius = 15;
            this.panelRoundMoreColor1.RoundBackColor = System.Drawing.Color.Transparent;
            this.panelRoundMoreColor1.RoundeStyle = WELRITEC.BatchPacksBidOpeningV4.View.control.PanelRoundMoreColor.RoundStyle.All;
            this.panelRoundMoreColor1.RoundPadding = new System.Windows.Forms.Padding(0);
            this.panelRoundMoreColor1.Size = new System.Drawing.Size(324, 75);
            this.panelRoundMoreColor1.TabIndex = 12;
            this.panelRoundMoreColor1.TopBackColor = System.Drawing.Color.FromArgb(238, 244, 248);
            this.panelRoundMoreColor1.TopHeight = 30;
            // 
            // lblTenderName
            // 
            this.lblTenderName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTenderName.AutoEllipsis = true;
            this.lblTenderName.BackColor = System.Drawing.Color.Transparent;
            this.lblTenderName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTenderName.Location = new System.Drawing.Point(11, 7);
            this.lblTenderName.Name = "lblTenderName";
            this.lblTenderName.Size = new System.Drawing.Size(272, 17);
            this.lblTenderName.TabIndex = 5;
            this.lblTenderName.Text = "[packCode001]示例单位多批量开标";
            this.lblTenderName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboxSign
            // 
            this.cboxSign.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboxSign.AutoSize = true;
            this.cboxSign.Checked = true;
            this.cboxSign.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cboxSign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cboxSign.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboxSign.Location = new System.Drawing.Point(293, 8);
            this.cboxSign.Name = "cboxSign";
            this.cboxSign.Size = new System.Drawing.Size(18, 17);
            this.cboxSign.TabIndex = 1;
            this.cboxSign.UseVisualStyleBackColor = true;
            this.cboxSign.Visible = false;
            // 
            // lblView
            // 
            this.lblView.ActiveLinkColor = System.Drawing.Color.RoyalBlue;
            this.lblView.AutoSize = true;
            this.lblView.BackColor = System.Drawing.Color.Transparent;
            this.lblView.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblView.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lblView.LinkColor = System.Drawing.Color.RoyalBlue;
            this.lblView.Location = new System.Drawing.Point(285, 41);
            this.lblView.Name = "lblView";
            this.lblView.Size = new System.Drawing.Size(35, 19);
            this.lblView.TabIndex = 10;
            this.lblView.TabStop = true;
            this.lblView.Text = "查看";
            this.lblView.Visible = false;
            this.lblView.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblView_LinkClicked);
            // 
            // llabLiveCamera
            // 
            this.llabLiveCamera.ActiveLinkColor = System.Drawing.Color.RoyalBlue;
            this.llabLiveCamera.AutoSize = true;
            this.llabLiveCamera.BackColor = System.Drawing.Color.Transparent;
            this.llabLiveCamera.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.llabLiveCamera.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.llabLiveCamera.LinkColor = System.Drawing.Color.RoyalBlue;
            this.llabLiveCamera.Location = new System.Drawing.Point(218, 41);
            this.llabLiveCamera.Name = "llabLiveCamera";
            this.llabLiveCamera.Size = new System.Drawing.Size(61, 19);
            this.llabLiveCamera.TabIndex = 10;
            this.llabLiveCamera.TabStop = true;
            this.llabLiveCamera.Text = "开标直播";
            this.llabLiveCamera.Visible = false;
            this.llabLiveCamera.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llabLiveCamera_LinkClicked);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.BorderColor = System.Drawing.Color.Transparent;
            this.lblStatus.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(255, 153, 0);
            this.lblStatus.Location = new System.Drawing.Point(69, 40);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Radius = 8;
            this.lblStatus.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblStatus.Size = new System.Drawing.Size(221, 16);
            this.lblStatus.TabIndex = 3;
            this.lblStatus.Text = "未开启";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStatus.TextChanged += new System.EventHandler(this.lblStatus_TextChanged);
            // 
            // picTip
            // 
            this.picTip.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.picTip.BackColor = System.Drawing.Color.Transparent;
            this.picTip.Image = global::WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.tip;
            this.picTip.Location = new System.Drawing.Point(47, 41);
            this.picTip.Name = "picTip";
            this.picTip.Size = new System.Drawing.Size(16, 16);
            this.picTip.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picTip.TabIndex = 11;
            this.picTip.TabStop = false;
            this.picTip.Visible = false;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = global::WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.picLoading;
            this.picLoading.Location = new System.Drawing.Point(47, 41);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(16, 16);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLoading.TabIndex = 9;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // picStatus
            // 
            this.picStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.picStatus.BackColor = System.Drawing.Color.White;
            this.picStatus.BackgroundImage = global::WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.book_disabled;
            this.picStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picStatus.Location = new System.Drawing.Point(13, 33);
            this.picStatus.Name = "picStatus";
            this.picStatus.Size = new System.Drawing.Size(28, 34);
            this.picStatus.TabIndex = 0;
            this.picStatus.TabStop = false;
            // 
            // CtrlSignBlock
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelRoundMoreColor1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "CtrlSignBlock";
            this.Size = new System.Drawing.Size(324, 75);
            this.panelRoundMoreColor1.ResumeLayout(false);
            this.panelRoundMoreColor1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.CheckBox cboxSign;
        private System.Windows.Forms.Label lblTenderName;
        public Comm.Controls.VCL.LabelRound lblStatus;
        private System.Windows.Forms.PictureBox picTip;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.PictureBox picStatus;
        private System.Windows.Forms.LinkLabel lblView;
        private System.Windows.Forms.LinkLabel llabLiveCamera;
        private WELRITEC.BatchPacksBidOpeningV4.View.control.PanelRoundMoreColor panelRoundMoreColor1;
    }
}
