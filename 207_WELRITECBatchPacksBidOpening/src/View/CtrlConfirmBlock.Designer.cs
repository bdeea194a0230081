namespace WELRITEC.BatchPacksBidOpening.View
{
    partial class CtrlConfirmBlock
    {
        /// <summary> 必需的设计器变量 </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 清理所有正在使用的资源 </summary>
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.lblStatus = new Comm.Controls.VCL.LabelRound();
            this.llblComfirm = new System.Windows.Forms.LinkLabel();
            this.lblTenderName = new System.Windows.Forms.Label();
            this.picStatus = new System.Windows.Forms.PictureBox();
            this.panelEx1.SuspendLayout();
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
            this.panelEx1.Controls.Add(this.llblComfirm);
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
            this.lblStatus.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblStatus.ForeColor = System.Drawing.Color.White;
            this.lblStatus.Location = new System.Drawing.Point(10, 9);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Radius = 8;
            this.lblStatus.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblStatus.Size = new System.Drawing.Size(80, 20);
            this.lblStatus.TabIndex = 7;
            this.lblStatus.Text = "未签到";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblStatus.TextChanged += new System.EventHandler(this.lblStatus_TextChanged);
            // 
            // llblComfirm
            // 
            this.llblComfirm.ActiveLinkColor = System.Drawing.Color.RoyalBlue;
            this.llblComfirm.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.llblComfirm.AutoSize = true;
            this.llblComfirm.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.llblComfirm.ForeColor = System.Drawing.Color.White;
            this.llblComfirm.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.llblComfirm.LinkColor = System.Drawing.Color.RoyalBlue;
            this.llblComfirm.Location = new System.Drawing.Point(47, 141);
            this.llblComfirm.Name = "llblComfirm";
            this.llblComfirm.Size = new System.Drawing.Size(65, 20);
            this.llblComfirm.TabIndex = 6;
            this.llblComfirm.TabStop = true;
            this.llblComfirm.Text = "立即确认";
            this.llblComfirm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.llblComfirm.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblComfirm_LinkClicked);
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
            this.picStatus.Image = global::WELRITEC.BatchPacksBidOpening.Properties.Resources.unConfirmL;
            this.picStatus.Location = new System.Drawing.Point(50, 22);
            this.picStatus.Name = "picStatus";
            this.picStatus.Size = new System.Drawing.Size(60, 60);
            this.picStatus.TabIndex = 5;
            this.picStatus.TabStop = false;
            // 
            // CtrlConfirmBlock
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.picStatus);
            this.Controls.Add(this.panelEx1);
            this.Name = "CtrlConfirmBlock";
            this.Size = new System.Drawing.Size(160, 170);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Label lblTenderName;
        private System.Windows.Forms.PictureBox picStatus;
        private System.Windows.Forms.LinkLabel llblComfirm;
        public Comm.Controls.VCL.LabelRound lblStatus;
    }
}
