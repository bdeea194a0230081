namespace WELRITEC.MessageCenter
{
    partial class FrmMain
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.CmsStatus = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TsmiAll = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmiUnread = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmiHasread = new System.Windows.Forms.ToolStripMenuItem();
            this.tmPushMessage = new System.Windows.Forms.Timer(this.components);
            this.PnlExBack = new Comm.Controls.VCL.PanelEx();
            this.PnlExContent = new Comm.Controls.VCL.PanelEx();
            this.lblNoMessage = new System.Windows.Forms.Label();
            this.PbInProcess = new System.Windows.Forms.PictureBox();
            this.PnlExMessage = new System.Windows.Forms.Panel();
            this.pnlExOperator = new Comm.Controls.VCL.PanelEx();
            this.LblPageNumber = new System.Windows.Forms.Label();
            this.BtnFirst = new System.Windows.Forms.Button();
            this.BtnPrev = new System.Windows.Forms.Button();
            this.BtnNext = new System.Windows.Forms.Button();
            this.BtnLast = new System.Windows.Forms.Button();
            this.PnlExPrompt = new System.Windows.Forms.Panel();
            this.LabSetStatus = new System.Windows.Forms.Label();
            this.LblUnit = new System.Windows.Forms.Label();
            this.LblUnreadCount = new System.Windows.Forms.Label();
            this.lblCenter = new System.Windows.Forms.Label();
            this.lblAllCount = new System.Windows.Forms.Label();
            this.btnStatus = new System.Windows.Forms.Button();
            this.btnRemoveAll = new System.Windows.Forms.Button();
            this.LblPrefix = new System.Windows.Forms.Label();
            this.PnlExLeft = new Comm.Controls.VCL.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.CmsStatus.SuspendLayout();
            this.PnlExBack.SuspendLayout();
            this.PnlExContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbInProcess)).BeginInit();
            this.pnlExOperator.SuspendLayout();
            this.PnlExPrompt.SuspendLayout();
            this.SuspendLayout();
            // 
            // CmsStatus
            // 
            this.CmsStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsmiAll,
            this.TsmiUnread,
            this.TsmiHasread});
            this.CmsStatus.Name = "CmsStatus";
            this.CmsStatus.ShowImageMargin = false;
            this.CmsStatus.Size = new System.Drawing.Size(81, 76);
            this.CmsStatus.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.CmsStatus_Closed);
            this.CmsStatus.Opened += new System.EventHandler(this.CmsStatus_Opened);
            this.CmsStatus.MouseLeave += new System.EventHandler(this.CmsStatus_MouseLeave);
            // 
            // TsmiAll
            // 
            this.TsmiAll.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.TsmiAll.Name = "TsmiAll";
            this.TsmiAll.Size = new System.Drawing.Size(80, 24);
            this.TsmiAll.Text = "全部";
            this.TsmiAll.Click += new System.EventHandler(this.TsmiAll_Click);
            // 
            // TsmiUnread
            // 
            this.TsmiUnread.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.TsmiUnread.Name = "TsmiUnread";
            this.TsmiUnread.Size = new System.Drawing.Size(80, 24);
            this.TsmiUnread.Text = "未读";
            this.TsmiUnread.Click += new System.EventHandler(this.TsmiUnread_Click);
            // 
            // TsmiHasread
            // 
            this.TsmiHasread.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.TsmiHasread.Name = "TsmiHasread";
            this.TsmiHasread.Size = new System.Drawing.Size(80, 24);
            this.TsmiHasread.Text = "已读";
            this.TsmiHasread.Click += new System.EventHandler(this.TsmiHasread_Click);
            // 
            // tmPushMessage
            // 
            this.tmPushMessage.Interval = 10000;
            this.tmPushMessage.Tick += new System.EventHandler(this.tmPushMessage_Tick);
            // 
            // PnlExBack
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.PnlExBack.BorderRenderStyle = tBorderRenderStyle1;
            this.PnlExBack.Controls.Add(this.PnlExContent);
            this.PnlExBack.Controls.Add(this.PnlExLeft);
            this.PnlExBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlExBack.Location = new System.Drawing.Point(0, 0);
            this.PnlExBack.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.PnlExBack.Name = "PnlExBack";
            this.PnlExBack.Size = new System.Drawing.Size(949, 600);
            this.PnlExBack.TabIndex = 0;
            // 
            // PnlExContent
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            this.PnlExContent.BorderRenderStyle = tBorderRenderStyle2;
            this.PnlExContent.Controls.Add(this.lblNoMessage);
            this.PnlExContent.Controls.Add(this.PbInProcess);
            this.PnlExContent.Controls.Add(this.PnlExMessage);
            this.PnlExContent.Controls.Add(this.pnlExOperator);
            this.PnlExContent.Controls.Add(this.PnlExPrompt);
            this.PnlExContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlExContent.Location = new System.Drawing.Point(174, 0);
            this.PnlExContent.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.PnlExContent.Name = "PnlExContent";
            this.PnlExContent.Size = new System.Drawing.Size(775, 600);
            this.PnlExContent.TabIndex = 1;
            // 
            // lblNoMessage
            // 
            this.lblNoMessage.AutoSize = true;
            this.lblNoMessage.BackColor = System.Drawing.Color.White;
            this.lblNoMessage.Font = new System.Drawing.Font("Microsoft YaHei", 15F);
            this.lblNoMessage.ForeColor = System.Drawing.Color.Silver;
            this.lblNoMessage.Location = new System.Drawing.Point(381, 216);
            this.lblNoMessage.Name = "lblNoMessage";
            this.lblNoMessage.Size = new System.Drawing.Size(92, 27);
            this.lblNoMessage.TabIndex = 0;
            this.lblNoMessage.Text = "没有消息";
            this.lblNoMessage.Visible = false;
            // 
            // PbInProcess
            // 
            this.PbInProcess.BackColor = System.Drawing.Color.White;
            this.PbInProcess.Image = global::WELRITEC.MessageCenter.Properties.Resources.loading1;
            this.PbInProcess.Location = new System.Drawing.Point(395, 288);
            this.PbInProcess.Name = "PbInProcess";
            this.PbInProcess.Size = new System.Drawing.Size(25, 25);
            this.PbInProcess.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PbInProcess.TabIndex = 0;
            this.PbInProcess.TabStop = false;
            this.PbInProcess.Visible = false;
            // 
            // PnlExMessage
            // 
            this.PnlExMessage.AutoScroll = true;
            this.PnlExMessage.BackColor = System.Drawing.Color.White;
            this.PnlExMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlExMessage.Location = new System.Drawing.Point(0, 40);
            this.PnlExMessage.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.PnlExMessage.Name = "PnlExMessage";
            this.PnlExMessage.Padding = new System.Windows.Forms.Padding(10);
            this.PnlExMessage.Size = new System.Drawing.Size(775, 520);
            this.PnlExMessage.TabIndex = 5;
            // 
            // pnlExOperator
            // 
            this.pnlExOperator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(236)))), ((int)(((byte)(238)))));
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlExOperator.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlExOperator.Controls.Add(this.LblPageNumber);
            this.pnlExOperator.Controls.Add(this.BtnFirst);
            this.pnlExOperator.Controls.Add(this.BtnPrev);
            this.pnlExOperator.Controls.Add(this.BtnNext);
            this.pnlExOperator.Controls.Add(this.BtnLast);
            this.pnlExOperator.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlExOperator.Location = new System.Drawing.Point(0, 560);
            this.pnlExOperator.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlExOperator.Name = "pnlExOperator";
            this.pnlExOperator.Size = new System.Drawing.Size(775, 40);
            this.pnlExOperator.TabIndex = 4;
            // 
            // LblPageNumber
            // 
            this.LblPageNumber.BackColor = System.Drawing.Color.Transparent;
            this.LblPageNumber.Dock = System.Windows.Forms.DockStyle.Right;
            this.LblPageNumber.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LblPageNumber.Location = new System.Drawing.Point(430, 0);
            this.LblPageNumber.Name = "LblPageNumber";
            this.LblPageNumber.Size = new System.Drawing.Size(105, 40);
            this.LblPageNumber.TabIndex = 11;
            this.LblPageNumber.Text = "页数：0";
            this.LblPageNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BtnFirst
            // 
            this.BtnFirst.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnFirst.Dock = System.Windows.Forms.DockStyle.Right;
            this.BtnFirst.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnFirst.FlatAppearance.BorderSize = 0;
            this.BtnFirst.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnFirst.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnFirst.Location = new System.Drawing.Point(535, 0);
            this.BtnFirst.Name = "BtnFirst";
            this.BtnFirst.Size = new System.Drawing.Size(55, 40);
            this.BtnFirst.TabIndex = 4;
            this.BtnFirst.Text = "首页";
            this.BtnFirst.UseVisualStyleBackColor = true;
            this.BtnFirst.Click += new System.EventHandler(this.BtnFirst_Click);
            // 
            // BtnPrev
            // 
            this.BtnPrev.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnPrev.Dock = System.Windows.Forms.DockStyle.Right;
            this.BtnPrev.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnPrev.FlatAppearance.BorderSize = 0;
            this.BtnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnPrev.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnPrev.Location = new System.Drawing.Point(590, 0);
            this.BtnPrev.Name = "BtnPrev";
            this.BtnPrev.Size = new System.Drawing.Size(65, 40);
            this.BtnPrev.TabIndex = 5;
            this.BtnPrev.Text = "上一页";
            this.BtnPrev.UseVisualStyleBackColor = true;
            this.BtnPrev.Click += new System.EventHandler(this.BtnPrev_Click);
            // 
            // BtnNext
            // 
            this.BtnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnNext.Dock = System.Windows.Forms.DockStyle.Right;
            this.BtnNext.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnNext.FlatAppearance.BorderSize = 0;
            this.BtnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnNext.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnNext.Location = new System.Drawing.Point(655, 0);
            this.BtnNext.Name = "BtnNext";
            this.BtnNext.Size = new System.Drawing.Size(65, 40);
            this.BtnNext.TabIndex = 6;
            this.BtnNext.Text = "下一页";
            this.BtnNext.UseVisualStyleBackColor = true;
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // BtnLast
            // 
            this.BtnLast.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnLast.Dock = System.Windows.Forms.DockStyle.Right;
            this.BtnLast.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.BtnLast.FlatAppearance.BorderSize = 0;
            this.BtnLast.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnLast.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnLast.Location = new System.Drawing.Point(720, 0);
            this.BtnLast.Name = "BtnLast";
            this.BtnLast.Size = new System.Drawing.Size(55, 40);
            this.BtnLast.TabIndex = 7;
            this.BtnLast.Text = "尾页";
            this.BtnLast.UseVisualStyleBackColor = true;
            this.BtnLast.Click += new System.EventHandler(this.BtnLast_Click);
            // 
            // PnlExPrompt
            // 
            this.PnlExPrompt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.PnlExPrompt.Controls.Add(this.LabSetStatus);
            this.PnlExPrompt.Controls.Add(this.label1);
            this.PnlExPrompt.Controls.Add(this.LblUnit);
            this.PnlExPrompt.Controls.Add(this.LblUnreadCount);
            this.PnlExPrompt.Controls.Add(this.lblCenter);
            this.PnlExPrompt.Controls.Add(this.lblAllCount);
            this.PnlExPrompt.Controls.Add(this.btnStatus);
            this.PnlExPrompt.Controls.Add(this.btnRemoveAll);
            this.PnlExPrompt.Controls.Add(this.LblPrefix);
            this.PnlExPrompt.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlExPrompt.Location = new System.Drawing.Point(0, 0);
            this.PnlExPrompt.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.PnlExPrompt.Name = "PnlExPrompt";
            this.PnlExPrompt.Size = new System.Drawing.Size(775, 40);
            this.PnlExPrompt.TabIndex = 2;
            // 
            // LabSetStatus
            // 
            this.LabSetStatus.BackColor = System.Drawing.Color.Transparent;
            this.LabSetStatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LabSetStatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.LabSetStatus.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LabSetStatus.ForeColor = System.Drawing.Color.RoyalBlue;
            this.LabSetStatus.Location = new System.Drawing.Point(183, 0);
            this.LabSetStatus.Name = "LabSetStatus";
            this.LabSetStatus.Size = new System.Drawing.Size(107, 40);
            this.LabSetStatus.TabIndex = 127;
            this.LabSetStatus.Text = "全部标记为已读";
            this.LabSetStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabSetStatus.Click += new System.EventHandler(this.LabSetStatus_Click);
            // 
            // LblUnit
            // 
            this.LblUnit.BackColor = System.Drawing.Color.Transparent;
            this.LblUnit.Dock = System.Windows.Forms.DockStyle.Left;
            this.LblUnit.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LblUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.LblUnit.Location = new System.Drawing.Point(147, 0);
            this.LblUnit.Name = "LblUnit";
            this.LblUnit.Size = new System.Drawing.Size(22, 40);
            this.LblUnit.TabIndex = 126;
            this.LblUnit.Text = "条";
            this.LblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LblUnreadCount
            // 
            this.LblUnreadCount.BackColor = System.Drawing.Color.Transparent;
            this.LblUnreadCount.Dock = System.Windows.Forms.DockStyle.Left;
            this.LblUnreadCount.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.LblUnreadCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.LblUnreadCount.Location = new System.Drawing.Point(130, 0);
            this.LblUnreadCount.Name = "LblUnreadCount";
            this.LblUnreadCount.Size = new System.Drawing.Size(17, 40);
            this.LblUnreadCount.TabIndex = 125;
            this.LblUnreadCount.Text = "0";
            this.LblUnreadCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCenter
            // 
            this.lblCenter.BackColor = System.Drawing.Color.Transparent;
            this.lblCenter.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCenter.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCenter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblCenter.Location = new System.Drawing.Point(37, 0);
            this.lblCenter.Name = "lblCenter";
            this.lblCenter.Size = new System.Drawing.Size(93, 40);
            this.lblCenter.TabIndex = 124;
            this.lblCenter.Text = "条，其中未读";
            this.lblCenter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAllCount
            // 
            this.lblAllCount.BackColor = System.Drawing.Color.Transparent;
            this.lblAllCount.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAllCount.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblAllCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.lblAllCount.Location = new System.Drawing.Point(21, 0);
            this.lblAllCount.Name = "lblAllCount";
            this.lblAllCount.Size = new System.Drawing.Size(16, 40);
            this.lblAllCount.TabIndex = 123;
            this.lblAllCount.Text = "0";
            this.lblAllCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnStatus
            // 
            this.btnStatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStatus.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnStatus.Enabled = false;
            this.btnStatus.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnStatus.FlatAppearance.BorderSize = 0;
            this.btnStatus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStatus.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnStatus.Image = global::WELRITEC.MessageCenter.Properties.Resources.down;
            this.btnStatus.Location = new System.Drawing.Point(614, 0);
            this.btnStatus.Name = "btnStatus";
            this.btnStatus.Size = new System.Drawing.Size(63, 40);
            this.btnStatus.TabIndex = 2;
            this.btnStatus.Text = "全部";
            this.btnStatus.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnStatus.UseVisualStyleBackColor = true;
            this.btnStatus.TextChanged += new System.EventHandler(this.btnStatus_TextChanged);
            this.btnStatus.Click += new System.EventHandler(this.btnStatus_Click);
            // 
            // btnRemoveAll
            // 
            this.btnRemoveAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRemoveAll.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRemoveAll.Enabled = false;
            this.btnRemoveAll.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnRemoveAll.FlatAppearance.BorderSize = 0;
            this.btnRemoveAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoveAll.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnRemoveAll.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btnRemoveAll.Image = global::WELRITEC.MessageCenter.Properties.Resources.remove_small;
            this.btnRemoveAll.Location = new System.Drawing.Point(677, 0);
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Size = new System.Drawing.Size(98, 40);
            this.btnRemoveAll.TabIndex = 3;
            this.btnRemoveAll.Text = "全部删除";
            this.btnRemoveAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRemoveAll.UseVisualStyleBackColor = true;
            this.btnRemoveAll.Click += new System.EventHandler(this.btnRemoveAll_Click);
            // 
            // LblPrefix
            // 
            this.LblPrefix.BackColor = System.Drawing.Color.Transparent;
            this.LblPrefix.Dock = System.Windows.Forms.DockStyle.Left;
            this.LblPrefix.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LblPrefix.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.LblPrefix.Location = new System.Drawing.Point(0, 0);
            this.LblPrefix.Name = "LblPrefix";
            this.LblPrefix.Size = new System.Drawing.Size(21, 40);
            this.LblPrefix.TabIndex = 66;
            this.LblPrefix.Text = "共";
            this.LblPrefix.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PnlExLeft
            // 
            this.PnlExLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            tBorderRenderStyle4.LineColor = System.Drawing.Color.Silver;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.PnlExLeft.BorderRenderStyle = tBorderRenderStyle4;
            this.PnlExLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.PnlExLeft.Location = new System.Drawing.Point(0, 0);
            this.PnlExLeft.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.PnlExLeft.Name = "PnlExLeft";
            this.PnlExLeft.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.PnlExLeft.Size = new System.Drawing.Size(174, 600);
            this.PnlExLeft.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.Silver;
            this.label1.Location = new System.Drawing.Point(169, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 40);
            this.label1.TabIndex = 128;
            this.label1.Text = "|";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(949, 600);
            this.ControlBox = false;
            this.Controls.Add(this.PnlExBack);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmMessageCenterMain_Load);
            this.SizeChanged += new System.EventHandler(this.FrmMessageCenterMain_SizeChanged);
            this.CmsStatus.ResumeLayout(false);
            this.PnlExBack.ResumeLayout(false);
            this.PnlExContent.ResumeLayout(false);
            this.PnlExContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PbInProcess)).EndInit();
            this.pnlExOperator.ResumeLayout(false);
            this.PnlExPrompt.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx PnlExBack;
        private Comm.Controls.VCL.PanelEx PnlExContent;
        private Comm.Controls.VCL.PanelEx PnlExLeft;
        private System.Windows.Forms.Panel PnlExPrompt;
        private System.Windows.Forms.Label LblPrefix;
        private System.Windows.Forms.Panel PnlExMessage;
        private System.Windows.Forms.PictureBox PbInProcess;
        private Comm.Controls.VCL.PanelEx pnlExOperator;
        private System.Windows.Forms.ContextMenuStrip CmsStatus;
        private System.Windows.Forms.ToolStripMenuItem TsmiAll;
        private System.Windows.Forms.ToolStripMenuItem TsmiUnread;
        private System.Windows.Forms.ToolStripMenuItem TsmiHasread;
        private System.Windows.Forms.Timer tmPushMessage;
        private System.Windows.Forms.Label lblNoMessage;
        private System.Windows.Forms.Label LblPageNumber;
        private System.Windows.Forms.Button BtnFirst;
        private System.Windows.Forms.Button BtnPrev;
        private System.Windows.Forms.Button BtnNext;
        private System.Windows.Forms.Button BtnLast;
        private System.Windows.Forms.Button btnRemoveAll;
        private System.Windows.Forms.Button btnStatus;
        private System.Windows.Forms.Label LabSetStatus;
        private System.Windows.Forms.Label LblUnit;
        private System.Windows.Forms.Label LblUnreadCount;
        private System.Windows.Forms.Label lblCenter;
        private System.Windows.Forms.Label lblAllCount;
        private System.Windows.Forms.Label label1;
    }
}
