namespace WELRITEC.InventInfo.View
{
    partial class FrmMain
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle16 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle17 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle18 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle19 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle20 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle21 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle22 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle23 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlInventDetailMain = new Comm.Controls.VCL.PanelEx();
            this.pnlInventInfoRight = new Comm.Controls.VCL.PanelEx();
            this.pnlShow = new Comm.Controls.VCL.PanelEx();
            this.pnlNoData = new Comm.Controls.VCL.PanelEx();
            this.picNoData = new System.Windows.Forms.PictureBox();
            this.lblNoData = new System.Windows.Forms.Label();
            this.pnlLoading = new Comm.Controls.VCL.PanelEx();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.lblLoading = new System.Windows.Forms.Label();
            this.pnlAttachments = new Comm.Controls.VCL.PanelEx();
            this.flpAttachments = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlAttachmentTitle = new Comm.Controls.VCL.PanelEx();
            this.lblAttachmentTitle = new System.Windows.Forms.Label();
            this.pnlAttachmentsMore = new Comm.Controls.VCL.PanelEx();
            this.lblAttachmentMore = new System.Windows.Forms.Label();
            this.pnlInventDetailLeft = new Comm.Controls.VCL.PanelEx();
            this.pnlInventDocument = new Comm.Controls.VCL.PanelEx();
            this.pnlInventNoData = new Comm.Controls.VCL.PanelEx();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlInventMain = new Comm.Controls.VCL.PanelEx();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.pnlBD = new Comm.Controls.VCL.PanelEx();
            this.lblInventDocuments = new System.Windows.Forms.Label();
            this.pnlBDLine = new Comm.Controls.VCL.PanelEx();
            this.pnlTime = new Comm.Controls.VCL.PanelEx();
            this.pnlTimeItem = new Comm.Controls.VCL.PanelEx();
            this.pnlInvent = new Comm.Controls.VCL.PanelEx();
            this.btnOperate = new System.Windows.Forms.Button();
            this.lblIsOverConfirmTime = new System.Windows.Forms.Label();
            this.btnWatchInventInfo = new System.Windows.Forms.Button();
            this.pnlInventList = new Comm.Controls.VCL.PanelEx();
            this.flpInventList = new WELRITEC.InventInfo.View.Controls.PanelScroll();
            this.pnlInventListMore = new Comm.Controls.VCL.PanelEx();
            this.lblInventListMore = new System.Windows.Forms.Label();
            this.panelSubmitQuestion = new Comm.Controls.VCL.PanelEx();
            this.labelRound1 = new Comm.Controls.VCL.LabelRound();
            this.lblBack = new Comm.Controls.VCL.LabelRound();
            this.cmsInventListMore = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsAttachmentList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ttBidInfoName = new System.Windows.Forms.ToolTip(this.components);
            this.ttMore = new System.Windows.Forms.ToolTip(this.components);
            this.pnlFormLoading = new Comm.Controls.VCL.PanelRound();
            this.lblRetry = new System.Windows.Forms.Label();
            this.pbLoadingData = new System.Windows.Forms.PictureBox();
            this.lblLoadingText = new System.Windows.Forms.Label();
            this.pnlTitle = new Comm.Controls.VCL.PanelEx();
            this.lblRefresh = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.pnlFormNoData = new Comm.Controls.VCL.PanelEx();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmsInvent = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlHasChange = new Comm.Controls.VCL.PanelEx();
            this.picToggle = new System.Windows.Forms.PictureBox();
            this.lblGotoChangeBidding = new System.Windows.Forms.Label();
            this.lblChangeTitle = new System.Windows.Forms.Label();
            this.lblChangeType = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            this.pnlInventDetailMain.SuspendLayout();
            this.pnlInventInfoRight.SuspendLayout();
            this.pnlShow.SuspendLayout();
            this.pnlNoData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNoData)).BeginInit();
            this.pnlLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.pnlAttachments.SuspendLayout();
            this.pnlAttachmentTitle.SuspendLayout();
            this.pnlAttachmentsMore.SuspendLayout();
            this.pnlInventDetailLeft.SuspendLayout();
            this.pnlInventDocument.SuspendLayout();
            this.pnlInventNoData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.pnlBD.SuspendLayout();
            this.pnlTime.SuspendLayout();
            this.pnlInvent.SuspendLayout();
            this.pnlInventList.SuspendLayout();
            this.pnlInventListMore.SuspendLayout();
            this.panelSubmitQuestion.SuspendLayout();
            this.pnlFormLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoadingData)).BeginInit();
            this.pnlTitle.SuspendLayout();
            this.pnlFormNoData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlHasChange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picToggle)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMain.Controls.Add(this.pnlInventDetailMain);
            this.pnlMain.Controls.Add(this.pnlInventList);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 40);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1131, 620);
            this.pnlMain.TabIndex = 0;
            this.pnlMain.Visible = false;
            // 
            // pnlInventDetailMain
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlInventDetailMain.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlInventDetailMain.Controls.Add(this.pnlInventInfoRight);
            this.pnlInventDetailMain.Controls.Add(this.pnlInventDetailLeft);
            this.pnlInventDetailMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInventDetailMain.Location = new System.Drawing.Point(0, 36);
            this.pnlInventDetailMain.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pnlInventDetailMain.Name = "pnlInventDetailMain";
            this.pnlInventDetailMain.Size = new System.Drawing.Size(1131, 584);
            this.pnlInventDetailMain.TabIndex = 0;
            // 
            // pnlInventInfoRight
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlInventInfoRight.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlInventInfoRight.Controls.Add(this.pnlShow);
            this.pnlInventInfoRight.Controls.Add(this.pnlAttachments);
            this.pnlInventInfoRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInventInfoRight.Location = new System.Drawing.Point(0, 0);
            this.pnlInventInfoRight.Name = "pnlInventInfoRight";
            this.pnlInventInfoRight.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnlInventInfoRight.Size = new System.Drawing.Size(791, 584);
            this.pnlInventInfoRight.TabIndex = 5;
            // 
            // pnlShow
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            this.pnlShow.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlShow.Controls.Add(this.pnlNoData);
            this.pnlShow.Controls.Add(this.pnlLoading);
            this.pnlShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShow.Location = new System.Drawing.Point(1, 0);
            this.pnlShow.Name = "pnlShow";
            this.pnlShow.Padding = new System.Windows.Forms.Padding(1);
            this.pnlShow.Size = new System.Drawing.Size(789, 523);
            this.pnlShow.TabIndex = 5;
            this.pnlShow.SizeChanged += new System.EventHandler(this.pnlShow_SizeChanged);
            // 
            // pnlNoData
            // 
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlNoData.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlNoData.Controls.Add(this.picNoData);
            this.pnlNoData.Controls.Add(this.lblNoData);
            this.pnlNoData.Location = new System.Drawing.Point(465, 272);
            this.pnlNoData.Name = "pnlNoData";
            this.pnlNoData.Size = new System.Drawing.Size(200, 117);
            this.pnlNoData.TabIndex = 99;
            // 
            // picNoData
            // 
            this.picNoData.Image = global::WELRITEC.InventInfo.Properties.Resources.nodata;
            this.picNoData.Location = new System.Drawing.Point(66, 3);
            this.picNoData.Name = "picNoData";
            this.picNoData.Size = new System.Drawing.Size(68, 68);
            this.picNoData.TabIndex = 1;
            this.picNoData.TabStop = false;
            // 
            // lblNoData
            // 
            this.lblNoData.AutoEllipsis = true;
            this.lblNoData.Location = new System.Drawing.Point(72, 81);
            this.lblNoData.Name = "lblNoData";
            this.lblNoData.Size = new System.Drawing.Size(71, 17);
            this.lblNoData.TabIndex = 0;
            this.lblNoData.Text = "没有数据!";
            // 
            // pnlLoading
            // 
            this.pnlLoading.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlLoading.Controls.Add(this.picLoading);
            this.pnlLoading.Controls.Add(this.lblLoading);
            this.pnlLoading.Location = new System.Drawing.Point(129, 161);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(200, 100);
            this.pnlLoading.TabIndex = 0;
            this.pnlLoading.Visible = false;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.White;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(14, 36);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.TabIndex = 77;
            this.picLoading.TabStop = false;
            // 
            // lblLoading
            // 
            this.lblLoading.AutoSize = true;
            this.lblLoading.Location = new System.Drawing.Point(52, 44);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(125, 17);
            this.lblLoading.TabIndex = 1;
            this.lblLoading.Text = "文件下载中，请稍后...";
            // 
            // pnlAttachments
            // 
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle6.LineWidth = 1F;
            this.pnlAttachments.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlAttachments.Controls.Add(this.flpAttachments);
            this.pnlAttachments.Controls.Add(this.pnlAttachmentTitle);
            this.pnlAttachments.Controls.Add(this.pnlAttachmentsMore);
            this.pnlAttachments.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAttachments.Location = new System.Drawing.Point(1, 523);
            this.pnlAttachments.Name = "pnlAttachments";
            this.pnlAttachments.Size = new System.Drawing.Size(789, 60);
            this.pnlAttachments.TabIndex = 0;
            this.pnlAttachments.Visible = false;
            // 
            // flpAttachments
            // 
            this.flpAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpAttachments.Location = new System.Drawing.Point(169, 0);
            this.flpAttachments.Name = "flpAttachments";
            this.flpAttachments.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.flpAttachments.Size = new System.Drawing.Size(566, 60);
            this.flpAttachments.TabIndex = 5;
            this.flpAttachments.WrapContents = false;
            this.flpAttachments.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.flpAttachments_ControlAdded);
            // 
            // pnlAttachmentTitle
            // 
            this.pnlAttachmentTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(236)))), ((int)(((byte)(245)))));
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlAttachmentTitle.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlAttachmentTitle.Controls.Add(this.lblAttachmentTitle);
            this.pnlAttachmentTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlAttachmentTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlAttachmentTitle.Name = "pnlAttachmentTitle";
            this.pnlAttachmentTitle.Size = new System.Drawing.Size(169, 60);
            this.pnlAttachmentTitle.TabIndex = 1;
            // 
            // lblAttachmentTitle
            // 
            this.lblAttachmentTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblAttachmentTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblAttachmentTitle.Image = global::WELRITEC.InventInfo.Properties.Resources.Attachment;
            this.lblAttachmentTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAttachmentTitle.Location = new System.Drawing.Point(7, 18);
            this.lblAttachmentTitle.Name = "lblAttachmentTitle";
            this.lblAttachmentTitle.Size = new System.Drawing.Size(152, 25);
            this.lblAttachmentTitle.TabIndex = 2;
            this.lblAttachmentTitle.Text = "邀请附件(9个):";
            this.lblAttachmentTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlAttachmentsMore
            // 
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlAttachmentsMore.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlAttachmentsMore.Controls.Add(this.lblAttachmentMore);
            this.pnlAttachmentsMore.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlAttachmentsMore.Location = new System.Drawing.Point(735, 0);
            this.pnlAttachmentsMore.Name = "pnlAttachmentsMore";
            this.pnlAttachmentsMore.Size = new System.Drawing.Size(54, 60);
            this.pnlAttachmentsMore.TabIndex = 0;
            // 
            // lblAttachmentMore
            // 
            this.lblAttachmentMore.AutoSize = true;
            this.lblAttachmentMore.Location = new System.Drawing.Point(19, 21);
            this.lblAttachmentMore.Name = "lblAttachmentMore";
            this.lblAttachmentMore.Size = new System.Drawing.Size(17, 17);
            this.lblAttachmentMore.TabIndex = 0;
            this.lblAttachmentMore.Text = "...";
            this.lblAttachmentMore.Click += new System.EventHandler(this.lblAttachmentMore_Click);
            // 
            // pnlInventDetailLeft
            // 
            tBorderRenderStyle9.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            this.pnlInventDetailLeft.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlInventDetailLeft.Controls.Add(this.pnlInventDocument);
            this.pnlInventDetailLeft.Controls.Add(this.pnlTime);
            this.pnlInventDetailLeft.Controls.Add(this.pnlInvent);
            this.pnlInventDetailLeft.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlInventDetailLeft.Location = new System.Drawing.Point(791, 0);
            this.pnlInventDetailLeft.Name = "pnlInventDetailLeft";
            this.pnlInventDetailLeft.Padding = new System.Windows.Forms.Padding(1);
            this.pnlInventDetailLeft.Size = new System.Drawing.Size(340, 584);
            this.pnlInventDetailLeft.TabIndex = 2;
            // 
            // pnlInventDocument
            // 
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.pnlInventDocument.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlInventDocument.Controls.Add(this.pnlInventNoData);
            this.pnlInventDocument.Controls.Add(this.pnlInventMain);
            this.pnlInventDocument.Controls.Add(this.panelEx1);
            this.pnlInventDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInventDocument.Location = new System.Drawing.Point(1, 96);
            this.pnlInventDocument.Name = "pnlInventDocument";
            this.pnlInventDocument.Padding = new System.Windows.Forms.Padding(1);
            this.pnlInventDocument.Size = new System.Drawing.Size(338, 487);
            this.pnlInventDocument.TabIndex = 1;
            this.pnlInventDocument.SizeChanged += new System.EventHandler(this.pnlBiddingDocument_SizeChanged);
            // 
            // pnlInventNoData
            // 
            tBorderRenderStyle11.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.pnlInventNoData.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlInventNoData.Controls.Add(this.pictureBox2);
            this.pnlInventNoData.Controls.Add(this.label2);
            this.pnlInventNoData.Location = new System.Drawing.Point(69, 202);
            this.pnlInventNoData.Name = "pnlInventNoData";
            this.pnlInventNoData.Size = new System.Drawing.Size(200, 117);
            this.pnlInventNoData.TabIndex = 104;
            this.pnlInventNoData.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::WELRITEC.InventInfo.Properties.Resources.nodata;
            this.pictureBox2.Location = new System.Drawing.Point(66, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(68, 68);
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.Location = new System.Drawing.Point(72, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "没有数据!";
            // 
            // pnlInventMain
            // 
            this.pnlInventMain.AutoScroll = true;
            tBorderRenderStyle12.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowBottomLine = false;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            tBorderRenderStyle12.ShowTopLine = false;
            this.pnlInventMain.BorderRenderStyle = tBorderRenderStyle12;
            this.pnlInventMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInventMain.Location = new System.Drawing.Point(1, 41);
            this.pnlInventMain.Name = "pnlInventMain";
            this.pnlInventMain.Size = new System.Drawing.Size(336, 445);
            this.pnlInventMain.TabIndex = 2;
            this.pnlInventMain.SizeChanged += new System.EventHandler(this.panelEx2_SizeChanged);
            // 
            // panelEx1
            // 
            tBorderRenderStyle13.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle13;
            this.panelEx1.Controls.Add(this.pnlBD);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(1, 1);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(336, 40);
            this.panelEx1.TabIndex = 0;
            // 
            // pnlBD
            // 
            tBorderRenderStyle14.LineWidth = 1F;
            tBorderRenderStyle14.ShowBottomLine = false;
            tBorderRenderStyle14.ShowLeftLine = false;
            tBorderRenderStyle14.ShowRightLine = false;
            tBorderRenderStyle14.ShowTopLine = false;
            this.pnlBD.BorderRenderStyle = tBorderRenderStyle14;
            this.pnlBD.Controls.Add(this.lblInventDocuments);
            this.pnlBD.Controls.Add(this.pnlBDLine);
            this.pnlBD.Location = new System.Drawing.Point(88, -1);
            this.pnlBD.Name = "pnlBD";
            this.pnlBD.Size = new System.Drawing.Size(180, 40);
            this.pnlBD.TabIndex = 2;
            // 
            // lblInventDocuments
            // 
            this.lblInventDocuments.AutoSize = true;
            this.lblInventDocuments.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblInventDocuments.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblInventDocuments.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblInventDocuments.Location = new System.Drawing.Point(16, 11);
            this.lblInventDocuments.Name = "lblInventDocuments";
            this.lblInventDocuments.Size = new System.Drawing.Size(149, 19);
            this.lblInventDocuments.TabIndex = 2;
            this.lblInventDocuments.Text = "请勾选您要购买得文件";
            this.lblInventDocuments.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlBDLine
            // 
            tBorderRenderStyle15.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(172)))));
            tBorderRenderStyle15.LineWidth = 1F;
            tBorderRenderStyle15.ShowLeftLine = false;
            tBorderRenderStyle15.ShowRightLine = false;
            this.pnlBDLine.BorderRenderStyle = tBorderRenderStyle15;
            this.pnlBDLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBDLine.Location = new System.Drawing.Point(0, 38);
            this.pnlBDLine.Name = "pnlBDLine";
            this.pnlBDLine.Size = new System.Drawing.Size(180, 2);
            this.pnlBDLine.TabIndex = 1;
            // 
            // pnlTime
            // 
            this.pnlTime.AutoSize = true;
            tBorderRenderStyle16.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            tBorderRenderStyle16.LineWidth = 1F;
            tBorderRenderStyle16.ShowBottomLine = false;
            tBorderRenderStyle16.ShowLeftLine = false;
            tBorderRenderStyle16.ShowRightLine = false;
            this.pnlTime.BorderRenderStyle = tBorderRenderStyle16;
            this.pnlTime.Controls.Add(this.pnlHasChange);
            this.pnlTime.Controls.Add(this.pnlTimeItem);
            this.pnlTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTime.Location = new System.Drawing.Point(1, 61);
            this.pnlTime.Name = "pnlTime";
            this.pnlTime.Padding = new System.Windows.Forms.Padding(1);
            this.pnlTime.Size = new System.Drawing.Size(338, 35);
            this.pnlTime.TabIndex = 1;
            // 
            // pnlTimeItem
            // 
            this.pnlTimeItem.AutoSize = true;
            tBorderRenderStyle17.LineWidth = 1F;
            tBorderRenderStyle17.ShowBottomLine = false;
            tBorderRenderStyle17.ShowLeftLine = false;
            tBorderRenderStyle17.ShowRightLine = false;
            tBorderRenderStyle17.ShowTopLine = false;
            this.pnlTimeItem.BorderRenderStyle = tBorderRenderStyle17;
            this.pnlTimeItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTimeItem.Location = new System.Drawing.Point(1, 1);
            this.pnlTimeItem.Name = "pnlTimeItem";
            this.pnlTimeItem.Size = new System.Drawing.Size(336, 33);
            this.pnlTimeItem.TabIndex = 2;
            // 
            // pnlInvent
            // 
            this.pnlInvent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(241)))), ((int)(((byte)(249)))));
            tBorderRenderStyle18.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            tBorderRenderStyle18.LineWidth = 1F;
            tBorderRenderStyle18.ShowBottomLine = false;
            tBorderRenderStyle18.ShowLeftLine = false;
            tBorderRenderStyle18.ShowRightLine = false;
            tBorderRenderStyle18.ShowTopLine = false;
            this.pnlInvent.BorderRenderStyle = tBorderRenderStyle18;
            this.pnlInvent.Controls.Add(this.btnOperate);
            this.pnlInvent.Controls.Add(this.lblIsOverConfirmTime);
            this.pnlInvent.Controls.Add(this.btnWatchInventInfo);
            this.pnlInvent.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInvent.Location = new System.Drawing.Point(1, 1);
            this.pnlInvent.Name = "pnlInvent";
            this.pnlInvent.Size = new System.Drawing.Size(338, 60);
            this.pnlInvent.TabIndex = 2;
            // 
            // btnOperate
            // 
            this.btnOperate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.btnOperate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOperate.FlatAppearance.BorderSize = 0;
            this.btnOperate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOperate.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnOperate.ForeColor = System.Drawing.Color.White;
            this.btnOperate.Location = new System.Drawing.Point(46, 10);
            this.btnOperate.Name = "btnOperate";
            this.btnOperate.Size = new System.Drawing.Size(120, 40);
            this.btnOperate.TabIndex = 0;
            this.btnOperate.Text = "填写确认通知";
            this.btnOperate.UseVisualStyleBackColor = false;
            this.btnOperate.Click += new System.EventHandler(this.btnOperate_Click);
            this.btnOperate.MouseEnter += new System.EventHandler(this.btnOperate_MouseEnter);
            // 
            // lblIsOverConfirmTime
            // 
            this.lblIsOverConfirmTime.AutoEllipsis = true;
            this.lblIsOverConfirmTime.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblIsOverConfirmTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblIsOverConfirmTime.Location = new System.Drawing.Point(78, 21);
            this.lblIsOverConfirmTime.Name = "lblIsOverConfirmTime";
            this.lblIsOverConfirmTime.Size = new System.Drawing.Size(135, 20);
            this.lblIsOverConfirmTime.TabIndex = 2;
            this.lblIsOverConfirmTime.Text = "已过邀请函确认时间";
            this.lblIsOverConfirmTime.Visible = false;
            // 
            // btnWatchInventInfo
            // 
            this.btnWatchInventInfo.BackColor = System.Drawing.Color.White;
            this.btnWatchInventInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWatchInventInfo.FlatAppearance.BorderSize = 0;
            this.btnWatchInventInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWatchInventInfo.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnWatchInventInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnWatchInventInfo.Location = new System.Drawing.Point(172, 10);
            this.btnWatchInventInfo.Name = "btnWatchInventInfo";
            this.btnWatchInventInfo.Size = new System.Drawing.Size(120, 40);
            this.btnWatchInventInfo.TabIndex = 1;
            this.btnWatchInventInfo.Text = "查看确认情况";
            this.btnWatchInventInfo.UseVisualStyleBackColor = false;
            this.btnWatchInventInfo.Click += new System.EventHandler(this.btnWatchInventInfo_Click);
            // 
            // pnlInventList
            // 
            this.pnlInventList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            tBorderRenderStyle19.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle19.LineWidth = 1F;
            tBorderRenderStyle19.ShowBottomLine = false;
            tBorderRenderStyle19.ShowLeftLine = false;
            tBorderRenderStyle19.ShowRightLine = false;
            tBorderRenderStyle19.ShowTopLine = false;
            this.pnlInventList.BorderRenderStyle = tBorderRenderStyle19;
            this.pnlInventList.Controls.Add(this.flpInventList);
            this.pnlInventList.Controls.Add(this.pnlInventListMore);
            this.pnlInventList.Controls.Add(this.panelSubmitQuestion);
            this.pnlInventList.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInventList.Location = new System.Drawing.Point(0, 0);
            this.pnlInventList.Name = "pnlInventList";
            this.pnlInventList.Size = new System.Drawing.Size(1131, 36);
            this.pnlInventList.TabIndex = 2;
            this.pnlInventList.SizeChanged += new System.EventHandler(this.pnlInventList_SizeChanged);
            // 
            // flpInventList
            // 
            this.flpInventList.AutoScroll = true;
            this.flpInventList.BorderRenderStyle = tBorderRenderStyle19;
            this.flpInventList.Cursor = System.Windows.Forms.Cursors.Default;
            this.flpInventList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpInventList.Location = new System.Drawing.Point(0, 0);
            this.flpInventList.Name = "flpInventList";
            this.flpInventList.Size = new System.Drawing.Size(739, 36);
            this.flpInventList.TabIndex = 3;
            this.flpInventList.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.flpInventList_ControlAdded);
            // 
            // pnlInventListMore
            // 
            tBorderRenderStyle20.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle20.LineWidth = 1F;
            tBorderRenderStyle20.ShowBottomLine = false;
            tBorderRenderStyle20.ShowRightLine = false;
            tBorderRenderStyle20.ShowTopLine = false;
            this.pnlInventListMore.BorderRenderStyle = tBorderRenderStyle20;
            this.pnlInventListMore.Controls.Add(this.lblInventListMore);
            this.pnlInventListMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlInventListMore.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlInventListMore.Location = new System.Drawing.Point(739, 0);
            this.pnlInventListMore.Name = "pnlInventListMore";
            this.pnlInventListMore.Size = new System.Drawing.Size(54, 36);
            this.pnlInventListMore.TabIndex = 0;
            this.pnlInventListMore.Click += new System.EventHandler(this.lblInventListMore_Click);
            // 
            // lblInventListMore
            // 
            this.lblInventListMore.AutoSize = true;
            this.lblInventListMore.Location = new System.Drawing.Point(19, 10);
            this.lblInventListMore.Name = "lblInventListMore";
            this.lblInventListMore.Size = new System.Drawing.Size(17, 17);
            this.lblInventListMore.TabIndex = 0;
            this.lblInventListMore.Text = "...";
            this.ttMore.SetToolTip(this.lblInventListMore, "更多");
            this.lblInventListMore.Click += new System.EventHandler(this.lblInventListMore_Click);
            // 
            // panelSubmitQuestion
            // 
            this.panelSubmitQuestion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.panelSubmitQuestion.BorderRenderStyle = tBorderRenderStyle20;
            this.panelSubmitQuestion.Controls.Add(this.labelRound1);
            this.panelSubmitQuestion.Controls.Add(this.lblBack);
            this.panelSubmitQuestion.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelSubmitQuestion.Location = new System.Drawing.Point(793, 0);
            this.panelSubmitQuestion.Name = "panelSubmitQuestion";
            this.panelSubmitQuestion.Size = new System.Drawing.Size(338, 36);
            this.panelSubmitQuestion.TabIndex = 9;
            this.panelSubmitQuestion.Visible = false;
            // 
            // labelRound1
            // 
            this.labelRound1.AutoSize = true;
            this.labelRound1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(242)))), ((int)(((byte)(250)))));
            this.labelRound1.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelRound1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labelRound1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labelRound1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelRound1.Location = new System.Drawing.Point(126, 9);
            this.labelRound1.Name = "labelRound1";
            this.labelRound1.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labelRound1.Size = new System.Drawing.Size(65, 19);
            this.labelRound1.TabIndex = 23;
            this.labelRound1.Text = "提出问题";
            this.labelRound1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBack
            // 
            this.lblBack.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(242)))), ((int)(((byte)(250)))));
            this.lblBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBack.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblBack.Image = global::WELRITEC.InventInfo.Properties.Resources.backsecond;
            this.lblBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBack.Location = new System.Drawing.Point(3, 6);
            this.lblBack.Name = "lblBack";
            this.lblBack.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblBack.Size = new System.Drawing.Size(62, 25);
            this.lblBack.TabIndex = 22;
            this.lblBack.Text = "返回";
            this.lblBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBack.Click += new System.EventHandler(this.lblBack_Click);
            // 
            // cmsInventListMore
            // 
            this.cmsInventListMore.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsInventListMore.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmsInventListMore.Name = "cmsInventListMore";
            this.cmsInventListMore.Size = new System.Drawing.Size(61, 4);
            this.cmsInventListMore.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsInventListMore_ItemClicked);
            // 
            // cmsAttachmentList
            // 
            this.cmsAttachmentList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsAttachmentList.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmsAttachmentList.Name = "cmsInventListMore";
            this.cmsAttachmentList.Size = new System.Drawing.Size(61, 4);
            this.cmsAttachmentList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsAttachmentList_ItemClicked);
            // 
            // pnlFormLoading
            // 
            this.pnlFormLoading.BackColor = System.Drawing.Color.White;
            this.pnlFormLoading.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(129)))));
            this.pnlFormLoading.BorderLineWidth = 1;
            this.pnlFormLoading.Controls.Add(this.lblRetry);
            this.pnlFormLoading.Controls.Add(this.pbLoadingData);
            this.pnlFormLoading.Controls.Add(this.lblLoadingText);
            this.pnlFormLoading.Location = new System.Drawing.Point(463, 306);
            this.pnlFormLoading.Name = "pnlFormLoading";
            this.pnlFormLoading.Radius = 8;
            this.pnlFormLoading.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(129)))));
            this.pnlFormLoading.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.pnlFormLoading.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlFormLoading.Size = new System.Drawing.Size(205, 48);
            this.pnlFormLoading.TabIndex = 102;
            this.pnlFormLoading.Visible = false;
            // 
            // lblRetry
            // 
            this.lblRetry.AutoSize = true;
            this.lblRetry.BackColor = System.Drawing.Color.Transparent;
            this.lblRetry.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRetry.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRetry.ForeColor = System.Drawing.Color.White;
            this.lblRetry.Location = new System.Drawing.Point(105, 63);
            this.lblRetry.Name = "lblRetry";
            this.lblRetry.Size = new System.Drawing.Size(65, 20);
            this.lblRetry.TabIndex = 25;
            this.lblRetry.Text = "重新加载";
            this.lblRetry.Visible = false;
            // 
            // pbLoadingData
            // 
            this.pbLoadingData.BackColor = System.Drawing.Color.Transparent;
            this.pbLoadingData.Image = global::WELRITEC.InventInfo.Properties.Resources.loading;
            this.pbLoadingData.Location = new System.Drawing.Point(11, 9);
            this.pbLoadingData.Name = "pbLoadingData";
            this.pbLoadingData.Size = new System.Drawing.Size(32, 32);
            this.pbLoadingData.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLoadingData.TabIndex = 24;
            this.pbLoadingData.TabStop = false;
            // 
            // lblLoadingText
            // 
            this.lblLoadingText.AutoEllipsis = true;
            this.lblLoadingText.BackColor = System.Drawing.Color.Transparent;
            this.lblLoadingText.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoadingText.ForeColor = System.Drawing.Color.White;
            this.lblLoadingText.Location = new System.Drawing.Point(49, 15);
            this.lblLoadingText.Name = "lblLoadingText";
            this.lblLoadingText.Size = new System.Drawing.Size(153, 20);
            this.lblLoadingText.TabIndex = 23;
            this.lblLoadingText.Text = "加载数据中...";
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            tBorderRenderStyle21.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(220)))), ((int)(((byte)(226)))));
            tBorderRenderStyle21.LineWidth = 1F;
            tBorderRenderStyle21.ShowLeftLine = false;
            tBorderRenderStyle21.ShowRightLine = false;
            tBorderRenderStyle21.ShowTopLine = false;
            this.pnlTitle.BorderRenderStyle = tBorderRenderStyle21;
            this.pnlTitle.Controls.Add(this.lblRefresh);
            this.pnlTitle.Controls.Add(this.lblName);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(1131, 40);
            this.pnlTitle.TabIndex = 15;
            this.pnlTitle.Visible = false;
            // 
            // lblRefresh
            // 
            this.lblRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRefresh.AutoSize = true;
            this.lblRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefresh.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRefresh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRefresh.Location = new System.Drawing.Point(1087, 13);
            this.lblRefresh.Name = "lblRefresh";
            this.lblRefresh.Size = new System.Drawing.Size(32, 17);
            this.lblRefresh.TabIndex = 14;
            this.lblRefresh.Text = "刷新";
            this.lblRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRefresh.Click += new System.EventHandler(this.lblRefresh_Click);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblName.Location = new System.Drawing.Point(12, 11);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(37, 19);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "邀请";
            // 
            // pnlFormNoData
            // 
            tBorderRenderStyle22.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            tBorderRenderStyle22.LineWidth = 1F;
            tBorderRenderStyle22.ShowBottomLine = false;
            tBorderRenderStyle22.ShowLeftLine = false;
            tBorderRenderStyle22.ShowRightLine = false;
            tBorderRenderStyle22.ShowTopLine = false;
            this.pnlFormNoData.BorderRenderStyle = tBorderRenderStyle22;
            this.pnlFormNoData.Controls.Add(this.pictureBox1);
            this.pnlFormNoData.Controls.Add(this.label1);
            this.pnlFormNoData.Location = new System.Drawing.Point(465, 272);
            this.pnlFormNoData.Name = "pnlFormNoData";
            this.pnlFormNoData.Size = new System.Drawing.Size(200, 117);
            this.pnlFormNoData.TabIndex = 103;
            this.pnlFormNoData.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WELRITEC.InventInfo.Properties.Resources.nodata;
            this.pictureBox1.Location = new System.Drawing.Point(66, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(68, 68);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(72, 81);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "没有数据!";
            // 
            // cmsInvent
            // 
            this.cmsInvent.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsInvent.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmsInvent.Name = "cmsInvent";
            this.cmsInvent.Size = new System.Drawing.Size(61, 4);
            // 
            // pnlHasChange
            // 
            this.pnlHasChange.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(204)))));
            tBorderRenderStyle23.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle23.LineWidth = 1F;
            tBorderRenderStyle23.ShowLeftLine = false;
            tBorderRenderStyle23.ShowRightLine = false;
            tBorderRenderStyle23.ShowTopLine = false;
            this.pnlHasChange.BorderRenderStyle = tBorderRenderStyle23;
            this.pnlHasChange.Controls.Add(this.picToggle);
            this.pnlHasChange.Controls.Add(this.lblGotoChangeBidding);
            this.pnlHasChange.Controls.Add(this.lblChangeTitle);
            this.pnlHasChange.Controls.Add(this.lblChangeType);
            this.pnlHasChange.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHasChange.Location = new System.Drawing.Point(1, 1);
            this.pnlHasChange.Name = "pnlHasChange";
            this.pnlHasChange.Size = new System.Drawing.Size(336, 33);
            this.pnlHasChange.TabIndex = 3;
            this.pnlHasChange.Visible = false;
            // 
            // picToggle
            // 
            this.picToggle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picToggle.BackColor = System.Drawing.Color.Transparent;
            this.picToggle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picToggle.Location = new System.Drawing.Point(317, 10);
            this.picToggle.Name = "picToggle";
            this.picToggle.Size = new System.Drawing.Size(16, 16);
            this.picToggle.TabIndex = 4;
            this.picToggle.TabStop = false;
            // 
            // lblGotoChangeBidding
            // 
            this.lblGotoChangeBidding.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGotoChangeBidding.AutoSize = true;
            this.lblGotoChangeBidding.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblGotoChangeBidding.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(255)))));
            this.lblGotoChangeBidding.Location = new System.Drawing.Point(270, 9);
            this.lblGotoChangeBidding.Name = "lblGotoChangeBidding";
            this.lblGotoChangeBidding.Size = new System.Drawing.Size(56, 17);
            this.lblGotoChangeBidding.TabIndex = 2;
            this.lblGotoChangeBidding.Text = "立即查看";
            this.lblGotoChangeBidding.Visible = false;
            // 
            // lblChangeTitle
            // 
            this.lblChangeTitle.AutoEllipsis = true;
            this.lblChangeTitle.Location = new System.Drawing.Point(74, 8);
            this.lblChangeTitle.Name = "lblChangeTitle";
            this.lblChangeTitle.Size = new System.Drawing.Size(237, 17);
            this.lblChangeTitle.TabIndex = 1;
            // 
            // lblChangeType
            // 
            this.lblChangeType.AutoSize = true;
            this.lblChangeType.Location = new System.Drawing.Point(2, 8);
            this.lblChangeType.Name = "lblChangeType";
            this.lblChangeType.Size = new System.Drawing.Size(80, 17);
            this.lblChangeType.TabIndex = 0;
            this.lblChangeType.Text = "【内容变更】";
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1131, 660);
            this.Controls.Add(this.pnlFormNoData);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.pnlFormLoading);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMain";
            this.Text = "Form1";
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.SizeChanged += new System.EventHandler(this.FrmMain_SizeChanged);
            this.pnlMain.ResumeLayout(false);
            this.pnlInventDetailMain.ResumeLayout(false);
            this.pnlInventInfoRight.ResumeLayout(false);
            this.pnlShow.ResumeLayout(false);
            this.pnlNoData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picNoData)).EndInit();
            this.pnlLoading.ResumeLayout(false);
            this.pnlLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.pnlAttachments.ResumeLayout(false);
            this.pnlAttachmentTitle.ResumeLayout(false);
            this.pnlAttachmentsMore.ResumeLayout(false);
            this.pnlAttachmentsMore.PerformLayout();
            this.pnlInventDetailLeft.ResumeLayout(false);
            this.pnlInventDetailLeft.PerformLayout();
            this.pnlInventDocument.ResumeLayout(false);
            this.pnlInventNoData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.pnlBD.ResumeLayout(false);
            this.pnlBD.PerformLayout();
            this.pnlTime.ResumeLayout(false);
            this.pnlTime.PerformLayout();
            this.pnlInvent.ResumeLayout(false);
            this.pnlInventList.ResumeLayout(false);
            this.pnlInventListMore.ResumeLayout(false);
            this.pnlInventListMore.PerformLayout();
            this.panelSubmitQuestion.ResumeLayout(false);
            this.panelSubmitQuestion.PerformLayout();
            this.pnlFormLoading.ResumeLayout(false);
            this.pnlFormLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoadingData)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.pnlFormNoData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlHasChange.ResumeLayout(false);
            this.pnlHasChange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picToggle)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.VCL.PanelEx pnlInventDetailMain;
        private Comm.Controls.VCL.PanelEx pnlInventDetailLeft;
        private Comm.Controls.VCL.PanelEx pnlInventDocument;
        private Comm.Controls.VCL.PanelEx pnlTime;
        private Comm.Controls.VCL.PanelEx pnlInventMain;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx pnlInventInfoRight;
        private Comm.Controls.VCL.PanelEx pnlInventList;
        private WELRITEC.InventInfo.View.Controls.PanelScroll flpInventList;
        private Comm.Controls.VCL.PanelEx pnlInventListMore;
        private System.Windows.Forms.Label lblInventListMore;
        private Comm.Controls.VCL.PanelEx pnlAttachments;
        private Comm.Controls.VCL.PanelEx pnlAttachmentsMore;
        private System.Windows.Forms.Label lblAttachmentMore;
        private System.Windows.Forms.ContextMenuStrip cmsInventListMore;
        private System.Windows.Forms.ContextMenuStrip cmsAttachmentList;
        private Comm.Controls.VCL.PanelEx pnlShow;
        private Comm.Controls.VCL.PanelEx pnlLoading;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.ToolTip ttBidInfoName;
        private Comm.Controls.VCL.PanelEx pnlBD;
        private Comm.Controls.VCL.PanelEx pnlBDLine;
        private System.Windows.Forms.ToolTip ttMore;
        private Comm.Controls.VCL.PanelEx pnlTitle;
        private System.Windows.Forms.Label lblRefresh;
        private System.Windows.Forms.Label lblName;
        private Comm.Controls.VCL.PanelEx pnlNoData;
        private System.Windows.Forms.PictureBox picNoData;
        private System.Windows.Forms.Label lblNoData;
        private Comm.Controls.VCL.PanelRound pnlFormLoading;
        private System.Windows.Forms.Label lblRetry;
        private System.Windows.Forms.PictureBox pbLoadingData;
        private System.Windows.Forms.Label lblLoadingText;
        private Comm.Controls.VCL.PanelEx pnlTimeItem;
        private Comm.Controls.VCL.PanelEx pnlFormNoData;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private Comm.Controls.VCL.PanelEx pnlInvent;
        private System.Windows.Forms.Button btnWatchInventInfo;
        private System.Windows.Forms.Button btnOperate;
        private System.Windows.Forms.ContextMenuStrip cmsInvent;
        private System.Windows.Forms.Label lblIsOverConfirmTime;
        private Comm.Controls.VCL.PanelEx panelSubmitQuestion;
        private Comm.Controls.VCL.LabelRound labelRound1;
        private Comm.Controls.VCL.LabelRound lblBack;
        private Comm.Controls.VCL.PanelEx pnlInventNoData;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.FlowLayoutPanel flpAttachments;
        private Comm.Controls.VCL.PanelEx pnlAttachmentTitle;
        private System.Windows.Forms.Label lblAttachmentTitle;
        private System.Windows.Forms.Label lblInventDocuments;
        private Comm.Controls.VCL.PanelEx pnlHasChange;
        private System.Windows.Forms.PictureBox picToggle;
        private System.Windows.Forms.Label lblGotoChangeBidding;
        private System.Windows.Forms.Label lblChangeTitle;
        private System.Windows.Forms.Label lblChangeType;
    }
}
