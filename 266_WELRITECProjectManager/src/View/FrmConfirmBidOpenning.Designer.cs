namespace WELRITEC.ProjectManager.View
{
    partial class FrmConfirmBidOpenning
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConfirmBidOpenning));
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelContent = new System.Windows.Forms.Panel();
            this.InfoPanel = new System.Windows.Forms.Panel();
            this.progressBarDownLoad = new System.Windows.Forms.ProgressBar();
            this.InfoLab = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.confirmlab = new System.Windows.Forms.Label();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.panelAction = new System.Windows.Forms.Panel();
            this.labTime = new System.Windows.Forms.Label();
            this.labCountDown = new System.Windows.Forms.Label();
            this.labConfirm = new System.Windows.Forms.Label();
            this.labSignature = new System.Windows.Forms.Label();
            this.panelContent.SuspendLayout();
            this.InfoPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.panelAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.InfoPanel);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelContent.Location = new System.Drawing.Point(1, 72);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(898, 561);
            this.panelContent.TabIndex = 0;
            // 
            // InfoPanel
            // 
            this.InfoPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.InfoPanel.Controls.Add(this.progressBarDownLoad);
            this.InfoPanel.Controls.Add(this.InfoLab);
            this.InfoPanel.Location = new System.Drawing.Point(219, 116);
            this.InfoPanel.Name = "InfoPanel";
            this.InfoPanel.Size = new System.Drawing.Size(460, 116);
            this.InfoPanel.TabIndex = 13;
            this.InfoPanel.Visible = false;
            // 
            // progressBarDownLoad
            // 
            this.progressBarDownLoad.ForeColor = System.Drawing.Color.RoyalBlue;
            this.progressBarDownLoad.Location = new System.Drawing.Point(29, 83);
            this.progressBarDownLoad.Name = "progressBarDownLoad";
            this.progressBarDownLoad.Size = new System.Drawing.Size(409, 10);
            this.progressBarDownLoad.TabIndex = 24;
            // 
            // InfoLab
            // 
            this.InfoLab.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.InfoLab.AutoEllipsis = true;
            this.InfoLab.BackColor = System.Drawing.Color.Transparent;
            this.InfoLab.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.InfoLab.ForeColor = System.Drawing.Color.White;
            this.InfoLab.Location = new System.Drawing.Point(29, 32);
            this.InfoLab.Name = "InfoLab";
            this.InfoLab.Size = new System.Drawing.Size(409, 24);
            this.InfoLab.TabIndex = 23;
            this.InfoLab.Text = "正在上传确认文件......";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "signature1.png");
            this.imageList1.Images.SetKeyName(1, "signature2.png");
            this.imageList1.Images.SetKeyName(2, "upload1.png");
            this.imageList1.Images.SetKeyName(3, "upload2.png");
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(110)))), ((int)(((byte)(224)))));
            this.panel2.Controls.Add(this.picClose);
            this.panel2.Controls.Add(this.confirmlab);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(1, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(898, 31);
            this.panel2.TabIndex = 4;
            this.panel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseDown);
            // 
            // picClose
            // 
            this.picClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Image = global::WELRITEC.ProjectManager.Properties.Resources.close_01;
            this.picClose.Location = new System.Drawing.Point(869, 3);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(24, 24);
            this.picClose.TabIndex = 4;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // confirmlab
            // 
            this.confirmlab.AutoSize = true;
            this.confirmlab.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.confirmlab.ForeColor = System.Drawing.Color.White;
            this.confirmlab.Location = new System.Drawing.Point(3, 5);
            this.confirmlab.Name = "confirmlab";
            this.confirmlab.Size = new System.Drawing.Size(193, 20);
            this.confirmlab.TabIndex = 0;
            this.confirmlab.Text = "确认开标结果-[包编号]包名称";
            // 
            // panelEx1
            // 
            borderRenderStyle1.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = borderRenderStyle1;
            this.panelEx1.Controls.Add(this.panelContent);
            this.panelEx1.Controls.Add(this.panelAction);
            this.panelEx1.Controls.Add(this.panel2);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx1.Size = new System.Drawing.Size(900, 634);
            this.panelEx1.TabIndex = 14;
            this.panelEx1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelEx1_MouseDown);
            // 
            // panelAction
            // 
            this.panelAction.Controls.Add(this.labTime);
            this.panelAction.Controls.Add(this.labCountDown);
            this.panelAction.Controls.Add(this.labConfirm);
            this.panelAction.Controls.Add(this.labSignature);
            this.panelAction.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAction.Location = new System.Drawing.Point(1, 32);
            this.panelAction.Name = "panelAction";
            this.panelAction.Size = new System.Drawing.Size(898, 40);
            this.panelAction.TabIndex = 5;
            this.panelAction.MouseEnter += new System.EventHandler(this.panel1_MouseEnter);
            // 
            // labTime
            // 
            this.labTime.AutoSize = true;
            this.labTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labTime.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labTime.ForeColor = System.Drawing.Color.Brown;
            this.labTime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labTime.ImageList = this.imageList1;
            this.labTime.Location = new System.Drawing.Point(796, 12);
            this.labTime.Name = "labTime";
            this.labTime.Size = new System.Drawing.Size(91, 19);
            this.labTime.TabIndex = 5;
            this.labTime.Text = "00：00：00";
            this.labTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labTime.Visible = false;
            // 
            // labCountDown
            // 
            this.labCountDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labCountDown.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labCountDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labCountDown.ImageList = this.imageList1;
            this.labCountDown.Location = new System.Drawing.Point(505, 8);
            this.labCountDown.Name = "labCountDown";
            this.labCountDown.Size = new System.Drawing.Size(285, 28);
            this.labCountDown.TabIndex = 4;
            this.labCountDown.Text = "距上传确认文件结束：";
            this.labCountDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labCountDown.Visible = false;
            // 
            // labConfirm
            // 
            this.labConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labConfirm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labConfirm.ImageIndex = 2;
            this.labConfirm.ImageList = this.imageList1;
            this.labConfirm.Location = new System.Drawing.Point(79, 6);
            this.labConfirm.Name = "labConfirm";
            this.labConfirm.Size = new System.Drawing.Size(95, 28);
            this.labConfirm.TabIndex = 3;
            this.labConfirm.Text = "上传确定文件";
            this.labConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labConfirm.Click += new System.EventHandler(this.labConfirm_Click);
            this.labConfirm.MouseEnter += new System.EventHandler(this.labConfirm_MouseEnter);
            this.labConfirm.MouseLeave += new System.EventHandler(this.labConfirm_MouseLeave);
            // 
            // labSignature
            // 
            this.labSignature.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labSignature.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labSignature.ImageIndex = 0;
            this.labSignature.ImageList = this.imageList1;
            this.labSignature.Location = new System.Drawing.Point(13, 6);
            this.labSignature.Name = "labSignature";
            this.labSignature.Size = new System.Drawing.Size(47, 28);
            this.labSignature.TabIndex = 2;
            this.labSignature.Text = "签章";
            this.labSignature.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labSignature.Click += new System.EventHandler(this.labSignature_Click);
            this.labSignature.MouseEnter += new System.EventHandler(this.labSignature_MouseEnter);
            this.labSignature.MouseLeave += new System.EventHandler(this.labSignature_MouseLeave);
            // 
            // FrmConfirmBidOpenning
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 634);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmConfirmBidOpenning";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmConfirmBidOpenningInfo";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmConfirmBidOpenningInfo_FormClosed);
            this.Load += new System.EventHandler(this.FrmConfirmBidOpenningInfo_Load);
            this.SizeChanged += new System.EventHandler(this.FrmConfirmBidOpenningInfo_SizeChanged);
            this.panelContent.ResumeLayout(false);
            this.InfoPanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.panelAction.ResumeLayout(false);
            this.panelAction.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.Label confirmlab;
        private System.Windows.Forms.Panel InfoPanel;
        private System.Windows.Forms.Label InfoLab;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Panel panelAction;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label labConfirm;
        private System.Windows.Forms.Label labSignature;
        private System.Windows.Forms.Label labCountDown;
        private System.Windows.Forms.Label labTime;
        private System.Windows.Forms.ProgressBar progressBarDownLoad;
    }
}
