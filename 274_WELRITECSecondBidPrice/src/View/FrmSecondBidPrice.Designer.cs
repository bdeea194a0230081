namespace WELRITEC.SecondBidPrice.View
{
    partial class FrmSecondBidPrice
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

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelContent = new Comm.Controls.VCL.PanelEx();
            this.panelControl = new Comm.Controls.VCL.PanelEx();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.labelRound1 = new Comm.Controls.VCL.LabelRound();
            this.btnSignature = new System.Windows.Forms.Button();
            this.btnSendReceipt = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labState = new Comm.Controls.VCL.LabelRound();
            this.lblBidPriceTime = new System.Windows.Forms.Label();
            this.labTitle = new System.Windows.Forms.Label();
            this.panelLoading = new System.Windows.Forms.Panel();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.lblLoading = new System.Windows.Forms.Label();
            this.panelAttMain = new Comm.Controls.VCL.PanelEx();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panelAddAtt = new Comm.Controls.VCL.PanelEx();
            this.picAddAtt = new System.Windows.Forms.PictureBox();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panelContent.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            this.panelAttMain.SuspendLayout();
            this.flowLayoutPanel.SuspendLayout();
            this.panelAddAtt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAddAtt)).BeginInit();
            this.panelEx4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContent
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            this.panelContent.BorderRenderStyle = tBorderRenderStyle1;
            this.panelContent.Controls.Add(this.panelControl);
            this.panelContent.Controls.Add(this.panelEx3);
            this.panelContent.Controls.Add(this.panelEx2);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelContent.Location = new System.Drawing.Point(0, 0);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(962, 328);
            this.panelContent.TabIndex = 1;
            // 
            // panelControl
            // 
            this.panelControl.AutoScroll = true;
            this.panelControl.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelControl.BorderRenderStyle = tBorderRenderStyle2;
            this.panelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl.Location = new System.Drawing.Point(0, 123);
            this.panelControl.Name = "panelControl";
            this.panelControl.Size = new System.Drawing.Size(962, 205);
            this.panelControl.TabIndex = 3;
            // 
            // panelEx3
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx3.Controls.Add(this.label2);
            this.panelEx3.Controls.Add(this.label1);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(0, 92);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(962, 31);
            this.panelEx3.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.label2.Location = new System.Drawing.Point(0, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 3);
            this.label2.TabIndex = 2;
            this.label2.Text = "label2";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 19);
            this.label1.TabIndex = 1;
            this.label1.Text = "报价明细";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // panelEx2
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle4.LineWidth = 2F;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx2.Controls.Add(this.labelRound1);
            this.panelEx2.Controls.Add(this.btnSignature);
            this.panelEx2.Controls.Add(this.btnSendReceipt);
            this.panelEx2.Controls.Add(this.pictureBox1);
            this.panelEx2.Controls.Add(this.labState);
            this.panelEx2.Controls.Add(this.lblBidPriceTime);
            this.panelEx2.Controls.Add(this.labTitle);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(962, 92);
            this.panelEx2.TabIndex = 0;
            // 
            // labelRound1
            // 
            this.labelRound1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelRound1.AutoSize = true;
            this.labelRound1.BackColor = System.Drawing.Color.White;
            this.labelRound1.BorderColor = System.Drawing.Color.Gold;
            this.labelRound1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelRound1.ForeColor = System.Drawing.Color.Red;
            this.labelRound1.Location = new System.Drawing.Point(580, 63);
            this.labelRound1.Name = "labelRound1";
            this.labelRound1.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labelRound1.Size = new System.Drawing.Size(362, 21);
            this.labelRound1.TabIndex = 5;
            this.labelRound1.Text = "注意：报价上传后不可修改，请核对无误后上传。";
            this.labelRound1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSignature
            // 
            this.btnSignature.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSignature.AutoSize = true;
            this.btnSignature.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.btnSignature.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSignature.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSignature.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSignature.ForeColor = System.Drawing.Color.White;
            this.btnSignature.Location = new System.Drawing.Point(738, 17);
            this.btnSignature.Name = "btnSignature";
            this.btnSignature.Size = new System.Drawing.Size(115, 36);
            this.btnSignature.TabIndex = 4;
            this.btnSignature.Text = "报价表签章";
            this.btnSignature.UseVisualStyleBackColor = false;
            this.btnSignature.Visible = false;
            this.btnSignature.Click += new System.EventHandler(this.btnSignature_Click);
            // 
            // btnSendReceipt
            // 
            this.btnSendReceipt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSendReceipt.AutoSize = true;
            this.btnSendReceipt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.btnSendReceipt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSendReceipt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSendReceipt.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSendReceipt.ForeColor = System.Drawing.Color.White;
            this.btnSendReceipt.Location = new System.Drawing.Point(859, 17);
            this.btnSendReceipt.Name = "btnSendReceipt";
            this.btnSendReceipt.Size = new System.Drawing.Size(83, 36);
            this.btnSendReceipt.TabIndex = 3;
            this.btnSendReceipt.Text = "上传报价";
            this.btnSendReceipt.UseVisualStyleBackColor = false;
            this.btnSendReceipt.Visible = false;
            this.btnSendReceipt.Click += new System.EventHandler(this.btnSendReceipt_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::WELRITEC.SecondBidPrice.Properties.Resources.back;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(23, 30);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 40);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // labState
            // 
            this.labState.AutoSize = true;
            this.labState.BackColor = System.Drawing.Color.White;
            this.labState.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.labState.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labState.Location = new System.Drawing.Point(68, 63);
            this.labState.Name = "labState";
            this.labState.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labState.Size = new System.Drawing.Size(51, 20);
            this.labState.TabIndex = 2;
            this.labState.Text = "已报价";
            this.labState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblBidPriceTime
            // 
            this.lblBidPriceTime.AutoSize = true;
            this.lblBidPriceTime.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBidPriceTime.Location = new System.Drawing.Point(125, 63);
            this.lblBidPriceTime.Name = "lblBidPriceTime";
            this.lblBidPriceTime.Size = new System.Drawing.Size(107, 20);
            this.lblBidPriceTime.TabIndex = 1;
            this.lblBidPriceTime.Text = "报价起止时间：";
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labTitle.Location = new System.Drawing.Point(68, 28);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(42, 22);
            this.labTitle.TabIndex = 0;
            this.labTitle.Text = "标题";
            // 
            // panelLoading
            // 
            this.panelLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelLoading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.panelLoading.Controls.Add(this.pictureBox10);
            this.panelLoading.Controls.Add(this.lblLoading);
            this.panelLoading.Location = new System.Drawing.Point(252, 149);
            this.panelLoading.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new System.Drawing.Size(395, 108);
            this.panelLoading.TabIndex = 100;
            this.panelLoading.Visible = false;
            // 
            // pictureBox10
            // 
            this.pictureBox10.Image = global::WELRITEC.SecondBidPrice.Properties.Resources.loading;
            this.pictureBox10.Location = new System.Drawing.Point(173, 15);
            this.pictureBox10.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(35, 35);
            this.pictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox10.TabIndex = 25;
            this.pictureBox10.TabStop = false;
            // 
            // lblLoading
            // 
            this.lblLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblLoading.AutoSize = true;
            this.lblLoading.BackColor = System.Drawing.Color.Transparent;
            this.lblLoading.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoading.ForeColor = System.Drawing.Color.White;
            this.lblLoading.Location = new System.Drawing.Point(116, 54);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(161, 20);
            this.lblLoading.TabIndex = 23;
            this.lblLoading.Text = "正在上传附件，请稍后....";
            // 
            // panelAttMain
            // 
            tBorderRenderStyle5.LineWidth = 1F;
            this.panelAttMain.BorderRenderStyle = tBorderRenderStyle5;
            this.panelAttMain.Controls.Add(this.flowLayoutPanel);
            this.panelAttMain.Controls.Add(this.panelEx4);
            this.panelAttMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAttMain.Location = new System.Drawing.Point(0, 328);
            this.panelAttMain.Name = "panelAttMain";
            this.panelAttMain.Size = new System.Drawing.Size(962, 257);
            this.panelAttMain.TabIndex = 3;
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Controls.Add(this.panelAddAtt);
            this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel.Location = new System.Drawing.Point(0, 31);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(962, 226);
            this.flowLayoutPanel.TabIndex = 1;
            // 
            // panelAddAtt
            // 
            tBorderRenderStyle6.LineColor = System.Drawing.Color.Black;
            tBorderRenderStyle6.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            tBorderRenderStyle6.LineWidth = 1F;
            this.panelAddAtt.BorderRenderStyle = tBorderRenderStyle6;
            this.panelAddAtt.Controls.Add(this.picAddAtt);
            this.panelAddAtt.Location = new System.Drawing.Point(3, 3);
            this.panelAddAtt.Name = "panelAddAtt";
            this.panelAddAtt.Padding = new System.Windows.Forms.Padding(1);
            this.panelAddAtt.Size = new System.Drawing.Size(85, 107);
            this.panelAddAtt.TabIndex = 1;
            // 
            // picAddAtt
            // 
            this.picAddAtt.BackgroundImage = global::WELRITEC.SecondBidPrice.Properties.Resources.pdfadd;
            this.picAddAtt.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAddAtt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picAddAtt.Location = new System.Drawing.Point(1, 1);
            this.picAddAtt.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
            this.picAddAtt.Name = "picAddAtt";
            this.picAddAtt.Size = new System.Drawing.Size(83, 105);
            this.picAddAtt.TabIndex = 0;
            this.picAddAtt.TabStop = false;
            this.picAddAtt.Click += new System.EventHandler(this.picAddAtt_Click);
            // 
            // panelEx4
            // 
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle7;
            this.panelEx4.Controls.Add(this.label3);
            this.panelEx4.Controls.Add(this.label4);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx4.Location = new System.Drawing.Point(0, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(962, 31);
            this.panelEx4.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.label3.Location = new System.Drawing.Point(0, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 3);
            this.label3.TabIndex = 2;
            this.label3.Text = "label3";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.label4.Location = new System.Drawing.Point(3, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 19);
            this.label4.TabIndex = 1;
            this.label4.Text = "附件信息";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // FrmSecondBidPrice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(962, 585);
            this.Controls.Add(this.panelLoading);
            this.Controls.Add(this.panelAttMain);
            this.Controls.Add(this.panelContent);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmSecondBidPrice";
            this.Text = "二次报价";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSecondBidPrice_FormClosing);
            this.Load += new System.EventHandler(this.FrmSecondBidPrice_Load);
            this.Resize += new System.EventHandler(this.FrmSecondBidPrice_Resize);
            this.panelContent.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelLoading.ResumeLayout(false);
            this.panelLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            this.panelAttMain.ResumeLayout(false);
            this.flowLayoutPanel.ResumeLayout(false);
            this.panelAddAtt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAddAtt)).EndInit();
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx panelContent;
        private System.Windows.Forms.Button btnSendReceipt;
        private Comm.Controls.VCL.PanelEx panelAttMain;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Comm.Controls.VCL.LabelRound labState;
        private System.Windows.Forms.Label lblBidPriceTime;
        private System.Windows.Forms.Label labTitle;
        private System.Windows.Forms.Button btnSignature;
        private System.Windows.Forms.Label label1;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.PanelEx panelControl;
        private System.Windows.Forms.PictureBox picAddAtt;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private System.Windows.Forms.Panel panelLoading;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.Label label2;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private Comm.Controls.VCL.PanelEx panelAddAtt;
        private Comm.Controls.VCL.LabelRound labelRound1;
    }
}
