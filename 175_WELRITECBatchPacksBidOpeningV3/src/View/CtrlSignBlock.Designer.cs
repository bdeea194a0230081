namespace WELRITEC.BatchPacksBidOpeningV3.View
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.cboxSign = new System.Windows.Forms.CheckBox();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblTenderName = new System.Windows.Forms.Label();
            this.lblStatus = new Comm.Controls.VCL.LabelRound();
            this.picTip = new System.Windows.Forms.PictureBox();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.picStatus = new System.Windows.Forms.PictureBox();
            this.pnlSelect = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlOP = new System.Windows.Forms.Panel();
            this.lblView = new System.Windows.Forms.LinkLabel();
            this.llabLiveCamera = new System.Windows.Forms.LinkLabel();
            this.panelEx1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            this.pnlSelect.SuspendLayout();
            this.pnlOP.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboxSign
            // 
            this.cboxSign.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboxSign.AutoSize = true;
            this.cboxSign.Checked = true;
            this.cboxSign.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cboxSign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cboxSign.Font = new System.Drawing.Font("SimSun", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboxSign.Location = new System.Drawing.Point(0, 20);
            this.cboxSign.Name = "cboxSign";
            this.cboxSign.Size = new System.Drawing.Size(15, 14);
            this.cboxSign.TabIndex = 1;
            this.cboxSign.UseVisualStyleBackColor = true;
            this.cboxSign.Visible = false;
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.Silver;
            tBorderRenderStyle1.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.panel2);
            this.panelEx1.Controls.Add(this.pnlSelect);
            this.panelEx1.Controls.Add(this.panel1);
            this.panelEx1.Controls.Add(this.pnlOP);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx1.Size = new System.Drawing.Size(348, 75);
            this.panelEx1.TabIndex = 4;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblTenderName);
            this.panel2.Controls.Add(this.lblStatus);
            this.panel2.Controls.Add(this.picTip);
            this.panel2.Controls.Add(this.picLoading);
            this.panel2.Controls.Add(this.picStatus);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(28, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(319, 53);
            this.panel2.TabIndex = 13;
            // 
            // lblTenderName
            // 
            this.lblTenderName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTenderName.AutoEllipsis = true;
            this.lblTenderName.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTenderName.Location = new System.Drawing.Point(38, 9);
            this.lblTenderName.Name = "lblTenderName";
            this.lblTenderName.Size = new System.Drawing.Size(272, 16);
            this.lblTenderName.TabIndex = 5;
            this.lblTenderName.Text = "[packCode001]示例分包名称";
            this.lblTenderName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStatus.BackColor = System.Drawing.Color.White;
            this.lblStatus.BorderColor = System.Drawing.Color.Transparent;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(153)))), ((int)(((byte)(0)))));
            this.lblStatus.Location = new System.Drawing.Point(59, 29);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Radius = 8;
            this.lblStatus.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblStatus.Size = new System.Drawing.Size(251, 16);
            this.lblStatus.TabIndex = 3;
            this.lblStatus.Text = "未开启";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStatus.TextChanged += new System.EventHandler(this.lblStatus_TextChanged);
            // 
            // picTip
            // 
            this.picTip.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.picTip.BackColor = System.Drawing.Color.Transparent;
            this.picTip.Image = global::WELRITEC.BatchPacksBidOpeningV3.Properties.Resources.tip;
            this.picTip.Location = new System.Drawing.Point(41, 30);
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
            this.picLoading.Image = global::WELRITEC.BatchPacksBidOpeningV3.Properties.Resources.picLoading;
            this.picLoading.Location = new System.Drawing.Point(41, 29);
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
            this.picStatus.BackgroundImage = global::WELRITEC.BatchPacksBidOpeningV3.Properties.Resources.book;
            this.picStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picStatus.Location = new System.Drawing.Point(3, 11);
            this.picStatus.Name = "picStatus";
            this.picStatus.Size = new System.Drawing.Size(32, 36);
            this.picStatus.TabIndex = 0;
            this.picStatus.TabStop = false;
            // 
            // pnlSelect
            // 
            this.pnlSelect.Controls.Add(this.cboxSign);
            this.pnlSelect.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSelect.Location = new System.Drawing.Point(13, 1);
            this.pnlSelect.Name = "pnlSelect";
            this.pnlSelect.Size = new System.Drawing.Size(15, 53);
            this.pnlSelect.TabIndex = 12;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(12, 53);
            this.panel1.TabIndex = 2;
            // 
            // pnlOP
            // 
            this.pnlOP.Controls.Add(this.llabLiveCamera);
            this.pnlOP.Controls.Add(this.lblView);
            this.pnlOP.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlOP.Location = new System.Drawing.Point(1, 54);
            this.pnlOP.Name = "pnlOP";
            this.pnlOP.Size = new System.Drawing.Size(346, 20);
            this.pnlOP.TabIndex = 12;
            // 
            // lblView
            // 
            this.lblView.ActiveLinkColor = System.Drawing.Color.RoyalBlue;
            this.lblView.AutoSize = true;
            this.lblView.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblView.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lblView.LinkColor = System.Drawing.Color.RoyalBlue;
            this.lblView.Location = new System.Drawing.Point(299, 2);
            this.lblView.Name = "lblView";
            this.lblView.Size = new System.Drawing.Size(32, 17);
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
            this.llabLiveCamera.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.llabLiveCamera.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.llabLiveCamera.LinkColor = System.Drawing.Color.RoyalBlue;
            this.llabLiveCamera.Location = new System.Drawing.Point(237, 2);
            this.llabLiveCamera.Name = "llabLiveCamera";
            this.llabLiveCamera.Size = new System.Drawing.Size(56, 17);
            this.llabLiveCamera.TabIndex = 10;
            this.llabLiveCamera.TabStop = true;
            this.llabLiveCamera.Text = "开标直播";
            this.llabLiveCamera.Visible = false;
            this.llabLiveCamera.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llabLiveCamera_LinkClicked);
            // 
            // CtrlSignBlock
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelEx1);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "CtrlSignBlock";
            this.Size = new System.Drawing.Size(348, 75);
            this.panelEx1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picTip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            this.pnlSelect.ResumeLayout(false);
            this.pnlSelect.PerformLayout();
            this.pnlOP.ResumeLayout(false);
            this.pnlOP.PerformLayout();
            this.ResumeLayout(false);
        }

        private Comm.Controls.VCL.PanelEx panelEx1;
        public System.Windows.Forms.CheckBox cboxSign;
        private System.Windows.Forms.Panel pnlSelect;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblTenderName;
        public Comm.Controls.VCL.LabelRound lblStatus;
        private System.Windows.Forms.PictureBox picTip;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.PictureBox picStatus;
        private System.Windows.Forms.LinkLabel lblView;
        private System.Windows.Forms.Panel pnlOP;
        private System.Windows.Forms.LinkLabel llabLiveCamera;
    }
}
