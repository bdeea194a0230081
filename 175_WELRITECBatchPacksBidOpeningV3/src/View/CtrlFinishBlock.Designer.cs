namespace WELRITEC.BatchPacksBidOpeningV3.View
{
    partial class CtrlFinishBlock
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

        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picStatus = new System.Windows.Forms.PictureBox();
            this.lblStatus = new Comm.Controls.VCL.LabelRound();
            this.picTip = new System.Windows.Forms.PictureBox();
            this.lblTenderName = new System.Windows.Forms.Label();
            this.pnlOP = new System.Windows.Forms.Panel();
            this.llblView = new System.Windows.Forms.LinkLabel();
            this.panelEx1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTip)).BeginInit();
            this.pnlOP.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.White;
            borderRenderStyle1.LineColor = System.Drawing.Color.Silver;
            borderRenderStyle1.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = borderRenderStyle1;
            this.panelEx1.Controls.Add(this.panel1);
            this.panelEx1.Controls.Add(this.pnlOP);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(1, 1);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx1.Size = new System.Drawing.Size(346, 73);
            this.panelEx1.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.picStatus);
            this.panel1.Controls.Add(this.lblStatus);
            this.panel1.Controls.Add(this.picTip);
            this.panel1.Controls.Add(this.lblTenderName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(344, 51);
            this.panel1.TabIndex = 14;
            // 
            // picStatus
            // 
            this.picStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.picStatus.BackColor = System.Drawing.Color.White;
            this.picStatus.BackgroundImage = global::WELRITEC.BatchPacksBidOpeningV3.Properties.Resources.book;
            this.picStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picStatus.Location = new System.Drawing.Point(16, 11);
            this.picStatus.Name = "picStatus";
            this.picStatus.Size = new System.Drawing.Size(32, 36);
            this.picStatus.TabIndex = 5;
            this.picStatus.TabStop = false;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStatus.BorderColor = System.Drawing.Color.Transparent;
            this.lblStatus.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(255, 153, 0);
            this.lblStatus.Location = new System.Drawing.Point(73, 29);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Radius = 8;
            this.lblStatus.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblStatus.Size = new System.Drawing.Size(263, 16);
            this.lblStatus.TabIndex = 3;
            this.lblStatus.Text = "解密失败";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStatus.Visible = false;
            this.lblStatus.TextChanged += new System.EventHandler(this.lblStatus_TextChanged);
            // 
            // picTip
            // 
            this.picTip.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.picTip.Image = global::WELRITEC.BatchPacksBidOpeningV3.Properties.Resources.right;
            this.picTip.Location = new System.Drawing.Point(55, 29);
            this.picTip.Name = "picTip";
            this.picTip.Size = new System.Drawing.Size(16, 16);
            this.picTip.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picTip.TabIndex = 7;
            this.picTip.TabStop = false;
            // 
            // lblTenderName
            // 
            this.lblTenderName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTenderName.AutoEllipsis = true;
            this.lblTenderName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTenderName.Location = new System.Drawing.Point(52, 8);
            this.lblTenderName.Name = "lblTenderName";
            this.lblTenderName.Size = new System.Drawing.Size(284, 16);
            this.lblTenderName.TabIndex = 5;
            this.lblTenderName.Text = "[packCode001]示例多批量开标";
            this.lblTenderName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTenderName.Click += new System.EventHandler(this.lblTenderName_Click);
            // 
            // pnlOP
            // 
            this.pnlOP.Controls.Add(this.llblView);
            this.pnlOP.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlOP.Location = new System.Drawing.Point(1, 52);
            this.pnlOP.Name = "pnlOP";
            this.pnlOP.Size = new System.Drawing.Size(344, 20);
            this.pnlOP.TabIndex = 13;
            // 
            // llblView
            // 
            this.llblView.ActiveLinkColor = System.Drawing.Color.RoyalBlue;
            this.llblView.AutoSize = true;
            this.llblView.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.llblView.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.llblView.LinkColor = System.Drawing.Color.RoyalBlue;
            this.llblView.Location = new System.Drawing.Point(258, 2);
            this.llblView.Name = "llblView";
            this.llblView.Size = new System.Drawing.Size(80, 17);
            this.llblView.TabIndex = 6;
            this.llblView.TabStop = true;
            this.llblView.Text = "查看开标结果";
            this.llblView.Visible = false;
            this.llblView.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblView_LinkClicked);
            // 
            // CtrlFinishBlock
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "CtrlFinishBlock";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(348, 75);
            this.panelEx1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTip)).EndInit();
            this.pnlOP.ResumeLayout(false);
            this.pnlOP.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Label lblTenderName;
        public Comm.Controls.VCL.LabelRound lblStatus;
        private System.Windows.Forms.PictureBox picStatus;
        private System.Windows.Forms.LinkLabel llblView;
        private System.Windows.Forms.PictureBox picTip;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlOP;
    }
}
