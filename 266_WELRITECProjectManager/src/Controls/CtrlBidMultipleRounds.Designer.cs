namespace WELRITEC.ProjectManager.Controls
{
    partial class CtrlBidMultipleRounds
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlBidMultipleRounds));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlTop = new Comm.Controls.VCL.PanelEx();
            this.lblBidFileTime = new System.Windows.Forms.Label();
            this.lblBidDownLoadTime = new System.Windows.Forms.Label();
            this.lblBidSubTitle = new System.Windows.Forms.Label();
            this.pnlAction = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblWithdrawBid = new System.Windows.Forms.Label();
            this.lblBid = new System.Windows.Forms.Label();
            this.lblReDo = new System.Windows.Forms.Label();
            this.lblEdit = new System.Windows.Forms.Label();
            this.lblBidDownload = new System.Windows.Forms.Label();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.pnlBidServerFee = new System.Windows.Forms.Panel();
            this.lblPayBidServiceFee = new System.Windows.Forms.Label();
            this.lblBidServiceFeeStatus = new System.Windows.Forms.Label();
            this.pnlBidNewFileFlag = new System.Windows.Forms.Panel();
            this.lblBidNewFileUpdateTime = new System.Windows.Forms.Label();
            this.lblNewFlag = new Comm.Controls.VCL.LabelRound();
            this.pnlBidStatus = new System.Windows.Forms.Panel();
            this.lblBidTip = new Comm.Controls.VCL.LabelRound();
            this.lblTitle = new System.Windows.Forms.Label();
            this.ctrlDownloadBiddingFile1 = new WELRITEC.ProjectManager.Controls.CtrlDownloadBiddingFile();
            this.cmsMReDoEdit = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsMReDoItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlTop.SuspendLayout();
            this.pnlAction.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.pnlBidServerFee.SuspendLayout();
            this.pnlBidNewFileFlag.SuspendLayout();
            this.pnlBidStatus.SuspendLayout();
            this.cmsMReDoEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlTop.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlTop.Controls.Add(this.lblBidFileTime);
            this.pnlTop.Controls.Add(this.lblBidDownLoadTime);
            this.pnlTop.Controls.Add(this.lblBidSubTitle);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 41);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlTop.Size = new System.Drawing.Size(1578, 32);
            this.pnlTop.TabIndex = 2;
            // 
            // lblBidFileTime
            // 
            this.lblBidFileTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBidFileTime.ForeColor = System.Drawing.Color.DimGray;
            this.lblBidFileTime.Location = new System.Drawing.Point(377, 6);
            this.lblBidFileTime.Name = "lblBidFileTime";
            this.lblBidFileTime.Size = new System.Drawing.Size(318, 20);
            this.lblBidFileTime.TabIndex = 11;
            this.lblBidFileTime.Text = "投标时间：2017-12-12 09:00 至 2018-02-02 09:00";
            // 
            // lblBidDownLoadTime
            // 
            this.lblBidDownLoadTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBidDownLoadTime.ForeColor = System.Drawing.Color.DimGray;
            this.lblBidDownLoadTime.Location = new System.Drawing.Point(5, 6);
            this.lblBidDownLoadTime.Name = "lblBidDownLoadTime";
            this.lblBidDownLoadTime.Size = new System.Drawing.Size(353, 20);
            this.lblBidDownLoadTime.TabIndex = 10;
            this.lblBidDownLoadTime.Text = "文件下载时间：2017-12-12 09:00 至 2018-02-02 09:00";
            // 
            // lblBidSubTitle
            // 
            this.lblBidSubTitle.AutoEllipsis = true;
            this.lblBidSubTitle.AutoSize = true;
            this.lblBidSubTitle.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblBidSubTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblBidSubTitle.Location = new System.Drawing.Point(1560, 0);
            this.lblBidSubTitle.Margin = new System.Windows.Forms.Padding(3, 15, 3, 0);
            this.lblBidSubTitle.Name = "lblBidSubTitle";
            this.lblBidSubTitle.Padding = new System.Windows.Forms.Padding(5, 10, 0, 0);
            this.lblBidSubTitle.Size = new System.Drawing.Size(18, 30);
            this.lblBidSubTitle.TabIndex = 0;
            this.lblBidSubTitle.Text = " ";
            this.lblBidSubTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBidSubTitle.Visible = false;
            // 
            // pnlAction
            // 
            this.pnlAction.AutoSize = true;
            this.pnlAction.Controls.Add(this.label1);
            this.pnlAction.Controls.Add(this.lblWithdrawBid);
            this.pnlAction.Controls.Add(this.lblBid);
            this.pnlAction.Controls.Add(this.lblReDo);
            this.pnlAction.Controls.Add(this.lblEdit);
            this.pnlAction.Controls.Add(this.lblBidDownload);
            this.pnlAction.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlAction.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.pnlAction.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.pnlAction.Location = new System.Drawing.Point(802, 0);
            this.pnlAction.Name = "pnlAction";
            this.pnlAction.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.pnlAction.Size = new System.Drawing.Size(467, 40);
            this.pnlAction.TabIndex = 6;
            this.pnlAction.WrapContents = false;
            // 
            // label1
            // 
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Image = global::WELRITEC.ProjectManager.Properties.Resources.lookrecord;
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(318, 8);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(131, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "查看投撤标记录";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.Visible = false;
            // 
            // lblWithdrawBid
            // 
            this.lblWithdrawBid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblWithdrawBid.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblWithdrawBid.Image = global::WELRITEC.ProjectManager.Properties.Resources.lookrecord;
            this.lblWithdrawBid.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblWithdrawBid.Location = new System.Drawing.Point(222, 8);
            this.lblWithdrawBid.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.lblWithdrawBid.Name = "lblWithdrawBid";
            this.lblWithdrawBid.Size = new System.Drawing.Size(90, 20);
            this.lblWithdrawBid.TabIndex = 2;
            this.lblWithdrawBid.Text = "投标详情";
            this.lblWithdrawBid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblWithdrawBid.Visible = false;
            this.lblWithdrawBid.Click += new System.EventHandler(this.lblWithdrawBid_Click);
            // 
            // lblBid
            // 
            this.lblBid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBid.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBid.Image = global::WELRITEC.ProjectManager.Properties.Resources.bid;
            this.lblBid.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBid.Location = new System.Drawing.Point(156, 8);
            this.lblBid.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.lblBid.Name = "lblBid";
            this.lblBid.Size = new System.Drawing.Size(60, 20);
            this.lblBid.TabIndex = 3;
            this.lblBid.Text = "投标";
            this.lblBid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBid.Visible = false;
            this.lblBid.Click += new System.EventHandler(this.lblBid_Click);
            // 
            // lblReDo
            // 
            this.lblReDo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblReDo.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblReDo.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblReDo.Image = ((System.Drawing.Image)(resources.GetObject("lblReDo.Image")));
            this.lblReDo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblReDo.Location = new System.Drawing.Point(130, 0);
            this.lblReDo.Name = "lblReDo";
            this.lblReDo.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.lblReDo.Size = new System.Drawing.Size(20, 30);
            this.lblReDo.TabIndex = 49;
            this.lblReDo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblReDo.Visible = false;
            this.lblReDo.Click += new System.EventHandler(this.lblReDo_Click);
            // 
            // lblEdit
            // 
            this.lblEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEdit.Image = global::WELRITEC.ProjectManager.Properties.Resources.edit;
            this.lblEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEdit.Location = new System.Drawing.Point(69, 8);
            this.lblEdit.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.lblEdit.Name = "lblEdit";
            this.lblEdit.Size = new System.Drawing.Size(58, 20);
            this.lblEdit.TabIndex = 1;
            this.lblEdit.Text = "编辑";
            this.lblEdit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblEdit.Click += new System.EventHandler(this.lblEdit_Click);
            // 
            // lblBidDownload
            // 
            this.lblBidDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBidDownload.Image = ((System.Drawing.Image)(resources.GetObject("lblBidDownload.Image")));
            this.lblBidDownload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBidDownload.Location = new System.Drawing.Point(3, 8);
            this.lblBidDownload.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.lblBidDownload.Name = "lblBidDownload";
            this.lblBidDownload.Size = new System.Drawing.Size(60, 22);
            this.lblBidDownload.TabIndex = 4;
            this.lblBidDownload.Text = "下载";
            this.lblBidDownload.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBidDownload.Visible = false;
            this.lblBidDownload.Click += new System.EventHandler(this.lblDownload_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx1.Controls.Add(this.pnlBidServerFee);
            this.panelEx1.Controls.Add(this.pnlBidNewFileFlag);
            this.panelEx1.Controls.Add(this.pnlBidStatus);
            this.panelEx1.Controls.Add(this.lblTitle);
            this.panelEx1.Controls.Add(this.pnlAction);
            this.panelEx1.Controls.Add(this.ctrlDownloadBiddingFile1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx1.Size = new System.Drawing.Size(1578, 41);
            this.panelEx1.TabIndex = 7;
            // 
            // pnlBidServerFee
            // 
            this.pnlBidServerFee.AutoSize = true;
            this.pnlBidServerFee.Controls.Add(this.lblPayBidServiceFee);
            this.pnlBidServerFee.Controls.Add(this.lblBidServiceFeeStatus);
            this.pnlBidServerFee.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlBidServerFee.Location = new System.Drawing.Point(348, 0);
            this.pnlBidServerFee.Name = "pnlBidServerFee";
            this.pnlBidServerFee.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.pnlBidServerFee.Size = new System.Drawing.Size(191, 40);
            this.pnlBidServerFee.TabIndex = 15;
            this.pnlBidServerFee.Visible = false;
            // 
            // lblPayBidServiceFee
            // 
            this.lblPayBidServiceFee.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPayBidServiceFee.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblPayBidServiceFee.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblPayBidServiceFee.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPayBidServiceFee.Location = new System.Drawing.Point(116, 12);
            this.lblPayBidServiceFee.Name = "lblPayBidServiceFee";
            this.lblPayBidServiceFee.Size = new System.Drawing.Size(62, 16);
            this.lblPayBidServiceFee.TabIndex = 9;
            this.lblPayBidServiceFee.Text = "立即支付";
            this.lblPayBidServiceFee.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPayBidServiceFee.Click += new System.EventHandler(this.lblPayBidServiceFee_Click);
            // 
            // lblBidServiceFeeStatus
            // 
            this.lblBidServiceFeeStatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBidServiceFeeStatus.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBidServiceFeeStatus.ForeColor = System.Drawing.Color.Red;
            this.lblBidServiceFeeStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBidServiceFeeStatus.Location = new System.Drawing.Point(4, 12);
            this.lblBidServiceFeeStatus.Name = "lblBidServiceFeeStatus";
            this.lblBidServiceFeeStatus.Size = new System.Drawing.Size(106, 19);
            this.lblBidServiceFeeStatus.TabIndex = 8;
            this.lblBidServiceFeeStatus.Text = "未支付投标服务费";
            this.lblBidServiceFeeStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlBidNewFileFlag
            // 
            this.pnlBidNewFileFlag.Controls.Add(this.lblBidNewFileUpdateTime);
            this.pnlBidNewFileFlag.Controls.Add(this.lblNewFlag);
            this.pnlBidNewFileFlag.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlBidNewFileFlag.Location = new System.Drawing.Point(539, 0);
            this.pnlBidNewFileFlag.Name = "pnlBidNewFileFlag";
            this.pnlBidNewFileFlag.Size = new System.Drawing.Size(263, 40);
            this.pnlBidNewFileFlag.TabIndex = 13;
            this.pnlBidNewFileFlag.Visible = false;
            // 
            // lblBidNewFileUpdateTime
            // 
            this.lblBidNewFileUpdateTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBidNewFileUpdateTime.ForeColor = System.Drawing.Color.DimGray;
            this.lblBidNewFileUpdateTime.Location = new System.Drawing.Point(89, 11);
            this.lblBidNewFileUpdateTime.Name = "lblBidNewFileUpdateTime";
            this.lblBidNewFileUpdateTime.Size = new System.Drawing.Size(172, 20);
            this.lblBidNewFileUpdateTime.TabIndex = 10;
            this.lblBidNewFileUpdateTime.Text = "更新时间：2017-12-12 09:00";
            // 
            // lblNewFlag
            // 
            this.lblNewFlag.BorderColor = System.Drawing.Color.OrangeRed;
            this.lblNewFlag.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblNewFlag.ForeColor = System.Drawing.Color.Red;
            this.lblNewFlag.Location = new System.Drawing.Point(6, 10);
            this.lblNewFlag.Name = "lblNewFlag";
            this.lblNewFlag.Radius = 3;
            this.lblNewFlag.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblNewFlag.Size = new System.Drawing.Size(77, 21);
            this.lblNewFlag.TabIndex = 2;
            this.lblNewFlag.Text = "有新招标文件";
            this.lblNewFlag.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlBidStatus
            // 
            this.pnlBidStatus.AutoSize = true;
            this.pnlBidStatus.BackColor = System.Drawing.SystemColors.Window;
            this.pnlBidStatus.Controls.Add(this.lblBidTip);
            this.pnlBidStatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlBidStatus.Location = new System.Drawing.Point(37, 0);
            this.pnlBidStatus.Name = "pnlBidStatus";
            this.pnlBidStatus.Size = new System.Drawing.Size(47, 40);
            this.pnlBidStatus.TabIndex = 6;
            // 
            // lblBidTip
            // 
            this.lblBidTip.AutoSize = true;
            this.lblBidTip.BackColor = System.Drawing.Color.White;
            this.lblBidTip.BorderColor = System.Drawing.Color.Green;
            this.lblBidTip.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblBidTip.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBidTip.ForeColor = System.Drawing.Color.Green;
            this.lblBidTip.Location = new System.Drawing.Point(3, 12);
            this.lblBidTip.Margin = new System.Windows.Forms.Padding(3);
            this.lblBidTip.Name = "lblBidTip";
            this.lblBidTip.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.lblBidTip.Radius = 6;
            this.lblBidTip.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblBidTip.Size = new System.Drawing.Size(41, 16);
            this.lblBidTip.TabIndex = 2;
            this.lblBidTip.Text = "已投标";
            this.lblBidTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.ForeColor = System.Drawing.Color.Black;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblTitle.Size = new System.Drawing.Size(37, 29);
            this.lblTitle.TabIndex = 14;
            this.lblTitle.Text = "标题";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ctrlDownloadBiddingFile1
            // 
            this.ctrlDownloadBiddingFile1.BackColor = System.Drawing.Color.White;
            this.ctrlDownloadBiddingFile1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ctrlDownloadBiddingFile1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlDownloadBiddingFile1.Location = new System.Drawing.Point(1269, 0);
            this.ctrlDownloadBiddingFile1.Margin = new System.Windows.Forms.Padding(4);
            this.ctrlDownloadBiddingFile1.Name = "ctrlDownloadBiddingFile1";
            this.ctrlDownloadBiddingFile1.Size = new System.Drawing.Size(309, 40);
            this.ctrlDownloadBiddingFile1.StageType = null;
            this.ctrlDownloadBiddingFile1.TabIndex = 12;
            this.ctrlDownloadBiddingFile1.Visible = false;
            // 
            // cmsMReDoEdit
            // 
            this.cmsMReDoEdit.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsMReDoEdit.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmsMReDoEdit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsMReDoItem});
            this.cmsMReDoEdit.Name = "cmsOfBulletinType";
            this.cmsMReDoEdit.Size = new System.Drawing.Size(135, 29);
            // 
            // cmsMReDoItem
            // 
            this.cmsMReDoItem.AutoSize = false;
            this.cmsMReDoItem.Name = "cmsMReDoItem";
            this.cmsMReDoItem.Size = new System.Drawing.Size(135, 25);
            this.cmsMReDoItem.Tag = "00";
            this.cmsMReDoItem.Text = "重新制作";
            this.cmsMReDoItem.Click += new System.EventHandler(this.cmsReDoItem_Click);
            // 
            // CtrlBidMultipleRounds
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.panelEx1);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "CtrlBidMultipleRounds";
            this.Size = new System.Drawing.Size(1578, 73);
            this.Load += new System.EventHandler(this.CtrlBidMultipleRounds_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlAction.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.pnlBidServerFee.ResumeLayout(false);
            this.pnlBidNewFileFlag.ResumeLayout(false);
            this.pnlBidStatus.ResumeLayout(false);
            this.pnlBidStatus.PerformLayout();
            this.cmsMReDoEdit.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        public System.Windows.Forms.Label lblBidSubTitle;
        public Comm.Controls.VCL.PanelEx pnlTop;
        public System.Windows.Forms.Label lblBidDownLoadTime;
        public System.Windows.Forms.Label lblBidFileTime;
        public System.Windows.Forms.FlowLayoutPanel pnlAction;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lblWithdrawBid;
        public System.Windows.Forms.Label lblBid;
        public System.Windows.Forms.Label lblReDo;
        public System.Windows.Forms.Label lblEdit;
        public System.Windows.Forms.Label lblBidDownload;
        private CtrlDownloadBiddingFile ctrlDownloadBiddingFile1;
        private Comm.Controls.VCL.PanelEx panelEx1;
        public System.Windows.Forms.Panel pnlBidNewFileFlag;
        public System.Windows.Forms.Label lblBidNewFileUpdateTime;
        private Comm.Controls.VCL.LabelRound lblNewFlag;
        public System.Windows.Forms.Panel pnlBidStatus;
        public Comm.Controls.VCL.LabelRound lblBidTip;
        public System.Windows.Forms.Label lblTitle;
        public System.Windows.Forms.ContextMenuStrip cmsMReDoEdit;
        private System.Windows.Forms.ToolStripMenuItem cmsMReDoItem;

        public System.Windows.Forms.Panel pnlBidServerFee;
        public System.Windows.Forms.Label lblPayBidServiceFee;
        public System.Windows.Forms.Label lblBidServiceFeeStatus;


    }
}
