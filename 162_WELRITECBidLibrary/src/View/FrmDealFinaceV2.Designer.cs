namespace WELRITEC.BidLibrary.View
{
    partial class FrmDealFinaceV2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDealFinaceV2));
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            this.pnlInput = new System.Windows.Forms.Panel();
            this.panCtrlContainer = new System.Windows.Forms.Panel();
            this.panTopNavi = new System.Windows.Forms.Panel();
            this.panelFile = new System.Windows.Forms.Panel();
            this.pnl_Common = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panelPicturebox = new System.Windows.Forms.Panel();
            this.pictureBoxAdd = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCreate = new System.Windows.Forms.Button();
            this.labFormat = new System.Windows.Forms.Label();
            this.labInfo = new System.Windows.Forms.Label();
            this.panelLoading = new System.Windows.Forms.Panel();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.lblLoading = new System.Windows.Forms.Label();
            this.pnl_Button = new System.Windows.Forms.Panel();
            this.btnBeforeStep = new System.Windows.Forms.Button();
            this.btnNextStep = new System.Windows.Forms.Button();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labTitle = new System.Windows.Forms.Label();
            this.headerFormatStyle1 = new ObjectListViewEx.HeaderFormatStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlInput.SuspendLayout();
            this.panTopNavi.SuspendLayout();
            this.panelFile.SuspendLayout();
            this.pnl_Common.SuspendLayout();
            this.flowLayoutPanel.SuspendLayout();
            this.panelPicturebox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAdd)).BeginInit();
            this.panelLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            this.pnl_Button.SuspendLayout();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlInput
            // 
            this.pnlInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlInput.Controls.Add(this.panCtrlContainer);
            this.pnlInput.Controls.Add(this.panTopNavi);
            this.pnlInput.Controls.Add(this.panelFile);
            this.pnlInput.Controls.Add(this.panelLoading);
            this.pnlInput.Controls.Add(this.pnl_Button);
            this.pnlInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInput.Location = new System.Drawing.Point(0, 30);
            this.pnlInput.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlInput.Name = "pnlInput";
            this.pnlInput.Size = new System.Drawing.Size(825, 420);
            this.pnlInput.TabIndex = 43;
            // 
            // panCtrlContainer
            // 
            this.panCtrlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panCtrlContainer.Location = new System.Drawing.Point(0, 49);
            this.panCtrlContainer.Name = "panCtrlContainer";
            this.panCtrlContainer.Size = new System.Drawing.Size(823, 130);
            this.panCtrlContainer.TabIndex = 108;
            // 
            // panTopNavi
            // 
            this.panTopNavi.Controls.Add(this.label1);
            this.panTopNavi.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTopNavi.Location = new System.Drawing.Point(0, 0);
            this.panTopNavi.Name = "panTopNavi";
            this.panTopNavi.Size = new System.Drawing.Size(823, 49);
            this.panTopNavi.TabIndex = 109;
            // 
            // panelFile
            // 
            this.panelFile.Controls.Add(this.pnl_Common);
            this.panelFile.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFile.Location = new System.Drawing.Point(0, 179);
            this.panelFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelFile.Name = "panelFile";
            this.panelFile.Size = new System.Drawing.Size(823, 185);
            this.panelFile.TabIndex = 89;
            // 
            // pnl_Common
            // 
            this.pnl_Common.Controls.Add(this.label3);
            this.pnl_Common.Controls.Add(this.btnCancel);
            this.pnl_Common.Controls.Add(this.flowLayoutPanel);
            this.pnl_Common.Controls.Add(this.btnCreate);
            this.pnl_Common.Controls.Add(this.labFormat);
            this.pnl_Common.Controls.Add(this.labInfo);
            this.pnl_Common.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Common.Location = new System.Drawing.Point(0, 0);
            this.pnl_Common.Name = "pnl_Common";
            this.pnl_Common.Size = new System.Drawing.Size(823, 185);
            this.pnl_Common.TabIndex = 117;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.Location = new System.Drawing.Point(68, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 17);
            this.label3.TabIndex = 117;
            this.label3.Text = "相关附件";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.btnCancel.Location = new System.Drawing.Point(416, 141);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 30);
            this.btnCancel.TabIndex = 121;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.AutoScroll = true;
            this.flowLayoutPanel.Controls.Add(this.panelPicturebox);
            this.flowLayoutPanel.Location = new System.Drawing.Point(128, 14);
            this.flowLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Padding = new System.Windows.Forms.Padding(1);
            this.flowLayoutPanel.Size = new System.Drawing.Size(638, 95);
            this.flowLayoutPanel.TabIndex = 118;
            this.flowLayoutPanel.WrapContents = false;
            this.flowLayoutPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.flowLayoutPanel_Paint);
            // 
            // panelPicturebox
            // 
            this.panelPicturebox.Controls.Add(this.pictureBoxAdd);
            this.panelPicturebox.Controls.Add(this.label2);
            this.panelPicturebox.Location = new System.Drawing.Point(4, 5);
            this.panelPicturebox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelPicturebox.Name = "panelPicturebox";
            this.panelPicturebox.Size = new System.Drawing.Size(135, 70);
            this.panelPicturebox.TabIndex = 1;
            // 
            // pictureBoxAdd
            // 
            this.pictureBoxAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxAdd.Image = global::WELRITEC.BidLibrary.Properties.Resources.addAttachment;
            this.pictureBoxAdd.Location = new System.Drawing.Point(13, 13);
            this.pictureBoxAdd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBoxAdd.Name = "pictureBoxAdd";
            this.pictureBoxAdd.Size = new System.Drawing.Size(42, 42);
            this.pictureBoxAdd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxAdd.TabIndex = 79;
            this.pictureBoxAdd.TabStop = false;
            this.pictureBoxAdd.Click += new System.EventHandler(this.pictureBoxAdd_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label2.Location = new System.Drawing.Point(61, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 19);
            this.label2.TabIndex = 78;
            this.label2.Text = "添加附件";
            this.label2.Click += new System.EventHandler(this.pictureBoxAdd_Click);
            // 
            // btnCreate
            // 
            this.btnCreate.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.btnCreate.FlatAppearance.BorderSize = 0;
            this.btnCreate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCreate.ForeColor = System.Drawing.Color.White;
            this.btnCreate.Location = new System.Drawing.Point(308, 141);
            this.btnCreate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(100, 30);
            this.btnCreate.TabIndex = 120;
            this.btnCreate.Text = "提交";
            this.btnCreate.UseVisualStyleBackColor = false;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // labFormat
            // 
            this.labFormat.AutoSize = true;
            this.labFormat.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labFormat.ForeColor = System.Drawing.Color.Red;
            this.labFormat.Location = new System.Drawing.Point(124, 128);
            this.labFormat.Name = "labFormat";
            this.labFormat.Size = new System.Drawing.Size(68, 17);
            this.labFormat.TabIndex = 122;
            this.labFormat.Text = "支持的格式";
            this.labFormat.Visible = false;
            // 
            // labInfo
            // 
            this.labInfo.AutoSize = true;
            this.labInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labInfo.ForeColor = System.Drawing.Color.Red;
            this.labInfo.Location = new System.Drawing.Point(124, 111);
            this.labInfo.Name = "labInfo";
            this.labInfo.Size = new System.Drawing.Size(123, 17);
            this.labInfo.TabIndex = 119;
            this.labInfo.Text = "上传文件不能大于2M";
            // 
            // panelLoading
            // 
            this.panelLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelLoading.BackColor = System.Drawing.Color.FromArgb(99, 99, 99);
            this.panelLoading.Controls.Add(this.pictureBox10);
            this.panelLoading.Controls.Add(this.lblLoading);
            this.panelLoading.Location = new System.Drawing.Point(185, 99);
            this.panelLoading.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new System.Drawing.Size(395, 108);
            this.panelLoading.TabIndex = 107;
            this.panelLoading.Visible = false;
            // 
            // pictureBox10
            // 
            this.pictureBox10.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox10.Image")));
            this.pictureBox10.Location = new System.Drawing.Point(179, 17);
            this.pictureBox10.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(36, 36);
            this.pictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox10.TabIndex = 25;
            this.pictureBox10.TabStop = false;
            // 
            // lblLoading
            // 
            this.lblLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblLoading.AutoSize = true;
            this.lblLoading.BackColor = System.Drawing.Color.Transparent;
            this.lblLoading.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLoading.ForeColor = System.Drawing.Color.White;
            this.lblLoading.Location = new System.Drawing.Point(47, 59);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(315, 14);
            this.lblLoading.TabIndex = 23;
            this.lblLoading.Text = "文件比较大,压缩需要一定时间，请您耐心等侯...";
            // 
            // pnl_Button
            // 
            this.pnl_Button.Controls.Add(this.btnBeforeStep);
            this.pnl_Button.Controls.Add(this.btnNextStep);
            this.pnl_Button.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Button.Location = new System.Drawing.Point(0, 364);
            this.pnl_Button.Name = "pnl_Button";
            this.pnl_Button.Size = new System.Drawing.Size(823, 54);
            this.pnl_Button.TabIndex = 151;
            // 
            // btnBeforeStep
            // 
            this.btnBeforeStep.BackColor = System.Drawing.Color.FromArgb(73, 172, 30);
            this.btnBeforeStep.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBeforeStep.FlatAppearance.BorderSize = 0;
            this.btnBeforeStep.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBeforeStep.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBeforeStep.ForeColor = System.Drawing.Color.White;
            this.btnBeforeStep.Location = new System.Drawing.Point(308, 12);
            this.btnBeforeStep.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnBeforeStep.Name = "btnBeforeStep";
            this.btnBeforeStep.Size = new System.Drawing.Size(100, 30);
            this.btnBeforeStep.TabIndex = 44;
            this.btnBeforeStep.Text = "上一步";
            this.btnBeforeStep.UseVisualStyleBackColor = false;
            this.btnBeforeStep.Click += new System.EventHandler(this.btnBeforeStep_Click);
            // 
            // btnNextStep
            // 
            this.btnNextStep.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.btnNextStep.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNextStep.FlatAppearance.BorderSize = 0;
            this.btnNextStep.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNextStep.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNextStep.ForeColor = System.Drawing.Color.White;
            this.btnNextStep.Location = new System.Drawing.Point(416, 12);
            this.btnNextStep.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnNextStep.Name = "btnNextStep";
            this.btnNextStep.Size = new System.Drawing.Size(100, 30);
            this.btnNextStep.TabIndex = 282;
            this.btnNextStep.Text = "下一步";
            this.btnNextStep.UseVisualStyleBackColor = false;
            this.btnNextStep.Click += new System.EventHandler(this.btnNextStep_Click);
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.panelTitle.Controls.Add(this.pictureBox1);
            this.panelTitle.Controls.Add(this.labTitle);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(825, 30);
            this.panelTitle.TabIndex = 42;
            this.panelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseDown);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(789, 2);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(26, 26);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labTitle.ForeColor = System.Drawing.Color.White;
            this.labTitle.Location = new System.Drawing.Point(3, 5);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(65, 20);
            this.labTitle.TabIndex = 0;
            this.labTitle.Text = "财务报告";
            // 
            // headerFormatStyle1
            // 
            this.headerFormatStyle1.Hot = headerStateStyle1;
            headerStateStyle2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.headerFormatStyle1.Normal = headerStateStyle2;
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.BackColor = System.Drawing.Color.LightGray;
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Location = new System.Drawing.Point(0, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(823, 1);
            this.label1.TabIndex = 1;
            // 
            // FrmDealFinaceV2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(825, 450);
            this.Controls.Add(this.pnlInput);
            this.Controls.Add(this.panelTitle);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmDealFinaceV2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加资质";
            this.Load += new System.EventHandler(this.FrmDealFinaceV2_Load);
            this.pnlInput.ResumeLayout(false);
            this.panTopNavi.ResumeLayout(false);
            this.panelFile.ResumeLayout(false);
            this.pnl_Common.ResumeLayout(false);
            this.pnl_Common.PerformLayout();
            this.flowLayoutPanel.ResumeLayout(false);
            this.panelPicturebox.ResumeLayout(false);
            this.panelPicturebox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAdd)).EndInit();
            this.panelLoading.ResumeLayout(false);
            this.panelLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            this.pnl_Button.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlInput;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labTitle;
        private System.Windows.Forms.Panel panelFile;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
        private System.Windows.Forms.Panel pnl_Common;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private System.Windows.Forms.Panel panelPicturebox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.Label labFormat;
        private System.Windows.Forms.Label labInfo;
        private System.Windows.Forms.PictureBox pictureBoxAdd;
        private System.Windows.Forms.Panel panelLoading;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.Panel panCtrlContainer;
        private System.Windows.Forms.Panel panTopNavi;
        private System.Windows.Forms.Panel pnl_Button;
        private System.Windows.Forms.Button btnBeforeStep;
        private System.Windows.Forms.Button btnNextStep;
        private System.Windows.Forms.Label label1;
    }
}
