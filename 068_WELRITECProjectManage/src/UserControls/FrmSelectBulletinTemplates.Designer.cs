namespace WELRITEC.ProjectManage.UserControls
{
    partial class FrmSelectBulletinTemplates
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectBulletinTemplates));
            this.flpLocalTemplates = new System.Windows.Forms.FlowLayoutPanel();
            this.lblNet = new System.Windows.Forms.Label();
            this.lblLocal = new System.Windows.Forms.Label();
            this.flpNetTemplates = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlHead = new Comm.Controls.VCL.PanelEx();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.lblNull = new System.Windows.Forms.Label();
            this.pnlLoading = new System.Windows.Forms.Panel();
            this.lblUploadMessage = new System.Windows.Forms.Label();
            this.progressBarDownLoad = new System.Windows.Forms.ProgressBar();
            this.panelEx1.SuspendLayout();
            this.pnlHead.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.pnlLoading.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.picLoading);
            this.panelEx1.Controls.Add(this.lblNull);
            this.panelEx1.Controls.Add(this.pnlLoading);
            this.panelEx1.Controls.Add(this.flpNetTemplates);
            this.panelEx1.Controls.Add(this.flpLocalTemplates);
            this.panelEx1.Controls.Add(this.pnlHead);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(1);
            this.panelEx1.Padding = new System.Windows.Forms.Padding(7, 0, 7, 7);
            this.panelEx1.Size = new System.Drawing.Size(778, 448);
            // 
            // flpLocalTemplates
            // 
            this.flpLocalTemplates.AutoScroll = true;
            this.flpLocalTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpLocalTemplates.ImeMode = System.Windows.Forms.ImeMode.On;
            this.flpLocalTemplates.Location = new System.Drawing.Point(7, 38);
            this.flpLocalTemplates.Name = "flpLocalTemplates";
            this.flpLocalTemplates.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.flpLocalTemplates.Size = new System.Drawing.Size(764, 403);
            this.flpLocalTemplates.TabIndex = 13;
            // 
            // lblNet
            // 
            this.lblNet.AutoSize = true;
            this.lblNet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNet.Location = new System.Drawing.Point(101, 10);
            this.lblNet.Name = "lblNet";
            this.lblNet.Size = new System.Drawing.Size(56, 17);
            this.lblNet.TabIndex = 1;
            this.lblNet.Text = "平台模板";
            this.lblNet.Click += new System.EventHandler(this.lblNet_Click);
            this.lblNet.MouseEnter += new System.EventHandler(this.lblNet_MouseEnter);
            this.lblNet.MouseLeave += new System.EventHandler(this.lblNet_MouseLeave);
            // 
            // lblLocal
            // 
            this.lblLocal.AutoSize = true;
            this.lblLocal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLocal.Location = new System.Drawing.Point(30, 10);
            this.lblLocal.Name = "lblLocal";
            this.lblLocal.Size = new System.Drawing.Size(56, 17);
            this.lblLocal.TabIndex = 0;
            this.lblLocal.Text = "本地模板";
            this.lblLocal.Click += new System.EventHandler(this.lblLocal_Click);
            this.lblLocal.MouseEnter += new System.EventHandler(this.lblNet_MouseEnter);
            this.lblLocal.MouseLeave += new System.EventHandler(this.lblNet_MouseLeave);
            // 
            // flpNetTemplates
            // 
            this.flpNetTemplates.AutoScroll = true;
            this.flpNetTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpNetTemplates.ImeMode = System.Windows.Forms.ImeMode.On;
            this.flpNetTemplates.Location = new System.Drawing.Point(7, 38);
            this.flpNetTemplates.Name = "flpNetTemplates";
            this.flpNetTemplates.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.flpNetTemplates.Size = new System.Drawing.Size(764, 403);
            this.flpNetTemplates.TabIndex = 14;
            // 
            // pnlHead
            // 
            this.pnlHead.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlHead.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlHead.Controls.Add(this.lblNet);
            this.pnlHead.Controls.Add(this.lblLocal);
            this.pnlHead.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHead.ForeColor = System.Drawing.Color.Black;
            this.pnlHead.Location = new System.Drawing.Point(7, 0);
            this.pnlHead.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHead.Name = "pnlHead";
            this.pnlHead.Size = new System.Drawing.Size(764, 38);
            this.pnlHead.TabIndex = 97;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(373, 208);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 143;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // lblNull
            // 
            this.lblNull.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblNull.AutoSize = true;
            this.lblNull.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNull.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblNull.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblNull.Location = new System.Drawing.Point(330, 200);
            this.lblNull.Name = "lblNull";
            this.lblNull.Size = new System.Drawing.Size(132, 27);
            this.lblNull.TabIndex = 1;
            this.lblNull.Text = "未查询到模板";
            this.lblNull.Visible = false;
            // 
            // pnlLoading
            // 
            this.pnlLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlLoading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(69)))), ((int)(((byte)(69)))));
            this.pnlLoading.Controls.Add(this.lblUploadMessage);
            this.pnlLoading.Controls.Add(this.progressBarDownLoad);
            this.pnlLoading.Location = new System.Drawing.Point(159, 175);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(452, 98);
            this.pnlLoading.TabIndex = 144;
            this.pnlLoading.Visible = false;
            // 
            // lblUploadMessage
            // 
            this.lblUploadMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUploadMessage.AutoEllipsis = true;
            this.lblUploadMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblUploadMessage.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUploadMessage.ForeColor = System.Drawing.Color.White;
            this.lblUploadMessage.Location = new System.Drawing.Point(21, 23);
            this.lblUploadMessage.Name = "lblUploadMessage";
            this.lblUploadMessage.Size = new System.Drawing.Size(404, 14);
            this.lblUploadMessage.TabIndex = 23;
            this.lblUploadMessage.Text = "正在加载文件...";
            // 
            // progressBarDownLoad
            // 
            this.progressBarDownLoad.ForeColor = System.Drawing.Color.RoyalBlue;
            this.progressBarDownLoad.Location = new System.Drawing.Point(24, 57);
            this.progressBarDownLoad.Name = "progressBarDownLoad";
            this.progressBarDownLoad.Size = new System.Drawing.Size(409, 10);
            this.progressBarDownLoad.TabIndex = 22;
            // 
            // FrmSelectBulletinTemplates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderColor = System.Drawing.Color.DarkGray;
            this.ClientSize = new System.Drawing.Size(780, 480);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmSelectBulletinTemplates";
            this.ShowInTaskbar = false;
            this.Text = "选择模板";
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.pnlHead.ResumeLayout(false);
            this.pnlHead.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.pnlLoading.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpLocalTemplates;
        private System.Windows.Forms.Label lblNet;
        private System.Windows.Forms.Label lblLocal;
        private System.Windows.Forms.FlowLayoutPanel flpNetTemplates;
        public Comm.Controls.VCL.PanelEx pnlHead;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Label lblNull;
        private System.Windows.Forms.Panel pnlLoading;
        private System.Windows.Forms.Label lblUploadMessage;
        private System.Windows.Forms.ProgressBar progressBarDownLoad;
    }
}
