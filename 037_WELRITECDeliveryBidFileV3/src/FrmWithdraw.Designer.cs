namespace WELRITEC.DeliveryBidFileV3
{
    partial class FrmWithdraw
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWithdraw));
            this.panBottom = new System.Windows.Forms.Panel();
            this.btnWithdraw = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblTenderEndTime = new System.Windows.Forms.Label();
            this.lblTenderMan = new System.Windows.Forms.Label();
            this.labTenderTxt = new System.Windows.Forms.Label();
            this.labDeadline = new System.Windows.Forms.Label();
            this.labPackName = new System.Windows.Forms.Label();
            this.labProName = new System.Windows.Forms.Label();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.panelBidLoading = new System.Windows.Forms.Panel();
            this.lblMemo = new System.Windows.Forms.Label();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.panelFileIndex = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labTCRecords = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panelBided = new System.Windows.Forms.Panel();
            this.btnDecryptionVerification = new System.Windows.Forms.Button();
            this.lblBidOK = new System.Windows.Forms.Label();
            this.lblFinishBidTime = new System.Windows.Forms.Label();
            this.labStateMemo = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.panelBidLoading.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panelBided.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.btnWithdraw);
            this.panBottom.Controls.Add(this.btnClose);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(1, 548);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(798, 50);
            this.panBottom.TabIndex = 7;
            // 
            // btnWithdraw
            // 
            this.btnWithdraw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWithdraw.BackColor = System.Drawing.Color.FromArgb(0, 153, 255);
            this.btnWithdraw.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWithdraw.FlatAppearance.BorderSize = 0;
            this.btnWithdraw.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWithdraw.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnWithdraw.ForeColor = System.Drawing.Color.White;
            this.btnWithdraw.Location = new System.Drawing.Point(314, 10);
            this.btnWithdraw.Name = "btnWithdraw";
            this.btnWithdraw.Size = new System.Drawing.Size(90, 30);
            this.btnWithdraw.TabIndex = 36;
            this.btnWithdraw.Text = "撤标";
            this.btnWithdraw.UseVisualStyleBackColor = false;
            this.btnWithdraw.Click += new System.EventHandler(this.btnCancelBid_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Gray;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(410, 10);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 30);
            this.btnClose.TabIndex = 35;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblTenderEndTime
            // 
            this.lblTenderEndTime.AutoSize = true;
            this.lblTenderEndTime.BackColor = System.Drawing.Color.Transparent;
            this.lblTenderEndTime.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTenderEndTime.ForeColor = System.Drawing.Color.White;
            this.lblTenderEndTime.Location = new System.Drawing.Point(125, 116);
            this.lblTenderEndTime.Name = "lblTenderEndTime";
            this.lblTenderEndTime.Size = new System.Drawing.Size(124, 19);
            this.lblTenderEndTime.TabIndex = 17;
            this.lblTenderEndTime.Text = "2016-05-06 12:00";
            // 
            // lblTenderMan
            // 
            this.lblTenderMan.AutoSize = true;
            this.lblTenderMan.BackColor = System.Drawing.Color.Transparent;
            this.lblTenderMan.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTenderMan.ForeColor = System.Drawing.Color.White;
            this.lblTenderMan.Location = new System.Drawing.Point(97, 81);
            this.lblTenderMan.Name = "lblTenderMan";
            this.lblTenderMan.Size = new System.Drawing.Size(48, 19);
            this.lblTenderMan.TabIndex = 16;
            this.lblTenderMan.Text = "投标人";
            // 
            // labTenderTxt
            // 
            this.labTenderTxt.AutoSize = true;
            this.labTenderTxt.BackColor = System.Drawing.Color.Transparent;
            this.labTenderTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labTenderTxt.ForeColor = System.Drawing.Color.White;
            this.labTenderTxt.Location = new System.Drawing.Point(14, 81);
            this.labTenderTxt.Name = "labTenderTxt";
            this.labTenderTxt.Size = new System.Drawing.Size(74, 19);
            this.labTenderTxt.TabIndex = 15;
            this.labTenderTxt.Text = "投标单位：";
            // 
            // labDeadline
            // 
            this.labDeadline.AutoSize = true;
            this.labDeadline.BackColor = System.Drawing.Color.Transparent;
            this.labDeadline.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labDeadline.ForeColor = System.Drawing.Color.White;
            this.labDeadline.Location = new System.Drawing.Point(14, 116);
            this.labDeadline.Name = "labDeadline";
            this.labDeadline.Size = new System.Drawing.Size(100, 19);
            this.labDeadline.TabIndex = 13;
            this.labDeadline.Text = "投标截至时间：";
            // 
            // labPackName
            // 
            this.labPackName.AutoEllipsis = true;
            this.labPackName.BackColor = System.Drawing.Color.Transparent;
            this.labPackName.Font = new System.Drawing.Font("微软雅黑", 11.5F);
            this.labPackName.ForeColor = System.Drawing.Color.White;
            this.labPackName.Location = new System.Drawing.Point(14, 48);
            this.labPackName.Name = "labPackName";
            this.labPackName.Size = new System.Drawing.Size(527, 22);
            this.labPackName.TabIndex = 12;
            this.labPackName.Text = "名称";
            // 
            // labProName
            // 
            this.labProName.AutoEllipsis = true;
            this.labProName.BackColor = System.Drawing.Color.Transparent;
            this.labProName.Font = new System.Drawing.Font("微软雅黑", 11.5F);
            this.labProName.ForeColor = System.Drawing.Color.White;
            this.labProName.Location = new System.Drawing.Point(14, 13);
            this.labProName.Name = "labProName";
            this.labProName.Size = new System.Drawing.Size(548, 29);
            this.labProName.TabIndex = 11;
            this.labProName.Text = "[ XMBH-0000001 ]  示例工程项目名称 ";
            this.labProName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(80, 2, 37, 124);
            this.pnlTop.Controls.Add(this.labTenderTxt);
            this.pnlTop.Controls.Add(this.lblTenderEndTime);
            this.pnlTop.Controls.Add(this.labProName);
            this.pnlTop.Controls.Add(this.lblTenderMan);
            this.pnlTop.Controls.Add(this.labPackName);
            this.pnlTop.Controls.Add(this.labDeadline);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(1, 30);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(798, 148);
            this.pnlTop.TabIndex = 19;
            // 
            // panelBidLoading
            // 
            this.panelBidLoading.BackColor = System.Drawing.Color.FromArgb(69, 69, 69);
            this.panelBidLoading.Controls.Add(this.lblMemo);
            this.panelBidLoading.Location = new System.Drawing.Point(217, 232);
            this.panelBidLoading.Name = "panelBidLoading";
            this.panelBidLoading.Size = new System.Drawing.Size(460, 137);
            this.panelBidLoading.TabIndex = 20;
            this.panelBidLoading.Visible = false;
            // 
            // lblMemo
            // 
            this.lblMemo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMemo.AutoSize = true;
            this.lblMemo.BackColor = System.Drawing.Color.Transparent;
            this.lblMemo.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMemo.ForeColor = System.Drawing.Color.White;
            this.lblMemo.Location = new System.Drawing.Point(145, 61);
            this.lblMemo.Name = "lblMemo";
            this.lblMemo.Size = new System.Drawing.Size(168, 14);
            this.lblMemo.TabIndex = 23;
            this.lblMemo.Text = "正在下载撤标回执文件...";
            // 
            // panelEx2
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx2.Controls.Add(this.panelFileIndex);
            this.panelEx2.Controls.Add(this.panel3);
            this.panelEx2.Controls.Add(this.panelBided);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(1, 178);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(798, 370);
            this.panelEx2.TabIndex = 8;
            // 
            // panelFileIndex
            // 
            this.panelFileIndex.AutoScroll = true;
            this.panelFileIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFileIndex.Location = new System.Drawing.Point(0, 101);
            this.panelFileIndex.Name = "panelFileIndex";
            this.panelFileIndex.Size = new System.Drawing.Size(798, 269);
            this.panelFileIndex.TabIndex = 3;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.labTCRecords);
            this.panel3.Controls.Add(this.pictureBox3);
            this.panel3.Controls.Add(this.pictureBox2);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 50);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(798, 51);
            this.panel3.TabIndex = 2;
            // 
            // labTCRecords
            // 
            this.labTCRecords.AutoSize = true;
            this.labTCRecords.BackColor = System.Drawing.Color.FromArgb(76, 128, 212);
            this.labTCRecords.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labTCRecords.ForeColor = System.Drawing.Color.Transparent;
            this.labTCRecords.Location = new System.Drawing.Point(47, 19);
            this.labTCRecords.Name = "labTCRecords";
            this.labTCRecords.Size = new System.Drawing.Size(120, 20);
            this.labTCRecords.TabIndex = 16;
            this.labTCRecords.Text = "我的投/撤标记录";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.FromArgb(76, 128, 212);
            this.pictureBox3.Image = global::WELRITEC.DeliveryBidFileV3.Properties.Resources.bid;
            this.pictureBox3.Location = new System.Drawing.Point(21, 17);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(24, 24);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox3.TabIndex = 17;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::WELRITEC.DeliveryBidFileV3.Properties.Resources.title;
            this.pictureBox2.Location = new System.Drawing.Point(18, 13);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(154, 31);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 5;
            this.pictureBox2.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(76, 128, 212);
            this.panel4.Location = new System.Drawing.Point(19, 43);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(755, 1);
            this.panel4.TabIndex = 1;
            // 
            // panelBided
            // 
            this.panelBided.BackColor = System.Drawing.Color.FromArgb(255, 255, 205);
            this.panelBided.Controls.Add(this.btnDecryptionVerification);
            this.panelBided.Controls.Add(this.lblBidOK);
            this.panelBided.Controls.Add(this.lblFinishBidTime);
            this.panelBided.Controls.Add(this.labStateMemo);
            this.panelBided.Controls.Add(this.pictureBox1);
            this.panelBided.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBided.Location = new System.Drawing.Point(0, 0);
            this.panelBided.Name = "panelBided";
            this.panelBided.Size = new System.Drawing.Size(798, 50);
            this.panelBided.TabIndex = 1;
            // 
            // btnDecryptionVerification
            // 
            this.btnDecryptionVerification.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDecryptionVerification.BackColor = System.Drawing.Color.FromArgb(0, 153, 255);
            this.btnDecryptionVerification.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDecryptionVerification.FlatAppearance.BorderSize = 0;
            this.btnDecryptionVerification.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDecryptionVerification.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDecryptionVerification.ForeColor = System.Drawing.Color.White;
            this.btnDecryptionVerification.Location = new System.Drawing.Point(669, 11);
            this.btnDecryptionVerification.Name = "btnDecryptionVerification";
            this.btnDecryptionVerification.Size = new System.Drawing.Size(118, 30);
            this.btnDecryptionVerification.TabIndex = 33;
            this.btnDecryptionVerification.Text = "模拟开标";
            this.btnDecryptionVerification.UseVisualStyleBackColor = false;
            this.btnDecryptionVerification.Visible = false;
            this.btnDecryptionVerification.Click += new System.EventHandler(this.btnDecryptionVerification_Click);
            // 
            // lblBidOK
            // 
            this.lblBidOK.AutoSize = true;
            this.lblBidOK.BackColor = System.Drawing.Color.Transparent;
            this.lblBidOK.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBidOK.ForeColor = System.Drawing.Color.Green;
            this.lblBidOK.Location = new System.Drawing.Point(280, 17);
            this.lblBidOK.Name = "lblBidOK";
            this.lblBidOK.Size = new System.Drawing.Size(69, 19);
            this.lblBidOK.TabIndex = 16;
            this.lblBidOK.Text = "完成投标";
            // 
            // lblFinishBidTime
            // 
            this.lblFinishBidTime.AutoSize = true;
            this.lblFinishBidTime.BackColor = System.Drawing.Color.Transparent;
            this.lblFinishBidTime.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFinishBidTime.ForeColor = System.Drawing.Color.Green;
            this.lblFinishBidTime.Location = new System.Drawing.Point(112, 17);
            this.lblFinishBidTime.Name = "lblFinishBidTime";
            this.lblFinishBidTime.Size = new System.Drawing.Size(161, 19);
            this.lblFinishBidTime.TabIndex = 15;
            this.lblFinishBidTime.Text = "2017-12-12 09:00:00";
            // 
            // labStateMemo
            // 
            this.labStateMemo.AutoSize = true;
            this.labStateMemo.BackColor = System.Drawing.Color.Transparent;
            this.labStateMemo.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labStateMemo.ForeColor = System.Drawing.Color.Green;
            this.labStateMemo.Location = new System.Drawing.Point(76, 17);
            this.labStateMemo.Name = "labStateMemo";
            this.labStateMemo.Size = new System.Drawing.Size(43, 19);
            this.labStateMemo.TabIndex = 14;
            this.labStateMemo.Text = "已于 ";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WELRITEC.DeliveryBidFileV3.Properties.Resources.time;
            this.pictureBox1.Location = new System.Drawing.Point(19, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(42, 42);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // FrmWithdraw
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.panelBidLoading);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panBottom);
            this.Controls.Add(this.pnlTop);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(815, 600);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "FrmWithdraw";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "撤标";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.panBottom.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.panelBidLoading.ResumeLayout(false);
            this.panelBidLoading.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panelBided.ResumeLayout(false);
            this.panelBided.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTenderMan;
        private System.Windows.Forms.Label labTenderTxt;
        private System.Windows.Forms.Label labDeadline;
        private System.Windows.Forms.Label labProName;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.Label labPackName;
        private System.Windows.Forms.Panel panBottom;
        private System.Windows.Forms.Label lblTenderEndTime;
        private System.Windows.Forms.Panel panelBided;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labTCRecords;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lblBidOK;
        private System.Windows.Forms.Label lblFinishBidTime;
        private System.Windows.Forms.Label labStateMemo;
        private System.Windows.Forms.Panel panelFileIndex;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel panelBidLoading;
        private System.Windows.Forms.Label lblMemo;
        private System.Windows.Forms.Button btnWithdraw;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnDecryptionVerification;
    }
}
