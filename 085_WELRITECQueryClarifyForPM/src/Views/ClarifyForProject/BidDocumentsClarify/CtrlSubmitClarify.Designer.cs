using Comm.Controls.VCL;

namespace WELRITEC.QueryClarifyForPM.Views.ClarifyForProject.BidDocumentsClarify
{
    partial class CtrlSubmitClarify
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlSubmitClarify));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle12 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle13 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle14 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle15 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlMainSubmitClarify = new Comm.Controls.VCL.PanelEx();            
            this.pnlFormLoading = new Comm.Controls.VCL.PanelRound();
            this.label3 = new System.Windows.Forms.Label();            
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblLodingData = new System.Windows.Forms.Label();
            this.pnlNoData = new Comm.Controls.VCL.PanelEx();
            this.picNoData = new System.Windows.Forms.PictureBox();
            this.pnlShowMain = new Comm.Controls.VCL.PanelEx();
            this.pnlAttachments = new Comm.Controls.VCL.PanelEx();
            this.pnlAttachment = new Comm.Controls.VCL.PanelEx();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.lblAddAttachment = new System.Windows.Forms.Label();
            this.lblAttaFile = new System.Windows.Forms.Label();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.lblAddClarifyFile = new System.Windows.Forms.Label();
            this.lblFile = new System.Windows.Forms.Label();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.lblMyFile = new System.Windows.Forms.Label();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.lblMinute = new Comm.Controls.VCL.LabelRound();
            this.lblTextMinute = new Comm.Controls.VCL.LabelRound();
            this.lblTextHour = new Comm.Controls.VCL.LabelRound();
            this.lblHour = new Comm.Controls.VCL.LabelRound();
            this.lblTextDate = new Comm.Controls.VCL.LabelRound();
            this.lblDate = new Comm.Controls.VCL.LabelRound();
            this.lblTextGet = new Comm.Controls.VCL.LabelRound();
            this.lblBack = new Comm.Controls.VCL.LabelRound();
            this.lblEndTime = new Comm.Controls.VCL.LabelRound();
            this.pnlOperation = new Comm.Controls.VCL.PanelEx();
            this.lblImport = new System.Windows.Forms.Label();
            this.lblNoFile = new System.Windows.Forms.Label();
            this.pnlCASign = new Comm.Controls.VCL.PanelEx();
            this.lblCASign = new Comm.Controls.VCL.LabelRound();
            this.pnlSignature = new Comm.Controls.VCL.PanelEx();
            this.lblSignature = new Comm.Controls.VCL.LabelRound();
            this.pnlSubmit = new Comm.Controls.VCL.PanelEx();
            this.lblSubmit = new Comm.Controls.VCL.LabelRound();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.panelBidLoading = new System.Windows.Forms.Panel();
            this.lblRemainingTime = new System.Windows.Forms.Label();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.lblFileSize = new System.Windows.Forms.Label();
            this.lblDes = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.pnlMessage = new Comm.Controls.VCL.PanelEx();
            this.lblMessage = new Comm.Controls.VCL.LabelRound();
            this.pnlMainSubmitClarify.SuspendLayout();
            this.pnlFormLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panelBidLoading.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlNoData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNoData)).BeginInit();
            this.pnlAttachments.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.pnlOperation.SuspendLayout();
            this.pnlCASign.SuspendLayout();
            this.pnlSignature.SuspendLayout();
            this.pnlSubmit.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMainSubmitClarify
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlMainSubmitClarify.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMainSubmitClarify.Controls.Add(this.pnlFormLoading);
            this.pnlMainSubmitClarify.Controls.Add(this.panelBidLoading);
            this.pnlMainSubmitClarify.Controls.Add(this.panelEx2);
            this.pnlMainSubmitClarify.Controls.Add(this.pnlOperation);
            this.pnlMainSubmitClarify.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainSubmitClarify.Location = new System.Drawing.Point(0, 0);
            this.pnlMainSubmitClarify.Name = "pnlMainSubmitClarify";
            this.pnlMainSubmitClarify.Size = new System.Drawing.Size(1055, 680);
            this.pnlMainSubmitClarify.TabIndex = 110;
            // 
            // pnlFormLoading
            // 
            this.pnlFormLoading.BackColor = System.Drawing.Color.White;
            this.pnlFormLoading.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(129)))));
            this.pnlFormLoading.BorderLineWidth = 1;
            this.pnlFormLoading.Controls.Add(this.label3);
            this.pnlFormLoading.Controls.Add(this.pictureBox3);
            this.pnlFormLoading.Controls.Add(this.lblLodingData);
            this.pnlFormLoading.Location = new System.Drawing.Point(425, 316);
            this.pnlFormLoading.Name = "pnlFormLoading";
            this.pnlFormLoading.Radius = 8;
            this.pnlFormLoading.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(129)))));
            this.pnlFormLoading.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.pnlFormLoading.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlFormLoading.Size = new System.Drawing.Size(205, 48);
            this.pnlFormLoading.TabIndex = 109;
            this.pnlFormLoading.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(105, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 20);
            this.label3.TabIndex = 25;
            this.label3.Text = "重新加载";
            this.label3.Visible = false;            
            // 
            // pnlMessage
            // 
            this.pnlMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            tBorderRenderStyle15.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            tBorderRenderStyle15.LineWidth = 1F;
            tBorderRenderStyle15.ShowLeftLine = false;
            tBorderRenderStyle15.ShowRightLine = false;
            tBorderRenderStyle15.ShowTopLine = false;
            this.pnlMessage.BorderRenderStyle = tBorderRenderStyle15;
            this.pnlMessage.Controls.Add(this.lblMessage);
            this.pnlMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMessage.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlMessage.Location = new System.Drawing.Point(200, 40);
            this.pnlMessage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlMessage.Name = "pnlMessage";
            this.pnlMessage.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlMessage.Size = new System.Drawing.Size(855, 40);
            this.pnlMessage.TabIndex = 111;
            this.pnlMessage.Visible = false;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoEllipsis = true;
            this.lblMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            this.lblMessage.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(0, 0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblMessage.Size = new System.Drawing.Size(855, 39);
            this.lblMessage.TabIndex = 17;
            this.lblMessage.Text = "提交后不能撤回！";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(11, 9);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(32, 32);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 24;
            this.pictureBox3.TabStop = false;
            // 
            // lblLodingData
            // 
            this.lblLodingData.AutoEllipsis = true;
            this.lblLodingData.BackColor = System.Drawing.Color.Transparent;
            this.lblLodingData.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLodingData.ForeColor = System.Drawing.Color.White;
            this.lblLodingData.Location = new System.Drawing.Point(49, 15);
            this.lblLodingData.Name = "lblLodingData";
            this.lblLodingData.Size = new System.Drawing.Size(153, 20);
            this.lblLodingData.TabIndex = 23;
            this.lblLodingData.Text = "加载数据中...";
            // 
            // panelBidLoading
            // 
            this.panelBidLoading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.panelBidLoading.Controls.Add(this.lblRemainingTime);
            this.panelBidLoading.Controls.Add(this.lblSpeed);
            this.panelBidLoading.Controls.Add(this.lblFileSize);
            this.panelBidLoading.Controls.Add(this.lblDes);
            this.panelBidLoading.Controls.Add(this.progressBar);
            this.panelBidLoading.Location = new System.Drawing.Point(254, 277);
            this.panelBidLoading.Name = "panelBidLoading";
            this.panelBidLoading.Size = new System.Drawing.Size(547, 126);
            this.panelBidLoading.TabIndex = 110;
            this.panelBidLoading.Visible = false;
            // 
            // lblRemainingTime
            // 
            this.lblRemainingTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblRemainingTime.AutoEllipsis = true;
            this.lblRemainingTime.BackColor = System.Drawing.Color.Transparent;
            this.lblRemainingTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemainingTime.ForeColor = System.Drawing.Color.White;
            this.lblRemainingTime.Location = new System.Drawing.Point(381, 87);
            this.lblRemainingTime.Name = "lblRemainingTime";
            this.lblRemainingTime.Size = new System.Drawing.Size(140, 14);
            this.lblRemainingTime.TabIndex = 25;
            this.lblRemainingTime.Text = "剩余时间：";
            // 
            // lblSpeed
            // 
            this.lblSpeed.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.BackColor = System.Drawing.Color.Transparent;
            this.lblSpeed.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSpeed.ForeColor = System.Drawing.Color.White;
            this.lblSpeed.Location = new System.Drawing.Point(205, 87);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(74, 19);
            this.lblSpeed.TabIndex = 25;
            this.lblSpeed.Text = "上传速度：";
            // 
            // lblFileSize
            // 
            this.lblFileSize.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblFileSize.AutoSize = true;
            this.lblFileSize.BackColor = System.Drawing.Color.Transparent;
            this.lblFileSize.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFileSize.ForeColor = System.Drawing.Color.White;
            this.lblFileSize.Location = new System.Drawing.Point(22, 87);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Size = new System.Drawing.Size(74, 19);
            this.lblFileSize.TabIndex = 24;
            this.lblFileSize.Text = "文件大小：";
            // 
            // lblDes
            // 
            this.lblDes.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblDes.AutoEllipsis = true;
            this.lblDes.BackColor = System.Drawing.Color.Transparent;
            this.lblDes.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDes.ForeColor = System.Drawing.Color.White;
            this.lblDes.Location = new System.Drawing.Point(21, 34);
            this.lblDes.Name = "lblDes";
            this.lblDes.Size = new System.Drawing.Size(500, 14);
            this.lblDes.TabIndex = 23;
            this.lblDes.Text = "正在上传文件...";
            // 
            // progressBar
            // 
            this.progressBar.ForeColor = System.Drawing.Color.RoyalBlue;
            this.progressBar.Location = new System.Drawing.Point(24, 64);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(497, 10);
            this.progressBar.TabIndex = 22;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx2.Controls.Add(this.pnlNoData);
            this.panelEx2.Controls.Add(this.pnlShowMain);
            this.panelEx2.Controls.Add(this.pnlMessage);
            this.panelEx2.Controls.Add(this.pnlAttachments);
            this.panelEx2.Controls.Add(this.panelEx5);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx2.Location = new System.Drawing.Point(0, 40);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx2.Size = new System.Drawing.Size(1055, 640);
            this.panelEx2.TabIndex = 112;
            // 
            // pnlNoData
            // 
            this.pnlNoData.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlNoData.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlNoData.Controls.Add(this.picNoData);
            this.pnlNoData.Controls.Add(this.lblImport);
            this.pnlNoData.Controls.Add(this.lblNoFile);
            this.pnlNoData.Location = new System.Drawing.Point(279, 260);
            this.pnlNoData.Name = "pnlNoData";
            this.pnlNoData.Size = new System.Drawing.Size(296, 81);
            this.pnlNoData.TabIndex = 102;
            // 
            // picNoData
            // 
            this.picNoData.Image = ((System.Drawing.Image)(resources.GetObject("picNoData.Image")));
            this.picNoData.Location = new System.Drawing.Point(2, 6);
            this.picNoData.Name = "picNoData";
            this.picNoData.Size = new System.Drawing.Size(68, 68);
            this.picNoData.TabIndex = 3;
            this.picNoData.TabStop = false;
            // 
            // lblImport
            // 
            this.lblImport.AutoEllipsis = true;
            this.lblImport.AutoSize = true;
            this.lblImport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImport.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblImport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblImport.Location = new System.Drawing.Point(210, 31);
            this.lblImport.Name = "lblImport";
            this.lblImport.Size = new System.Drawing.Size(69, 19);
            this.lblImport.TabIndex = 2;
            this.lblImport.Text = "立即导入";
            this.lblImport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblImport.Click += new System.EventHandler(this.lblImport_Click);
            // 
            // lblNoFile
            // 
            this.lblNoFile.AutoSize = true;
            this.lblNoFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblNoFile.Location = new System.Drawing.Point(78, 32);
            this.lblNoFile.Name = "lblNoFile";
            this.lblNoFile.Size = new System.Drawing.Size(139, 19);
            this.lblNoFile.TabIndex = 2;
            this.lblNoFile.Text = "您还没有导入澄清文件";
            this.lblNoFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlShowMain
            // 
            this.pnlShowMain.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlShowMain.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlShowMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShowMain.Location = new System.Drawing.Point(200, 40);
            this.pnlShowMain.Name = "pnlShowMain";
            this.pnlShowMain.Size = new System.Drawing.Size(855, 599);
            this.pnlShowMain.TabIndex = 105;
            // 
            // pnlAttachments
            // 
            this.pnlAttachments.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlAttachments.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlAttachments.Controls.Add(this.pnlAttachment);
            this.pnlAttachments.Controls.Add(this.panelEx3);
            this.pnlAttachments.Controls.Add(this.panelEx4);
            this.pnlAttachments.Controls.Add(this.panelEx1);
            this.pnlAttachments.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlAttachments.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlAttachments.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.pnlAttachments.Location = new System.Drawing.Point(0, 40);
            this.pnlAttachments.Name = "pnlAttachments";
            this.pnlAttachments.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.pnlAttachments.Size = new System.Drawing.Size(200, 599);
            this.pnlAttachments.TabIndex = 107;
            // 
            // pnlAttachment
            // 
            this.pnlAttachment.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            this.pnlAttachment.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlAttachment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAttachment.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlAttachment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.pnlAttachment.Location = new System.Drawing.Point(0, 120);
            this.pnlAttachment.Name = "pnlAttachment";
            this.pnlAttachment.Padding = new System.Windows.Forms.Padding(16, 5, 0, 0);
            this.pnlAttachment.Size = new System.Drawing.Size(199, 479);
            this.pnlAttachment.TabIndex = 110;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle7;
            this.panelEx3.Controls.Add(this.lblAddAttachment);
            this.panelEx3.Controls.Add(this.lblAttaFile);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.panelEx3.Location = new System.Drawing.Point(0, 80);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.panelEx3.Size = new System.Drawing.Size(199, 40);
            this.panelEx3.TabIndex = 109;
            // 
            // lblAddAttachment
            // 
            this.lblAddAttachment.BackColor = System.Drawing.Color.White;
            this.lblAddAttachment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddAttachment.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAddAttachment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblAddAttachment.Image = global::WELRITEC.QueryClarifyForPM.Properties.Resources.xuanZeBiaoDuan2x_1;
            this.lblAddAttachment.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAddAttachment.Location = new System.Drawing.Point(104, 11);
            this.lblAddAttachment.Name = "lblAddAttachment";
            this.lblAddAttachment.Size = new System.Drawing.Size(80, 19);
            this.lblAddAttachment.TabIndex = 2;
            this.lblAddAttachment.Text = "添加附件";
            this.lblAddAttachment.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAddAttachment.Click += new System.EventHandler(this.lblAddAttachment_Click);
            // 
            // lblAttaFile
            // 
            this.lblAttaFile.AutoEllipsis = true;
            this.lblAttaFile.AutoSize = true;
            this.lblAttaFile.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblAttaFile.Location = new System.Drawing.Point(11, 11);
            this.lblAttaFile.Name = "lblAttaFile";
            this.lblAttaFile.Size = new System.Drawing.Size(39, 19);
            this.lblAttaFile.TabIndex = 1;
            this.lblAttaFile.Text = "附件";
            this.lblAttaFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelEx4
            // 
            this.panelEx4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle8;
            this.panelEx4.Controls.Add(this.lblAddClarifyFile);
            this.panelEx4.Controls.Add(this.lblFile);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.panelEx4.Location = new System.Drawing.Point(0, 40);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.panelEx4.Size = new System.Drawing.Size(199, 40);
            this.panelEx4.TabIndex = 111;
            // 
            // lblAddClarifyFile
            // 
            this.lblAddClarifyFile.AutoEllipsis = true;
            this.lblAddClarifyFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.lblAddClarifyFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddClarifyFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAddClarifyFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblAddClarifyFile.Image = global::WELRITEC.QueryClarifyForPM.Properties.Resources.xuanZeBiaoDuan2x_1;
            this.lblAddClarifyFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAddClarifyFile.Location = new System.Drawing.Point(104, 10);
            this.lblAddClarifyFile.Name = "lblAddClarifyFile";
            this.lblAddClarifyFile.Size = new System.Drawing.Size(59, 20);
            this.lblAddClarifyFile.TabIndex = 1;
            this.lblAddClarifyFile.Text = "导入";
            this.lblAddClarifyFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAddClarifyFile.Click += new System.EventHandler(this.lblAddClarifyFile_Click);
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = true;
            this.lblFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.lblFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblFile.Location = new System.Drawing.Point(29, 12);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(61, 19);
            this.lblFile.TabIndex = 1;
            this.lblFile.Text = "澄清文件";
            this.lblFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFile.Click += new System.EventHandler(this.lblAddClarifyFile_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle9.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle9;
            this.panelEx1.Controls.Add(this.lblMyFile);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.panelEx1.Size = new System.Drawing.Size(199, 40);
            this.panelEx1.TabIndex = 108;
            // 
            // lblMyFile
            // 
            this.lblMyFile.AutoEllipsis = true;
            this.lblMyFile.AutoSize = true;
            this.lblMyFile.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblMyFile.Location = new System.Drawing.Point(11, 11);
            this.lblMyFile.Name = "lblMyFile";
            this.lblMyFile.Size = new System.Drawing.Size(99, 19);
            this.lblMyFile.TabIndex = 1;
            this.lblMyFile.Text = "我的澄清文件";
            this.lblMyFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelEx5
            // 
            this.panelEx5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            tBorderRenderStyle10.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle10;
            this.panelEx5.Controls.Add(this.lblEndTime);
            this.panelEx5.Controls.Add(this.lblMinute);
            this.panelEx5.Controls.Add(this.lblTextMinute);
            this.panelEx5.Controls.Add(this.lblTextHour);
            this.panelEx5.Controls.Add(this.lblHour);
            this.panelEx5.Controls.Add(this.lblTextDate);
            this.panelEx5.Controls.Add(this.lblDate);
            this.panelEx5.Controls.Add(this.lblTextGet);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx5.Location = new System.Drawing.Point(0, 0);
            this.panelEx5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx5.Size = new System.Drawing.Size(1055, 40);
            this.panelEx5.TabIndex = 109;
            // 
            // lblEndTime
            // 
            this.lblEndTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            this.lblEndTime.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            this.lblEndTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEndTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblEndTime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblEndTime.Location = new System.Drawing.Point(224, 6);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Radius = 3;
            this.lblEndTime.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblEndTime.Size = new System.Drawing.Size(215, 28);
            this.lblEndTime.TabIndex = 21;
            this.lblEndTime.Text = "(截止：2020-02-02 08:00)";
            this.lblEndTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblMinute
            // 
            this.lblMinute.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            this.lblMinute.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            this.lblMinute.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMinute.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(62)))), ((int)(((byte)(70)))));
            this.lblMinute.Location = new System.Drawing.Point(181, 11);
            this.lblMinute.Name = "lblMinute";
            this.lblMinute.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblMinute.Size = new System.Drawing.Size(22, 18);
            this.lblMinute.TabIndex = 19;
            this.lblMinute.Text = "59";
            this.lblMinute.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTextMinute
            // 
            this.lblTextMinute.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            this.lblTextMinute.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            this.lblTextMinute.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTextMinute.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblTextMinute.Location = new System.Drawing.Point(201, 11);
            this.lblTextMinute.Name = "lblTextMinute";
            this.lblTextMinute.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblTextMinute.Size = new System.Drawing.Size(17, 19);
            this.lblTextMinute.TabIndex = 13;
            this.lblTextMinute.Text = "分";
            this.lblTextMinute.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTextHour
            // 
            this.lblTextHour.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            this.lblTextHour.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            this.lblTextHour.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTextHour.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblTextHour.Location = new System.Drawing.Point(161, 11);
            this.lblTextHour.Name = "lblTextHour";
            this.lblTextHour.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblTextHour.Size = new System.Drawing.Size(17, 19);
            this.lblTextHour.TabIndex = 14;
            this.lblTextHour.Text = "时";
            this.lblTextHour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHour
            // 
            this.lblHour.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            this.lblHour.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            this.lblHour.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblHour.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(62)))), ((int)(((byte)(70)))));
            this.lblHour.Location = new System.Drawing.Point(141, 11);
            this.lblHour.Name = "lblHour";
            this.lblHour.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblHour.Size = new System.Drawing.Size(22, 18);
            this.lblHour.TabIndex = 18;
            this.lblHour.Text = "09";
            this.lblHour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTextDate
            // 
            this.lblTextDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            this.lblTextDate.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            this.lblTextDate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTextDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblTextDate.Location = new System.Drawing.Point(121, 11);
            this.lblTextDate.Name = "lblTextDate";
            this.lblTextDate.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblTextDate.Size = new System.Drawing.Size(17, 19);
            this.lblTextDate.TabIndex = 15;
            this.lblTextDate.Text = "天";
            this.lblTextDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDate
            // 
            this.lblDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            this.lblDate.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            this.lblDate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(62)))), ((int)(((byte)(70)))));
            this.lblDate.Location = new System.Drawing.Point(101, 11);
            this.lblDate.Name = "lblDate";
            this.lblDate.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblDate.Size = new System.Drawing.Size(22, 18);
            this.lblDate.TabIndex = 16;
            this.lblDate.Text = "31";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTextGet
            // 
            this.lblTextGet.AutoSize = true;
            this.lblTextGet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            this.lblTextGet.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            this.lblTextGet.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTextGet.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblTextGet.Location = new System.Drawing.Point(12, 11);
            this.lblTextGet.Name = "lblTextGet";
            this.lblTextGet.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblTextGet.Size = new System.Drawing.Size(100, 19);
            this.lblTextGet.TabIndex = 17;
            this.lblTextGet.Text = "澄清截止剩余：";
            this.lblTextGet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlOperation
            // 
            this.pnlOperation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(242)))), ((int)(((byte)(250)))));
            tBorderRenderStyle11.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.pnlOperation.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlOperation.Controls.Add(this.pnlCASign);
            this.pnlOperation.Controls.Add(this.pnlSignature);
            this.pnlOperation.Controls.Add(this.pnlSubmit);
            this.pnlOperation.Controls.Add(this.lblBack);
            this.pnlOperation.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlOperation.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlOperation.Location = new System.Drawing.Point(0, 0);
            this.pnlOperation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlOperation.Name = "pnlOperation";
            this.pnlOperation.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlOperation.Size = new System.Drawing.Size(1055, 40);
            this.pnlOperation.TabIndex = 108;
            // 
            // pnlCASign
            // 
            this.pnlCASign.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(242)))), ((int)(((byte)(250)))));
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowBottomLine = false;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            tBorderRenderStyle12.ShowTopLine = false;
            this.pnlCASign.BorderRenderStyle = tBorderRenderStyle12;
            this.pnlCASign.Controls.Add(this.lblCASign);
            this.pnlCASign.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlCASign.Location = new System.Drawing.Point(715, 0);
            this.pnlCASign.Name = "pnlCASign";
            this.pnlCASign.Padding = new System.Windows.Forms.Padding(1);
            this.pnlCASign.Size = new System.Drawing.Size(120, 39);
            this.pnlCASign.TabIndex = 25;
            // 
            // lblCASign
            // 
            this.lblCASign.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(242)))), ((int)(((byte)(250)))));
            this.lblCASign.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblCASign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCASign.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCASign.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblCASign.Image = global::WELRITEC.QueryClarifyForPM.Properties.Resources.uCA;
            this.lblCASign.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCASign.Location = new System.Drawing.Point(1, 4);
            this.lblCASign.Name = "lblCASign";
            this.lblCASign.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblCASign.Size = new System.Drawing.Size(110, 30);
            this.lblCASign.TabIndex = 13;
            this.lblCASign.Text = "硬件CA盖章  ";
            this.lblCASign.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCASign.Click += new System.EventHandler(this.lblCASign_Click);
            // 
            // pnlSignature
            // 
            this.pnlSignature.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(242)))), ((int)(((byte)(250)))));
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowBottomLine = false;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.pnlSignature.BorderRenderStyle = tBorderRenderStyle13;
            this.pnlSignature.Controls.Add(this.lblSignature);
            this.pnlSignature.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlSignature.Location = new System.Drawing.Point(835, 0);
            this.pnlSignature.Name = "pnlSignature";
            this.pnlSignature.Padding = new System.Windows.Forms.Padding(1);
            this.pnlSignature.Size = new System.Drawing.Size(110, 39);
            this.pnlSignature.TabIndex = 24;
            // 
            // lblSignature
            // 
            this.lblSignature.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.lblSignature.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.lblSignature.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSignature.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSignature.ForeColor = System.Drawing.Color.White;
            this.lblSignature.Image = global::WELRITEC.QueryClarifyForPM.Properties.Resources.scan;
            this.lblSignature.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSignature.Location = new System.Drawing.Point(1, 4);
            this.lblSignature.Name = "lblSignature";
            this.lblSignature.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblSignature.Size = new System.Drawing.Size(100, 30);
            this.lblSignature.TabIndex = 13;
            this.lblSignature.Text = "扫码签章  ";
            this.lblSignature.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSignature.VisibleChanged += new System.EventHandler(this.lblSignature_VisibleChanged);
            this.lblSignature.Click += new System.EventHandler(this.lblSignature_Click);
            // 
            // pnlSubmit
            // 
            this.pnlSubmit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(242)))), ((int)(((byte)(250)))));
            tBorderRenderStyle14.LineWidth = 1F;
            tBorderRenderStyle14.ShowBottomLine = false;
            tBorderRenderStyle14.ShowLeftLine = false;
            tBorderRenderStyle14.ShowRightLine = false;
            tBorderRenderStyle14.ShowTopLine = false;
            this.pnlSubmit.BorderRenderStyle = tBorderRenderStyle14;
            this.pnlSubmit.Controls.Add(this.lblSubmit);
            this.pnlSubmit.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlSubmit.Location = new System.Drawing.Point(945, 0);
            this.pnlSubmit.Name = "pnlSubmit";
            this.pnlSubmit.Padding = new System.Windows.Forms.Padding(1);
            this.pnlSubmit.Size = new System.Drawing.Size(110, 39);
            this.pnlSubmit.TabIndex = 23;
            // 
            // lblSubmit
            // 
            this.lblSubmit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblSubmit.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSubmit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSubmit.ForeColor = System.Drawing.Color.White;
            this.lblSubmit.Location = new System.Drawing.Point(1, 4);
            this.lblSubmit.Name = "lblSubmit";
            this.lblSubmit.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblSubmit.Size = new System.Drawing.Size(100, 30);
            this.lblSubmit.TabIndex = 0;
            this.lblSubmit.Text = "提交";
            this.lblSubmit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSubmit.Click += new System.EventHandler(this.lblSubmit_Click);
            // 
            // lblBack
            // 
            this.lblBack.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(242)))), ((int)(((byte)(250)))));
            this.lblBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBack.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblBack.Image = global::WELRITEC.QueryClarifyForPM.Properties.Resources.backsecond;
            this.lblBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBack.Location = new System.Drawing.Point(1, 5);
            this.lblBack.Name = "lblBack";
            this.lblBack.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblBack.Size = new System.Drawing.Size(56, 30);
            this.lblBack.TabIndex = 22;
            this.lblBack.Text = "返回";
            this.lblBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBack.Click += new System.EventHandler(this.lblBack_Click);
            // 
            // CtrlSubmitClarify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlMainSubmitClarify);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlSubmitClarify";
            this.Size = new System.Drawing.Size(1055, 680);            
            this.pnlMainSubmitClarify.ResumeLayout(false);
            this.pnlFormLoading.ResumeLayout(false);
            this.pnlFormLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panelBidLoading.ResumeLayout(false);
            this.panelBidLoading.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.pnlNoData.ResumeLayout(false);
            this.pnlNoData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNoData)).EndInit();
            this.pnlAttachments.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.panelEx5.ResumeLayout(false);
            this.panelEx5.PerformLayout();
            this.pnlOperation.ResumeLayout(false);
            this.pnlCASign.ResumeLayout(false);
            this.pnlSignature.ResumeLayout(false);
            this.pnlSubmit.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private PanelRound pnlFormLoading;
        private System.Windows.Forms.Label label3;        
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lblLodingData;
        private PanelEx pnlMainSubmitClarify;        
        private PanelEx pnlShowMain;
        private PanelEx pnlNoData;
        private System.Windows.Forms.PictureBox picNoData;
        private System.Windows.Forms.Label lblImport;
        private System.Windows.Forms.Label lblNoFile;
        private PanelEx pnlAttachments;
        private System.Windows.Forms.Label lblAttaFile;
        private PanelEx pnlOperation;
        private LabelRound lblBack;
        private LabelRound lblTextGet;
        private PanelEx panelEx5;
        private LabelRound lblEndTime;
        private LabelRound lblMinute;
        private LabelRound lblTextMinute;
        private LabelRound lblTextHour;
        private LabelRound lblHour;
        private LabelRound lblTextDate;
        private LabelRound lblDate;
        private PanelEx pnlAttachment;
        private PanelEx panelEx3;
        private System.Windows.Forms.Label lblAddAttachment;
        private PanelEx panelEx4;
        private System.Windows.Forms.Label lblAddClarifyFile;
        private System.Windows.Forms.Label lblFile;
        private PanelEx panelEx1;
        private System.Windows.Forms.Label lblMyFile;
        private PanelEx panelEx2;
        private LabelRound lblSignature;
        private LabelRound lblSubmit;
        private PanelEx pnlSubmit;
        private PanelEx pnlSignature;
        private PanelEx pnlCASign;
        private LabelRound lblCASign;
        private System.Windows.Forms.Panel panelBidLoading;
        private System.Windows.Forms.Label lblRemainingTime;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.Label lblFileSize;
        private System.Windows.Forms.Label lblDes;
        private System.Windows.Forms.ProgressBar progressBar;
        private PanelEx pnlMessage;
        private LabelRound lblMessage;
    }
}
