namespace WELRITEC.BatchPacksBidOpeningV4.View
{
    partial class CtrlDecryptBlock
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
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.lblStatus = new Comm.Controls.VCL.LabelRound();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.cbox = new System.Windows.Forms.CheckBox();
            this.lblProtectedMode = new System.Windows.Forms.LinkLabel();
            this.lblRefresh = new System.Windows.Forms.LinkLabel();
            this.lblTenderName = new System.Windows.Forms.Label();
            this.picStatus = new System.Windows.Forms.PictureBox();
            this.toolTipExceptionMessage = new System.Windows.Forms.ToolTip(this.components);
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.lblStatus);
            this.panelEx1.Controls.Add(this.picLoading);
            this.panelEx1.Controls.Add(this.cbox);
            this.panelEx1.Controls.Add(this.lblProtectedMode);
            this.panelEx1.Controls.Add(this.lblRefresh);
            this.panelEx1.Controls.Add(this.lblTenderName);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(160, 170);
            this.panelEx1.TabIndex = 6;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblStatus.BackColor = System.Drawing.Color.FromArgb(255, 153, 0);
            this.lblStatus.BorderColor = System.Drawing.Color.Transparent;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblStatus.ForeColor = System.Drawing.Color.White;
            this.lblStatus.Location = new System.Drawing.Point(29, 141);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Radius = 8;
            this.lblStatus.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblStatus.Size = new System.Drawing.Size(93, 20);
            this.lblStatus.TabIndex = 3;
            this.lblStatus.Text = "未初始化";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblStatus.TextChanged += new System.EventHandler(this.lblStatus_TextChanged);
            // 
            // picLoading
            // 
            this.picLoading.Image = global::WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.picLoading;
            this.picLoading.Location = new System.Drawing.Point(7, 141);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(20, 20);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLoading.TabIndex = 8;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // cbox
            // 
            this.cbox.AutoSize = true;
            this.cbox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbox.Font = new System.Drawing.Font("SimSun", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbox.Location = new System.Drawing.Point(116, 22);
            this.cbox.Name = "cbox";
            this.cbox.Size = new System.Drawing.Size(15, 14);
            this.cbox.TabIndex = 1;
            this.cbox.UseVisualStyleBackColor = true;
            this.cbox.CheckedChanged += new System.EventHandler(this.cbox_CheckedChanged);
            // 
            // lblProtectedMode
            // 
            this.lblProtectedMode.ActiveLinkColor = System.Drawing.Color.SkyBlue;
            this.lblProtectedMode.AutoSize = true;
            this.lblProtectedMode.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblProtectedMode.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lblProtectedMode.LinkColor = System.Drawing.Color.RoyalBlue;
            this.lblProtectedMode.Location = new System.Drawing.Point(3, 0);
            this.lblProtectedMode.Name = "lblProtectedMode";
            this.lblProtectedMode.Size = new System.Drawing.Size(93, 20);
            this.lblProtectedMode.TabIndex = 7;
            this.lblProtectedMode.TabStop = true;
            this.lblProtectedMode.Text = "导入保障文件";
            this.lblProtectedMode.Visible = false;
            this.lblProtectedMode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblProtectedMode_LinkClicked);
            // 
            // lblRefresh
            // 
            this.lblRefresh.ActiveLinkColor = System.Drawing.Color.RoyalBlue;
            this.lblRefresh.AllowDrop = true;
            this.lblRefresh.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRefresh.AutoSize = true;
            this.lblRefresh.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblRefresh.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lblRefresh.LinkColor = System.Drawing.Color.RoyalBlue;
            this.lblRefresh.Location = new System.Drawing.Point(121, 140);
            this.lblRefresh.Name = "lblRefresh";
            this.lblRefresh.Size = new System.Drawing.Size(37, 20);
            this.lblRefresh.TabIndex = 6;
            this.lblRefresh.TabStop = true;
            this.lblRefresh.Text = "重试";
            this.lblRefresh.Visible = false;
            this.lblRefresh.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblRefresh_LinkClicked);
            // 
            // lblTenderName
            // 
            this.lblTenderName.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblTenderName.AutoEllipsis = true;
            this.lblTenderName.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTenderName.Location = new System.Drawing.Point(10, 89);
            this.lblTenderName.Name = "lblTenderName";
            this.lblTenderName.Size = new System.Drawing.Size(140, 43);
            this.lblTenderName.TabIndex = 5;
            this.lblTenderName.Text = "[packCode001]示例单位多批量开标";
            this.lblTenderName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picStatus
            // 
            this.picStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.picStatus.BackColor = System.Drawing.Color.White;
            this.picStatus.Image = global::WELRITEC.BatchPacksBidOpeningV4.Properties.Resources.unDecryptL;
            this.picStatus.Location = new System.Drawing.Point(50, 22);
            this.picStatus.Name = "picStatus";
            this.picStatus.Size = new System.Drawing.Size(60, 60);
            this.picStatus.TabIndex = 5;
            this.picStatus.TabStop = false;
            // 
            // toolTipExceptionMessage
            // 
            this.toolTipExceptionMessage.AutoPopDelay = 10000;
            this.toolTipExceptionMessage.InitialDelay = 500;
            this.toolTipExceptionMessage.ReshowDelay = 10;
            // 
            // CtrlDecryptBlock
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.picStatus);
            this.Controls.Add(this.panelEx1);
            this.Name = "CtrlDecryptBlock";
            this.Size = new System.Drawing.Size(160, 170);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            this.ResumeLayout(false);
        }

        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.LinkLabel lblRefresh;
        private System.Windows.Forms.Label lblTenderName;
        public Comm.Controls.VCL.LabelRound lblStatus;
        private System.Windows.Forms.PictureBox picStatus;
        private System.Windows.Forms.LinkLabel lblProtectedMode;
        private System.Windows.Forms.ToolTip toolTipExceptionMessage;
        private System.Windows.Forms.PictureBox picLoading;
        public System.Windows.Forms.CheckBox cbox;
    }
}
