namespace WELRITEC.HomePage.View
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle16 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle17 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle18 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle19 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle20 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle21 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle22 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle23 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle24 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle25 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle26 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle27 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle28 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle29 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle30 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle31 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle32 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle33 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlContent = new Comm.Controls.VCL.PanelEx();
            this.pnlTender = new Comm.Controls.VCL.PanelEx();
            this.pnlNotice = new Comm.Controls.VCL.PanelEx();
            this.pnlNoticeList = new Comm.Controls.VCL.PanelEx();
            this.pnlNoticeTop = new Comm.Controls.VCL.PanelEx();
            this.lblMoreTPList = new System.Windows.Forms.Label();
            this.pnlBiddingDocument = new Comm.Controls.VCL.PanelEx();
            this.pnlBiddingDocuments = new Comm.Controls.VCL.PanelEx();
            this.pnlBiddingDocumentTitle = new Comm.Controls.VCL.PanelEx();
            this.lblMoreBiddingDocuments = new System.Windows.Forms.Label();
            this.pnlTip = new Comm.Controls.VCL.PanelEx();
            this.pnlSoftwareTip = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.panelEx7 = new Comm.Controls.VCL.PanelEx();
            this.pnlMyProject = new Comm.Controls.VCL.PanelEx();
            this.pnlNoData = new Comm.Controls.VCL.PanelEx();
            this.picNoData = new System.Windows.Forms.PictureBox();
            this.lblNoData = new System.Windows.Forms.Label();
            this.panelEx12 = new Comm.Controls.VCL.PanelEx();
            this.panelEx13 = new Comm.Controls.VCL.PanelEx();
            this.lblProjectCount = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panelEx14 = new Comm.Controls.VCL.PanelEx();
            this.label12 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.panelEx9 = new Comm.Controls.VCL.PanelEx();
            this.PnlOnlyOnlineSerivce = new Comm.Controls.VCL.PanelEx();
            this.panelEx8 = new Comm.Controls.VCL.PanelEx();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.lblAppDownload = new Comm.Controls.VCL.LabelRound();
            this.lblSMSTest = new Comm.Controls.VCL.LabelRound();
            this.lblOnlineService = new Comm.Controls.VCL.LabelRound();
            this.pnlTopHelp = new Comm.Controls.VCL.PanelEx();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panelEx16 = new Comm.Controls.VCL.PanelEx();
            this.lblMakeBidDocuments = new Comm.Controls.VCL.LabelRound();
            this.panelEx15 = new Comm.Controls.VCL.PanelEx();
            this.lblHowParticipate = new Comm.Controls.VCL.LabelRound();
            this.panelEx11 = new Comm.Controls.VCL.PanelEx();
            this.lblQuickStart = new Comm.Controls.VCL.LabelRound();
            this.pnlBottomHelp = new Comm.Controls.VCL.PanelEx();
            this.tbpnlBottom = new System.Windows.Forms.TableLayoutPanel();
            this.panelEx20 = new Comm.Controls.VCL.PanelEx();
            this.lblProblems = new Comm.Controls.VCL.LabelRound();
            this.lblWeiXin = new Comm.Controls.VCL.LabelRound();
            this.panelEx17 = new Comm.Controls.VCL.PanelEx();
            this.lblRemoteBidOpening = new Comm.Controls.VCL.LabelRound();
            this.labelRound5 = new Comm.Controls.VCL.LabelRound();
            this.panelEx18 = new Comm.Controls.VCL.PanelEx();
            this.lblOnlineBidding = new Comm.Controls.VCL.LabelRound();
            this.lblCallCustomerService = new Comm.Controls.VCL.LabelRound();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.lblHelpMore = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelEx6 = new Comm.Controls.VCL.PanelEx();
            this.label10 = new System.Windows.Forms.Label();
            this.pnlTop = new Comm.Controls.VCL.PanelEx();
            this.pnlMessages = new Comm.Controls.VCL.PanelEx();
            this.lblMessagesMore = new System.Windows.Forms.Label();
            this.lblMessages = new System.Windows.Forms.Label();
            this.tlpProjectCount = new System.Windows.Forms.TableLayoutPanel();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.pnlMessage = new Comm.Controls.VCL.PanelEx();
            this.picCloseTip = new System.Windows.Forms.PictureBox();
            this.lblTip = new System.Windows.Forms.Label();
            this.pnlNoLogin = new System.Windows.Forms.Panel();
            this.pnlGoLogin = new System.Windows.Forms.Panel();
            this.picGoLogin = new System.Windows.Forms.PictureBox();
            this.labGoLogin = new System.Windows.Forms.Label();
            this.picNoLogin = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.fileWatcherRecent = new System.IO.FileSystemWatcher();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ctrlTabTitleContainerNotice = new WELRITEC.FormBase.Controls.TabEx.CtrlTabTitleContainer();
            this.ctrlTabTitleContainerBottom = new WELRITEC.FormBase.Controls.TabEx.CtrlTabTitleContainer();
            this.ctrlTabTitleContainerProjectInformationOutLine = new WELRITEC.FormBase.Controls.TabEx.CtrlTabTitleContainer();
            this.ctrlTabTitleContainerRecentMessage = new WELRITEC.FormBase.Controls.TabEx.CtrlTabTitleContainer();
            this.cpciMyInvite = new WELRITEC.HomePage.View.Controls.ProjectCountInfo.CtrlProjectCountItem();
            this.cpciTodayOpening = new WELRITEC.HomePage.View.Controls.ProjectCountInfo.CtrlProjectCountItem();
            this.ctrlProjectList = new WELRITEC.HomePage.View.Controls.CtrlProjectList();
            this.pnlMain.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.pnlTender.SuspendLayout();
            this.pnlNotice.SuspendLayout();
            this.pnlNoticeTop.SuspendLayout();
            this.pnlBiddingDocument.SuspendLayout();
            this.pnlBiddingDocumentTitle.SuspendLayout();
            this.pnlTip.SuspendLayout();
            this.pnlSoftwareTip.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx7.SuspendLayout();
            this.pnlMyProject.SuspendLayout();
            this.pnlNoData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNoData)).BeginInit();
            this.panelEx12.SuspendLayout();
            this.panelEx13.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx9.SuspendLayout();
            this.PnlOnlyOnlineSerivce.SuspendLayout();
            this.panelEx8.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.pnlTopHelp.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panelEx16.SuspendLayout();
            this.panelEx15.SuspendLayout();
            this.panelEx11.SuspendLayout();
            this.pnlBottomHelp.SuspendLayout();
            this.tbpnlBottom.SuspendLayout();
            this.panelEx20.SuspendLayout();
            this.panelEx17.SuspendLayout();
            this.panelEx18.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlMessages.SuspendLayout();
            this.tlpProjectCount.SuspendLayout();
            this.pnlMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCloseTip)).BeginInit();
            this.pnlNoLogin.SuspendLayout();
            this.pnlGoLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGoLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNoLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileWatcherRecent)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineWidth = 1F;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMain.Controls.Add(this.pnlContent);
            this.pnlMain.Controls.Add(this.pnlTop);
            this.pnlMain.Controls.Add(this.pnlMessage);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1283, 652);
            this.pnlMain.TabIndex = 1;
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(215, 220, 226);
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlContent.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlContent.Controls.Add(this.pnlTender);
            this.pnlContent.Controls.Add(this.pnlBiddingDocument);
            this.pnlContent.Controls.Add(this.pnlTip);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 90);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new System.Windows.Forms.Padding(1);
            this.pnlContent.Size = new System.Drawing.Size(1283, 562);
            this.pnlContent.TabIndex = 0;
            // 
            // pnlTender
            // 
            this.pnlTender.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlTender.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlTender.Controls.Add(this.pnlNotice);
            this.pnlTender.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTender.Location = new System.Drawing.Point(1, 1);
            this.pnlTender.Name = "pnlTender";
            this.pnlTender.Size = new System.Drawing.Size(847, 244);
            this.pnlTender.TabIndex = 7;
            // 
            // pnlNotice
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(215, 220, 226);
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            this.pnlNotice.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlNotice.Controls.Add(this.pnlNoticeList);
            this.pnlNotice.Controls.Add(this.pnlNoticeTop);
            this.pnlNotice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNotice.Location = new System.Drawing.Point(0, 0);
            this.pnlNotice.Name = "pnlNotice";
            this.pnlNotice.Padding = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.pnlNotice.Size = new System.Drawing.Size(847, 244);
            this.pnlNotice.TabIndex = 1;
            // 
            // pnlNoticeList
            // 
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(215, 220, 226);
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlNoticeList.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlNoticeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNoticeList.Location = new System.Drawing.Point(1, 46);
            this.pnlNoticeList.Name = "pnlNoticeList";
            this.pnlNoticeList.Padding = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.pnlNoticeList.Size = new System.Drawing.Size(846, 197);
            this.pnlNoticeList.TabIndex = 0;
            // 
            // pnlNoticeTop
            // 
            this.pnlNoticeTop.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(215, 220, 226);
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlNoticeTop.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlNoticeTop.Controls.Add(this.lblMoreTPList);
            this.pnlNoticeTop.Controls.Add(this.ctrlTabTitleContainerNotice);
            this.pnlNoticeTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNoticeTop.Location = new System.Drawing.Point(1, 1);
            this.pnlNoticeTop.Name = "pnlNoticeTop";
            this.pnlNoticeTop.Padding = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.pnlNoticeTop.Size = new System.Drawing.Size(846, 45);
            this.pnlNoticeTop.TabIndex = 0;
            // 
            // lblMoreTPList
            // 
            this.lblMoreTPList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblMoreTPList.AutoSize = true;
            this.lblMoreTPList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMoreTPList.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMoreTPList.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblMoreTPList.Location = new System.Drawing.Point(776, 13);
            this.lblMoreTPList.Name = "lblMoreTPList";
            this.lblMoreTPList.Size = new System.Drawing.Size(51, 20);
            this.lblMoreTPList.TabIndex = 5;
            this.lblMoreTPList.Text = "更多 >";
            this.lblMoreTPList.Click += new System.EventHandler(this.lblMoreTPList_Click);
            // 
            // pnlBiddingDocument
            // 
            this.pnlBiddingDocument.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(215, 220, 226);
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlBiddingDocument.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlBiddingDocument.Controls.Add(this.pnlBiddingDocuments);
            this.pnlBiddingDocument.Controls.Add(this.pnlBiddingDocumentTitle);
            this.pnlBiddingDocument.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBiddingDocument.Location = new System.Drawing.Point(1, 245);
            this.pnlBiddingDocument.Name = "pnlBiddingDocument";
            this.pnlBiddingDocument.Padding = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.pnlBiddingDocument.Size = new System.Drawing.Size(847, 316);
            this.pnlBiddingDocument.TabIndex = 5;
            // 
            // pnlBiddingDocuments
            // 
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(215, 220, 226);
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlBiddingDocuments.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlBiddingDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBiddingDocuments.Location = new System.Drawing.Point(1, 46);
            this.pnlBiddingDocuments.Name = "pnlBiddingDocuments";
            this.pnlBiddingDocuments.Padding = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.pnlBiddingDocuments.Size = new System.Drawing.Size(846, 269);
            this.pnlBiddingDocuments.TabIndex = 7;
            // 
            // pnlBiddingDocumentTitle
            // 
            this.pnlBiddingDocumentTitle.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle9.LineColor = System.Drawing.Color.FromArgb(215, 220, 226);
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowRightLine = false;
            this.pnlBiddingDocumentTitle.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlBiddingDocumentTitle.Controls.Add(this.ctrlTabTitleContainerBottom);
            this.pnlBiddingDocumentTitle.Controls.Add(this.lblMoreBiddingDocuments);
            this.pnlBiddingDocumentTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBiddingDocumentTitle.Location = new System.Drawing.Point(1, 1);
            this.pnlBiddingDocumentTitle.Name = "pnlBiddingDocumentTitle";
            this.pnlBiddingDocumentTitle.Size = new System.Drawing.Size(846, 45);
            this.pnlBiddingDocumentTitle.TabIndex = 6;
            // 
            // lblMoreBiddingDocuments
            // 
            this.lblMoreBiddingDocuments.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblMoreBiddingDocuments.AutoSize = true;
            this.lblMoreBiddingDocuments.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMoreBiddingDocuments.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMoreBiddingDocuments.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblMoreBiddingDocuments.Location = new System.Drawing.Point(776, 13);
            this.lblMoreBiddingDocuments.Name = "lblMoreBiddingDocuments";
            this.lblMoreBiddingDocuments.Size = new System.Drawing.Size(51, 20);
            this.lblMoreBiddingDocuments.TabIndex = 6;
            this.lblMoreBiddingDocuments.Text = "更多 >";
            this.lblMoreBiddingDocuments.Click += new System.EventHandler(this.lblMoreBiddingDocuments_Click);
            // 
            // pnlTip
            // 
            this.pnlTip.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle10.LineColor = System.Drawing.Color.FromArgb(215, 220, 226);
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.pnlTip.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlTip.Controls.Add(this.pnlSoftwareTip);
            this.pnlTip.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlTip.Location = new System.Drawing.Point(848, 1);
            this.pnlTip.Name = "pnlTip";
            this.pnlTip.Size = new System.Drawing.Size(434, 560);
            this.pnlTip.TabIndex = 3;
            // 
            // pnlSoftwareTip
            // 
            this.pnlSoftwareTip.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle11.LineColor = System.Drawing.Color.FromArgb(215, 220, 226);
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowLeftLine = false;
            this.pnlSoftwareTip.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlSoftwareTip.Controls.Add(this.panelEx2);
            this.pnlSoftwareTip.Controls.Add(this.panelEx3);
            this.pnlSoftwareTip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSoftwareTip.Location = new System.Drawing.Point(0, 0);
            this.pnlSoftwareTip.Name = "pnlSoftwareTip";
            this.pnlSoftwareTip.Size = new System.Drawing.Size(434, 560);
            this.pnlSoftwareTip.TabIndex = 4;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowBottomLine = false;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            tBorderRenderStyle12.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle12;
            this.panelEx2.Controls.Add(this.panelEx7);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(434, 244);
            this.panelEx2.TabIndex = 8;
            // 
            // panelEx7
            // 
            tBorderRenderStyle13.LineColor = System.Drawing.Color.FromArgb(215, 220, 226);
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowBottomLine = false;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            this.panelEx7.BorderRenderStyle = tBorderRenderStyle13;
            this.panelEx7.Controls.Add(this.pnlMyProject);
            this.panelEx7.Controls.Add(this.panelEx12);
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx7.Location = new System.Drawing.Point(0, 0);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx7.Size = new System.Drawing.Size(434, 244);
            this.panelEx7.TabIndex = 1;
            // 
            // pnlMyProject
            // 
            tBorderRenderStyle14.LineColor = System.Drawing.Color.FromArgb(215, 220, 226);
            tBorderRenderStyle14.LineWidth = 1F;
            tBorderRenderStyle14.ShowBottomLine = false;
            tBorderRenderStyle14.ShowTopLine = false;
            this.pnlMyProject.BorderRenderStyle = tBorderRenderStyle14;
            this.pnlMyProject.Controls.Add(this.pnlNoData);
            this.pnlMyProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMyProject.Location = new System.Drawing.Point(1, 46);
            this.pnlMyProject.Name = "pnlMyProject";
            this.pnlMyProject.Padding = new System.Windows.Forms.Padding(1);
            this.pnlMyProject.Size = new System.Drawing.Size(432, 197);
            this.pnlMyProject.TabIndex = 0;
            this.pnlMyProject.SizeChanged += new System.EventHandler(this.panelEx8_SizeChanged);
            // 
            // pnlNoData
            // 
            tBorderRenderStyle15.LineWidth = 1F;
            tBorderRenderStyle15.ShowBottomLine = false;
            tBorderRenderStyle15.ShowLeftLine = false;
            tBorderRenderStyle15.ShowRightLine = false;
            tBorderRenderStyle15.ShowTopLine = false;
            this.pnlNoData.BorderRenderStyle = tBorderRenderStyle15;
            this.pnlNoData.Controls.Add(this.picNoData);
            this.pnlNoData.Controls.Add(this.lblNoData);
            this.pnlNoData.Location = new System.Drawing.Point(116, 78);
            this.pnlNoData.Name = "pnlNoData";
            this.pnlNoData.Size = new System.Drawing.Size(200, 117);
            this.pnlNoData.TabIndex = 99;
            // 
            // picNoData
            // 
            this.picNoData.Image = global::WELRITEC.HomePage.Properties.Resources.NoData;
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
            // panelEx12
            // 
            this.panelEx12.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle16.LineColor = System.Drawing.Color.FromArgb(215, 220, 226);
            tBorderRenderStyle16.LineWidth = 1F;
            tBorderRenderStyle16.ShowTopLine = false;
            this.panelEx12.BorderRenderStyle = tBorderRenderStyle16;
            this.panelEx12.Controls.Add(this.ctrlTabTitleContainerProjectInformationOutLine);
            this.panelEx12.Controls.Add(this.panelEx13);
            this.panelEx12.Controls.Add(this.label8);
            this.panelEx12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx12.Location = new System.Drawing.Point(1, 1);
            this.panelEx12.Name = "panelEx12";
            this.panelEx12.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx12.Size = new System.Drawing.Size(432, 45);
            this.panelEx12.TabIndex = 0;
            // 
            // panelEx13
            // 
            tBorderRenderStyle17.LineColor = System.Drawing.Color.FromArgb(215, 220, 226);
            tBorderRenderStyle17.LineWidth = 1F;
            tBorderRenderStyle17.ShowLeftLine = false;
            tBorderRenderStyle17.ShowRightLine = false;
            tBorderRenderStyle17.ShowTopLine = false;
            this.panelEx13.BorderRenderStyle = tBorderRenderStyle17;
            this.panelEx13.Controls.Add(this.lblProjectCount);
            this.panelEx13.Controls.Add(this.label1);
            this.panelEx13.Controls.Add(this.label7);
            this.panelEx13.Controls.Add(this.panelEx14);
            this.panelEx13.Controls.Add(this.label12);
            this.panelEx13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelEx13.ForeColor = System.Drawing.Color.FromArgb(6, 152, 246);
            this.panelEx13.Location = new System.Drawing.Point(13, 9);
            this.panelEx13.Name = "panelEx13";
            this.panelEx13.Size = new System.Drawing.Size(114, 36);
            this.panelEx13.TabIndex = 6;
            // 
            // lblProjectCount
            // 
            this.lblProjectCount.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblProjectCount.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.lblProjectCount.Location = new System.Drawing.Point(85, 7);
            this.lblProjectCount.Name = "lblProjectCount";
            this.lblProjectCount.Size = new System.Drawing.Size(17, 20);
            this.lblProjectCount.TabIndex = 1;
            this.lblProjectCount.Text = "0";
            this.lblProjectCount.Visible = false;
            // 
            // label1
            // 
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.label1.Location = new System.Drawing.Point(98, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(12, 22);
            this.label1.TabIndex = 3;
            this.label1.Text = ")";
            this.label1.Visible = false;
            // 
            // label7
            // 
            this.label7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.label7.Location = new System.Drawing.Point(73, 5);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(12, 22);
            this.label7.TabIndex = 0;
            this.label7.Text = "(";
            this.label7.Visible = false;
            // 
            // panelEx14
            // 
            this.panelEx14.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            tBorderRenderStyle18.LineColor = System.Drawing.Color.FromArgb(215, 220, 226);
            tBorderRenderStyle18.LineWidth = 1F;
            tBorderRenderStyle18.ShowBottomLine = false;
            tBorderRenderStyle18.ShowLeftLine = false;
            tBorderRenderStyle18.ShowRightLine = false;
            tBorderRenderStyle18.ShowTopLine = false;
            this.panelEx14.BorderRenderStyle = tBorderRenderStyle18;
            this.panelEx14.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx14.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.panelEx14.Location = new System.Drawing.Point(0, 34);
            this.panelEx14.Name = "panelEx14";
            this.panelEx14.Size = new System.Drawing.Size(114, 2);
            this.panelEx14.TabIndex = 2;
            this.panelEx14.Visible = false;
            // 
            // label12
            // 
            this.label12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label12.Location = new System.Drawing.Point(9, 7);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 22);
            this.label12.TabIndex = 0;
            this.label12.Click += new System.EventHandler(this.label12_Click);
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label8.AutoSize = true;
            this.label8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.label8.Location = new System.Drawing.Point(361, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(51, 20);
            this.label8.TabIndex = 5;
            this.label8.Text = "更多 >";
            this.label8.Click += new System.EventHandler(this.label8_Click);
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle19.LineColor = System.Drawing.Color.FromArgb(215, 220, 226);
            tBorderRenderStyle19.LineWidth = 1F;
            tBorderRenderStyle19.ShowBottomLine = false;
            tBorderRenderStyle19.ShowLeftLine = false;
            tBorderRenderStyle19.ShowRightLine = false;
            tBorderRenderStyle19.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle19;
            this.panelEx3.Controls.Add(this.panelEx4);
            this.panelEx3.Controls.Add(this.panelEx5);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx3.Location = new System.Drawing.Point(0, 244);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx3.Size = new System.Drawing.Size(434, 316);
            this.panelEx3.TabIndex = 6;
            // 
            // panelEx4
            // 
            this.panelEx4.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle20.LineColor = System.Drawing.Color.FromArgb(215, 220, 226);
            tBorderRenderStyle20.LineWidth = 1F;
            tBorderRenderStyle20.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle20;
            this.panelEx4.Controls.Add(this.panelEx9);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx4.Location = new System.Drawing.Point(1, 46);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx4.Size = new System.Drawing.Size(432, 269);
            this.panelEx4.TabIndex = 7;
            // 
            // panelEx9
            // 
            tBorderRenderStyle21.LineWidth = 1F;
            tBorderRenderStyle21.ShowBottomLine = false;
            tBorderRenderStyle21.ShowLeftLine = false;
            tBorderRenderStyle21.ShowRightLine = false;
            tBorderRenderStyle21.ShowTopLine = false;
            this.panelEx9.BorderRenderStyle = tBorderRenderStyle21;
            this.panelEx9.Controls.Add(this.PnlOnlyOnlineSerivce);
            this.panelEx9.Controls.Add(this.pnlTopHelp);
            this.panelEx9.Controls.Add(this.pnlBottomHelp);
            this.panelEx9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx9.Location = new System.Drawing.Point(1, 1);
            this.panelEx9.Name = "panelEx9";
            this.panelEx9.Size = new System.Drawing.Size(430, 267);
            this.panelEx9.TabIndex = 0;
            // 
            // PnlOnlyOnlineSerivce
            // 
            tBorderRenderStyle22.LineWidth = 1F;
            tBorderRenderStyle22.ShowBottomLine = false;
            tBorderRenderStyle22.ShowLeftLine = false;
            tBorderRenderStyle22.ShowRightLine = false;
            tBorderRenderStyle22.ShowTopLine = false;
            this.PnlOnlyOnlineSerivce.BorderRenderStyle = tBorderRenderStyle22;
            this.PnlOnlyOnlineSerivce.Controls.Add(this.panelEx8);
            this.PnlOnlyOnlineSerivce.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PnlOnlyOnlineSerivce.Location = new System.Drawing.Point(0, 0);
            this.PnlOnlyOnlineSerivce.Name = "PnlOnlyOnlineSerivce";
            this.PnlOnlyOnlineSerivce.Size = new System.Drawing.Size(430, 267);
            this.PnlOnlyOnlineSerivce.TabIndex = 3;
            // 
            // panelEx8
            // 
            tBorderRenderStyle23.LineWidth = 1F;
            tBorderRenderStyle23.ShowBottomLine = false;
            tBorderRenderStyle23.ShowLeftLine = false;
            tBorderRenderStyle23.ShowRightLine = false;
            tBorderRenderStyle23.ShowTopLine = false;
            this.panelEx8.BorderRenderStyle = tBorderRenderStyle23;
            this.panelEx8.Controls.Add(this.tableLayoutPanel1);
            this.panelEx8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx8.Location = new System.Drawing.Point(0, 0);
            this.panelEx8.Name = "panelEx8";
            this.panelEx8.Size = new System.Drawing.Size(430, 267);
            this.panelEx8.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.panelEx1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(430, 267);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // panelEx1
            // 
            tBorderRenderStyle24.LineWidth = 1F;
            tBorderRenderStyle24.ShowBottomLine = false;
            tBorderRenderStyle24.ShowLeftLine = false;
            tBorderRenderStyle24.ShowRightLine = false;
            tBorderRenderStyle24.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle24;
            this.panelEx1.Controls.Add(this.lblAppDownload);
            this.panelEx1.Controls.Add(this.lblSMSTest);
            this.panelEx1.Controls.Add(this.lblOnlineService);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(3, 3);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(424, 261);
            this.panelEx1.TabIndex = 1;
            // 
            // lblAppDownload
            // 
            this.lblAppDownload.BorderColor = System.Drawing.Color.White;
            this.lblAppDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAppDownload.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAppDownload.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblAppDownload.Image = global::WELRITEC.HomePage.Properties.Resources.appxz;
            this.lblAppDownload.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblAppDownload.Location = new System.Drawing.Point(278, 87);
            this.lblAppDownload.Name = "lblAppDownload";
            this.lblAppDownload.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblAppDownload.Size = new System.Drawing.Size(126, 81);
            this.lblAppDownload.TabIndex = 2;
            this.lblAppDownload.Text = "示例平台手机APP下载";
            this.lblAppDownload.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblAppDownload.Click += new System.EventHandler(this.lblAppDownload_Click);
            // 
            // lblSMSTest
            // 
            this.lblSMSTest.BorderColor = System.Drawing.Color.White;
            this.lblSMSTest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSMSTest.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSMSTest.ForeColor = System.Drawing.Color.Red;
            this.lblSMSTest.Image = global::WELRITEC.HomePage.Properties.Resources.dxcs;
            this.lblSMSTest.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblSMSTest.Location = new System.Drawing.Point(154, 87);
            this.lblSMSTest.Name = "lblSMSTest";
            this.lblSMSTest.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblSMSTest.Size = new System.Drawing.Size(100, 81);
            this.lblSMSTest.TabIndex = 1;
            this.lblSMSTest.Text = "短信测试";
            this.lblSMSTest.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblSMSTest.Click += new System.EventHandler(this.lblSMSTest_Click);
            // 
            // lblOnlineService
            // 
            this.lblOnlineService.BorderColor = System.Drawing.Color.White;
            this.lblOnlineService.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOnlineService.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblOnlineService.Image = global::WELRITEC.HomePage.Properties.Resources.zxkf;
            this.lblOnlineService.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblOnlineService.Location = new System.Drawing.Point(30, 87);
            this.lblOnlineService.Name = "lblOnlineService";
            this.lblOnlineService.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblOnlineService.Size = new System.Drawing.Size(100, 81);
            this.lblOnlineService.TabIndex = 0;
            this.lblOnlineService.Text = "在线客服";
            this.lblOnlineService.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblOnlineService.Click += new System.EventHandler(this.LblOnlineService_Click);
            // 
            // pnlTopHelp
            // 
            tBorderRenderStyle25.LineWidth = 1F;
            tBorderRenderStyle25.ShowBottomLine = false;
            tBorderRenderStyle25.ShowLeftLine = false;
            tBorderRenderStyle25.ShowRightLine = false;
            tBorderRenderStyle25.ShowTopLine = false;
            this.pnlTopHelp.BorderRenderStyle = tBorderRenderStyle25;
            this.pnlTopHelp.Controls.Add(this.tableLayoutPanel2);
            this.pnlTopHelp.Location = new System.Drawing.Point(0, 0);
            this.pnlTopHelp.Name = "pnlTopHelp";
            this.pnlTopHelp.Size = new System.Drawing.Size(430, 135);
            this.pnlTopHelp.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.Controls.Add(this.panelEx16, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.panelEx15, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.panelEx11, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(430, 135);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // panelEx16
            // 
            tBorderRenderStyle26.LineColor = System.Drawing.Color.FromArgb(215, 220, 226);
            tBorderRenderStyle26.LineWidth = 1F;
            tBorderRenderStyle26.ShowBottomLine = false;
            tBorderRenderStyle26.ShowLeftLine = false;
            tBorderRenderStyle26.ShowRightLine = false;
            tBorderRenderStyle26.ShowTopLine = false;
            this.panelEx16.BorderRenderStyle = tBorderRenderStyle26;
            this.panelEx16.Controls.Add(this.lblMakeBidDocuments);
            this.panelEx16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx16.Location = new System.Drawing.Point(289, 3);
            this.panelEx16.Name = "panelEx16";
            this.panelEx16.Size = new System.Drawing.Size(138, 129);
            this.panelEx16.TabIndex = 2;
            // 
            // lblMakeBidDocuments
            // 
            this.lblMakeBidDocuments.BorderColor = System.Drawing.Color.White;
            this.lblMakeBidDocuments.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMakeBidDocuments.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblMakeBidDocuments.Image = global::WELRITEC.HomePage.Properties.Resources.HowMade;
            this.lblMakeBidDocuments.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblMakeBidDocuments.Location = new System.Drawing.Point(14, 37);
            this.lblMakeBidDocuments.Name = "lblMakeBidDocuments";
            this.lblMakeBidDocuments.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblMakeBidDocuments.Size = new System.Drawing.Size(110, 76);
            this.lblMakeBidDocuments.TabIndex = 1;
            this.lblMakeBidDocuments.Text = "如何制作投标文件";
            this.lblMakeBidDocuments.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblMakeBidDocuments.Click += new System.EventHandler(this.lblHelp_Click);
            // 
            // panelEx15
            // 
            tBorderRenderStyle27.LineWidth = 1F;
            tBorderRenderStyle27.ShowBottomLine = false;
            tBorderRenderStyle27.ShowLeftLine = false;
            tBorderRenderStyle27.ShowRightLine = false;
            tBorderRenderStyle27.ShowTopLine = false;
            this.panelEx15.BorderRenderStyle = tBorderRenderStyle27;
            this.panelEx15.Controls.Add(this.lblHowParticipate);
            this.panelEx15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx15.Location = new System.Drawing.Point(146, 3);
            this.panelEx15.Name = "panelEx15";
            this.panelEx15.Size = new System.Drawing.Size(137, 129);
            this.panelEx15.TabIndex = 1;
            // 
            // lblHowParticipate
            // 
            this.lblHowParticipate.BorderColor = System.Drawing.Color.White;
            this.lblHowParticipate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblHowParticipate.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblHowParticipate.Image = global::WELRITEC.HomePage.Properties.Resources.HowBy;
            this.lblHowParticipate.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblHowParticipate.Location = new System.Drawing.Point(18, 37);
            this.lblHowParticipate.Name = "lblHowParticipate";
            this.lblHowParticipate.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblHowParticipate.Size = new System.Drawing.Size(100, 76);
            this.lblHowParticipate.TabIndex = 0;
            this.lblHowParticipate.Text = "如何参与项目";
            this.lblHowParticipate.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblHowParticipate.Click += new System.EventHandler(this.lblHelp_Click);
            // 
            // panelEx11
            // 
            tBorderRenderStyle28.LineWidth = 1F;
            tBorderRenderStyle28.ShowBottomLine = false;
            tBorderRenderStyle28.ShowLeftLine = false;
            tBorderRenderStyle28.ShowRightLine = false;
            tBorderRenderStyle28.ShowTopLine = false;
            this.panelEx11.BorderRenderStyle = tBorderRenderStyle28;
            this.panelEx11.Controls.Add(this.lblQuickStart);
            this.panelEx11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx11.Location = new System.Drawing.Point(3, 3);
            this.panelEx11.Name = "panelEx11";
            this.panelEx11.Size = new System.Drawing.Size(137, 129);
            this.panelEx11.TabIndex = 0;
            // 
            // lblQuickStart
            // 
            this.lblQuickStart.BorderColor = System.Drawing.Color.White;
            this.lblQuickStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblQuickStart.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblQuickStart.Image = global::WELRITEC.HomePage.Properties.Resources.kuaisurumen;
            this.lblQuickStart.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblQuickStart.Location = new System.Drawing.Point(21, 43);
            this.lblQuickStart.Name = "lblQuickStart";
            this.lblQuickStart.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblQuickStart.Size = new System.Drawing.Size(100, 70);
            this.lblQuickStart.TabIndex = 0;
            this.lblQuickStart.Text = "快速入门指南";
            this.lblQuickStart.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblQuickStart.Click += new System.EventHandler(this.lblHelp_Click);
            // 
            // pnlBottomHelp
            // 
            this.pnlBottomHelp.BorderRenderStyle = tBorderRenderStyle21;
            this.pnlBottomHelp.Controls.Add(this.tbpnlBottom);
            this.pnlBottomHelp.Location = new System.Drawing.Point(0, 135);
            this.pnlBottomHelp.Name = "pnlBottomHelp";
            this.pnlBottomHelp.Size = new System.Drawing.Size(430, 132);
            this.pnlBottomHelp.TabIndex = 2;
            // 
            // tbpnlBottom
            // 
            this.tbpnlBottom.ColumnCount = 3;
            this.tbpnlBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tbpnlBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tbpnlBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tbpnlBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbpnlBottom.Controls.Add(this.panelEx20, 2, 0);
            this.tbpnlBottom.Controls.Add(this.panelEx17, 1, 0);
            this.tbpnlBottom.Controls.Add(this.panelEx18, 0, 0);
            this.tbpnlBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpnlBottom.Location = new System.Drawing.Point(0, 0);
            this.tbpnlBottom.Name = "tbpnlBottom";
            this.tbpnlBottom.RowCount = 1;
            this.tbpnlBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpnlBottom.Size = new System.Drawing.Size(430, 132);
            this.tbpnlBottom.TabIndex = 0;
            // 
            // panelEx20
            // 
            this.panelEx20.BorderRenderStyle = tBorderRenderStyle25;
            this.panelEx20.Controls.Add(this.lblProblems);
            this.panelEx20.Controls.Add(this.lblWeiXin);
            this.panelEx20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx20.Location = new System.Drawing.Point(289, 3);
            this.panelEx20.Name = "panelEx20";
            this.panelEx20.Size = new System.Drawing.Size(138, 126);
            this.panelEx20.TabIndex = 3;
            // 
            // lblProblems
            // 
            this.lblProblems.BorderColor = System.Drawing.Color.White;
            this.lblProblems.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblProblems.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblProblems.Image = global::WELRITEC.HomePage.Properties.Resources.问题;
            this.lblProblems.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblProblems.Location = new System.Drawing.Point(14, 25);
            this.lblProblems.Name = "lblProblems";
            this.lblProblems.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblProblems.Size = new System.Drawing.Size(110, 65);
            this.lblProblems.TabIndex = 2;
            this.lblProblems.Text = "常见问题";
            this.lblProblems.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblProblems.Click += new System.EventHandler(this.lblHelp_Click);
            // 
            // lblWeiXin
            // 
            this.lblWeiXin.BorderColor = System.Drawing.Color.SkyBlue;
            this.lblWeiXin.Location = new System.Drawing.Point(0, 0);
            this.lblWeiXin.Name = "lblWeiXin";
            this.lblWeiXin.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblWeiXin.Size = new System.Drawing.Size(100, 33);
            this.lblWeiXin.TabIndex = 0;
            this.lblWeiXin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblWeiXin.Visible = false;
            // 
            // panelEx17
            // 
            tBorderRenderStyle29.LineWidth = 1F;
            tBorderRenderStyle29.ShowBottomLine = false;
            tBorderRenderStyle29.ShowLeftLine = false;
            tBorderRenderStyle29.ShowRightLine = false;
            tBorderRenderStyle29.ShowTopLine = false;
            this.panelEx17.BorderRenderStyle = tBorderRenderStyle29;
            this.panelEx17.Controls.Add(this.lblRemoteBidOpening);
            this.panelEx17.Controls.Add(this.labelRound5);
            this.panelEx17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx17.Location = new System.Drawing.Point(146, 3);
            this.panelEx17.Name = "panelEx17";
            this.panelEx17.Size = new System.Drawing.Size(137, 126);
            this.panelEx17.TabIndex = 2;
            // 
            // lblRemoteBidOpening
            // 
            this.lblRemoteBidOpening.BorderColor = System.Drawing.Color.White;
            this.lblRemoteBidOpening.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRemoteBidOpening.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblRemoteBidOpening.Image = global::WELRITEC.HomePage.Properties.Resources.yuanKai;
            this.lblRemoteBidOpening.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblRemoteBidOpening.Location = new System.Drawing.Point(15, 25);
            this.lblRemoteBidOpening.Name = "lblRemoteBidOpening";
            this.lblRemoteBidOpening.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblRemoteBidOpening.Size = new System.Drawing.Size(110, 65);
            this.lblRemoteBidOpening.TabIndex = 2;
            this.lblRemoteBidOpening.Text = "远程开标";
            this.lblRemoteBidOpening.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblRemoteBidOpening.Click += new System.EventHandler(this.lblHelp_Click);
            // 
            // labelRound5
            // 
            this.labelRound5.BorderColor = System.Drawing.Color.White;
            this.labelRound5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelRound5.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelRound5.Image = global::WELRITEC.HomePage.Properties.Resources.QQ;
            this.labelRound5.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelRound5.Location = new System.Drawing.Point(17, 71);
            this.labelRound5.Name = "labelRound5";
            this.labelRound5.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labelRound5.Size = new System.Drawing.Size(26, 16);
            this.labelRound5.TabIndex = 1;
            this.labelRound5.Text = "QQ客服";
            this.labelRound5.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.labelRound5.Visible = false;
            this.labelRound5.Click += new System.EventHandler(this.labelRound5_Click);
            // 
            // panelEx18
            // 
            this.panelEx18.BorderRenderStyle = tBorderRenderStyle28;
            this.panelEx18.Controls.Add(this.lblOnlineBidding);
            this.panelEx18.Controls.Add(this.lblCallCustomerService);
            this.panelEx18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx18.Location = new System.Drawing.Point(3, 3);
            this.panelEx18.Name = "panelEx18";
            this.panelEx18.Size = new System.Drawing.Size(137, 126);
            this.panelEx18.TabIndex = 1;
            // 
            // lblOnlineBidding
            // 
            this.lblOnlineBidding.BorderColor = System.Drawing.Color.White;
            this.lblOnlineBidding.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOnlineBidding.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblOnlineBidding.Image = global::WELRITEC.HomePage.Properties.Resources.HowLinePush;
            this.lblOnlineBidding.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblOnlineBidding.Location = new System.Drawing.Point(21, 20);
            this.lblOnlineBidding.Name = "lblOnlineBidding";
            this.lblOnlineBidding.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblOnlineBidding.Size = new System.Drawing.Size(100, 70);
            this.lblOnlineBidding.TabIndex = 2;
            this.lblOnlineBidding.Text = "在线投标";
            this.lblOnlineBidding.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblOnlineBidding.Click += new System.EventHandler(this.lblHelp_Click);
            // 
            // lblCallCustomerService
            // 
            this.lblCallCustomerService.BorderColor = System.Drawing.Color.SkyBlue;
            this.lblCallCustomerService.Location = new System.Drawing.Point(0, 0);
            this.lblCallCustomerService.Name = "lblCallCustomerService";
            this.lblCallCustomerService.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblCallCustomerService.Size = new System.Drawing.Size(100, 33);
            this.lblCallCustomerService.TabIndex = 3;
            this.lblCallCustomerService.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCallCustomerService.Visible = false;
            // 
            // panelEx5
            // 
            this.panelEx5.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle30.LineColor = System.Drawing.Color.FromArgb(215, 220, 226);
            tBorderRenderStyle30.LineWidth = 1F;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle30;
            this.panelEx5.Controls.Add(this.ctrlTabTitleContainerRecentMessage);
            this.panelEx5.Controls.Add(this.lblHelpMore);
            this.panelEx5.Controls.Add(this.panel1);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx5.Location = new System.Drawing.Point(1, 1);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(432, 45);
            this.panelEx5.TabIndex = 6;
            // 
            // lblHelpMore
            // 
            this.lblHelpMore.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblHelpMore.AutoSize = true;
            this.lblHelpMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblHelpMore.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblHelpMore.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblHelpMore.Location = new System.Drawing.Point(362, 13);
            this.lblHelpMore.Name = "lblHelpMore";
            this.lblHelpMore.Size = new System.Drawing.Size(51, 20);
            this.lblHelpMore.TabIndex = 6;
            this.lblHelpMore.Text = "更多 >";
            this.lblHelpMore.Click += new System.EventHandler(this.lblHelp_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelEx6);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel1.ForeColor = System.Drawing.Color.FromArgb(6, 152, 246);
            this.panel1.Location = new System.Drawing.Point(13, 8);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(79, 36);
            this.panel1.TabIndex = 2;
            // 
            // panelEx6
            // 
            this.panelEx6.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            tBorderRenderStyle31.LineColor = System.Drawing.Color.FromArgb(215, 220, 226);
            tBorderRenderStyle31.LineWidth = 1F;
            tBorderRenderStyle31.ShowBottomLine = false;
            tBorderRenderStyle31.ShowLeftLine = false;
            tBorderRenderStyle31.ShowRightLine = false;
            tBorderRenderStyle31.ShowTopLine = false;
            this.panelEx6.BorderRenderStyle = tBorderRenderStyle31;
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx6.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.panelEx6.Location = new System.Drawing.Point(0, 34);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(79, 2);
            this.panelEx6.TabIndex = 2;
            this.panelEx6.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label10.Location = new System.Drawing.Point(4, 7);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 19);
            this.label10.TabIndex = 0;
            this.label10.Text = "帮助中心";
            // 
            // pnlTop
            // 
            tBorderRenderStyle32.LineColor = System.Drawing.Color.FromArgb(215, 220, 226);
            tBorderRenderStyle32.LineWidth = 1F;
            tBorderRenderStyle32.ShowBottomLine = false;
            tBorderRenderStyle32.ShowLeftLine = false;
            tBorderRenderStyle32.ShowRightLine = false;
            tBorderRenderStyle32.ShowTopLine = false;
            this.pnlTop.BorderRenderStyle = tBorderRenderStyle32;
            this.pnlTop.Controls.Add(this.pnlMessages);
            this.pnlTop.Controls.Add(this.tlpProjectCount);
            this.pnlTop.Controls.Add(this.lblUserName);
            this.pnlTop.Controls.Add(this.lblName);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 30);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Padding = new System.Windows.Forms.Padding(1);
            this.pnlTop.Size = new System.Drawing.Size(1283, 60);
            this.pnlTop.TabIndex = 0;
            // 
            // pnlMessages
            // 
            this.pnlMessages.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tBorderRenderStyle33.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle33.LineWidth = 1F;
            this.pnlMessages.BorderRenderStyle = tBorderRenderStyle33;
            this.pnlMessages.Controls.Add(this.lblMessagesMore);
            this.pnlMessages.Controls.Add(this.lblMessages);
            this.pnlMessages.Location = new System.Drawing.Point(240, 18);
            this.pnlMessages.Name = "pnlMessages";
            this.pnlMessages.Size = new System.Drawing.Size(833, 28);
            this.pnlMessages.TabIndex = 5;
            this.pnlMessages.Visible = false;
            // 
            // lblMessagesMore
            // 
            this.lblMessagesMore.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblMessagesMore.AutoSize = true;
            this.lblMessagesMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMessagesMore.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMessagesMore.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblMessagesMore.Location = new System.Drawing.Point(779, 4);
            this.lblMessagesMore.Name = "lblMessagesMore";
            this.lblMessagesMore.Size = new System.Drawing.Size(51, 20);
            this.lblMessagesMore.TabIndex = 7;
            this.lblMessagesMore.Text = "更多 >";
            this.lblMessagesMore.Click += new System.EventHandler(this.lblMessagesMore_Click);
            // 
            // lblMessages
            // 
            this.lblMessages.AutoEllipsis = true;
            this.lblMessages.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMessages.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblMessages.Location = new System.Drawing.Point(3, 4);
            this.lblMessages.Name = "lblMessages";
            this.lblMessages.Size = new System.Drawing.Size(807, 21);
            this.lblMessages.TabIndex = 3;
            this.lblMessages.Text = "各种消息";
            this.lblMessages.Click += new System.EventHandler(this.lblMessages_Click);
            // 
            // tlpProjectCount
            // 
            this.tlpProjectCount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.tlpProjectCount.ColumnCount = 2;
            this.tlpProjectCount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpProjectCount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpProjectCount.Controls.Add(this.cpciMyInvite, 0, 0);
            this.tlpProjectCount.Controls.Add(this.cpciTodayOpening, 0, 0);
            this.tlpProjectCount.Location = new System.Drawing.Point(1075, 1);
            this.tlpProjectCount.Name = "tlpProjectCount";
            this.tlpProjectCount.Padding = new System.Windows.Forms.Padding(1);
            this.tlpProjectCount.RowCount = 1;
            this.tlpProjectCount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpProjectCount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpProjectCount.Size = new System.Drawing.Size(204, 59);
            this.tlpProjectCount.TabIndex = 4;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUserName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblUserName.Location = new System.Drawing.Point(81, 20);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(44, 21);
            this.lblUserName.TabIndex = 2;
            this.lblUserName.Text = "User";
            this.lblUserName.Visible = false;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblName.Location = new System.Drawing.Point(17, 20);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(58, 21);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "欢迎您";
            this.lblName.Click += new System.EventHandler(this.lblName_Click);
            // 
            // pnlMessage
            // 
            this.pnlMessage.BorderRenderStyle = tBorderRenderStyle26;
            this.pnlMessage.Controls.Add(this.picCloseTip);
            this.pnlMessage.Controls.Add(this.lblTip);
            this.pnlMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMessage.Location = new System.Drawing.Point(0, 0);
            this.pnlMessage.Name = "pnlMessage";
            this.pnlMessage.Size = new System.Drawing.Size(1283, 30);
            this.pnlMessage.TabIndex = 1;
            this.pnlMessage.Visible = false;
            // 
            // picCloseTip
            // 
            this.picCloseTip.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.picCloseTip.BackColor = System.Drawing.Color.FromArgb(254, 254, 239);
            this.picCloseTip.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCloseTip.Image = global::WELRITEC.HomePage.Properties.Resources.reject1;
            this.picCloseTip.Location = new System.Drawing.Point(1252, 3);
            this.picCloseTip.Name = "picCloseTip";
            this.picCloseTip.Size = new System.Drawing.Size(25, 25);
            this.picCloseTip.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCloseTip.TabIndex = 2;
            this.picCloseTip.TabStop = false;
            this.picCloseTip.Click += new System.EventHandler(this.picCloseTip_Click);
            // 
            // lblTip
            // 
            this.lblTip.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblTip.AutoEllipsis = true;
            this.lblTip.BackColor = System.Drawing.Color.FromArgb(254, 254, 239);
            this.lblTip.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTip.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTip.ForeColor = System.Drawing.Color.Red;
            this.lblTip.Location = new System.Drawing.Point(2, 1);
            this.lblTip.Margin = new System.Windows.Forms.Padding(1);
            this.lblTip.Name = "lblTip";
            this.lblTip.Padding = new System.Windows.Forms.Padding(1);
            this.lblTip.Size = new System.Drawing.Size(1276, 30);
            this.lblTip.TabIndex = 1;
            this.lblTip.Text = "仅支持按标段售卖";
            this.lblTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.lblTip, "去办理");
            this.lblTip.Click += new System.EventHandler(this.lblTip_Click);
            // 
            // pnlNoLogin
            // 
            this.pnlNoLogin.BackColor = System.Drawing.Color.White;
            this.pnlNoLogin.Controls.Add(this.pnlGoLogin);
            this.pnlNoLogin.Controls.Add(this.picNoLogin);
            this.pnlNoLogin.Controls.Add(this.label3);
            this.pnlNoLogin.Location = new System.Drawing.Point(548, 132);
            this.pnlNoLogin.Name = "pnlNoLogin";
            this.pnlNoLogin.Size = new System.Drawing.Size(407, 270);
            this.pnlNoLogin.TabIndex = 92;
            this.pnlNoLogin.Visible = false;
            // 
            // pnlGoLogin
            // 
            this.pnlGoLogin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlGoLogin.Controls.Add(this.picGoLogin);
            this.pnlGoLogin.Controls.Add(this.labGoLogin);
            this.pnlGoLogin.Location = new System.Drawing.Point(153, 214);
            this.pnlGoLogin.Name = "pnlGoLogin";
            this.pnlGoLogin.Size = new System.Drawing.Size(101, 40);
            this.pnlGoLogin.TabIndex = 81;
            // 
            // picGoLogin
            // 
            this.picGoLogin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picGoLogin.BackColor = System.Drawing.Color.Transparent;
            this.picGoLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picGoLogin.Image = global::WELRITEC.HomePage.Properties.Resources.goLogin;
            this.picGoLogin.Location = new System.Drawing.Point(66, 7);
            this.picGoLogin.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picGoLogin.Name = "picGoLogin";
            this.picGoLogin.Size = new System.Drawing.Size(25, 26);
            this.picGoLogin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picGoLogin.TabIndex = 81;
            this.picGoLogin.TabStop = false;
            this.picGoLogin.Click += new System.EventHandler(this.labGoLogin_Click);
            // 
            // labGoLogin
            // 
            this.labGoLogin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labGoLogin.AutoSize = true;
            this.labGoLogin.BackColor = System.Drawing.Color.Transparent;
            this.labGoLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labGoLogin.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labGoLogin.ForeColor = System.Drawing.Color.FromArgb(13, 85, 192);
            this.labGoLogin.Location = new System.Drawing.Point(6, 9);
            this.labGoLogin.Name = "labGoLogin";
            this.labGoLogin.Size = new System.Drawing.Size(58, 21);
            this.labGoLogin.TabIndex = 80;
            this.labGoLogin.Text = "去登录";
            this.labGoLogin.Click += new System.EventHandler(this.labGoLogin_Click);
            // 
            // picNoLogin
            // 
            this.picNoLogin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picNoLogin.BackColor = System.Drawing.Color.Transparent;
            this.picNoLogin.Image = global::WELRITEC.HomePage.Properties.Resources.NoContent;
            this.picNoLogin.Location = new System.Drawing.Point(93, 13);
            this.picNoLogin.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.picNoLogin.Name = "picNoLogin";
            this.picNoLogin.Size = new System.Drawing.Size(221, 128);
            this.picNoLogin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picNoLogin.TabIndex = 79;
            this.picNoLogin.TabStop = false;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.Silver;
            this.label3.Location = new System.Drawing.Point(87, 166);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(232, 27);
            this.label3.TabIndex = 83;
            this.label3.Text = "需要登录后才能继续操作";
            // 
            // fileWatcherRecent
            // 
            this.fileWatcherRecent.EnableRaisingEvents = true;
            this.fileWatcherRecent.NotifyFilter = System.IO.NotifyFilters.LastWrite;
            this.fileWatcherRecent.SynchronizingObject = this;
            // 
            // ctrlTabTitleContainerNotice
            // 
            this.ctrlTabTitleContainerNotice.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlTabTitleContainerNotice.Location = new System.Drawing.Point(13, 9);
            this.ctrlTabTitleContainerNotice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlTabTitleContainerNotice.Name = "ctrlTabTitleContainerNotice";
            this.ctrlTabTitleContainerNotice.Size = new System.Drawing.Size(640, 36);
            this.ctrlTabTitleContainerNotice.TabIndex = 7;
            // 
            // ctrlTabTitleContainerBottom
            // 
            this.ctrlTabTitleContainerBottom.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlTabTitleContainerBottom.Location = new System.Drawing.Point(13, 9);
            this.ctrlTabTitleContainerBottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlTabTitleContainerBottom.Name = "ctrlTabTitleContainerBottom";
            this.ctrlTabTitleContainerBottom.Size = new System.Drawing.Size(640, 36);
            this.ctrlTabTitleContainerBottom.TabIndex = 8;
            // 
            // ctrlTabTitleContainerProjectInformationOutLine
            // 
            this.ctrlTabTitleContainerProjectInformationOutLine.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlTabTitleContainerProjectInformationOutLine.Location = new System.Drawing.Point(13, 9);
            this.ctrlTabTitleContainerProjectInformationOutLine.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlTabTitleContainerProjectInformationOutLine.Name = "ctrlTabTitleContainerProjectInformationOutLine";
            this.ctrlTabTitleContainerProjectInformationOutLine.Size = new System.Drawing.Size(240, 36);
            this.ctrlTabTitleContainerProjectInformationOutLine.TabIndex = 8;
            // 
            // ctrlTabTitleContainerRecentMessage
            // 
            this.ctrlTabTitleContainerRecentMessage.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlTabTitleContainerRecentMessage.Location = new System.Drawing.Point(13, 9);
            this.ctrlTabTitleContainerRecentMessage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctrlTabTitleContainerRecentMessage.Name = "ctrlTabTitleContainerRecentMessage";
            this.ctrlTabTitleContainerRecentMessage.Size = new System.Drawing.Size(240, 36);
            this.ctrlTabTitleContainerRecentMessage.TabIndex = 9;
            // 
            // cpciMyInvite
            // 
            this.cpciMyInvite.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cpciMyInvite.Location = new System.Drawing.Point(105, 4);
            this.cpciMyInvite.Name = "cpciMyInvite";
            this.cpciMyInvite.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.cpciMyInvite.Size = new System.Drawing.Size(95, 51);
            this.cpciMyInvite.TabIndex = 5;
            // 
            // cpciTodayOpening
            // 
            this.cpciTodayOpening.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cpciTodayOpening.Location = new System.Drawing.Point(4, 4);
            this.cpciTodayOpening.Name = "cpciTodayOpening";
            this.cpciTodayOpening.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.cpciTodayOpening.Size = new System.Drawing.Size(95, 51);
            this.cpciTodayOpening.TabIndex = 3;
            // 
            // ctrlProjectList
            // 
            this.ctrlProjectList.BackColor = System.Drawing.Color.White;
            this.ctrlProjectList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlProjectList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlProjectList.Location = new System.Drawing.Point(1, 1);
            this.ctrlProjectList.MainControl = this.ctrlProjectList;
            this.ctrlProjectList.Name = "ctrlProjectList";
            this.ctrlProjectList.NaviInfo = null;
            this.ctrlProjectList.Size = new System.Drawing.Size(430, 292);
            this.ctrlProjectList.TabIndex = 100;
            this.ctrlProjectList.Visible = false;
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1283, 652);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlNoLogin);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmMain";
            this.Text = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.pnlMain.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.pnlTender.ResumeLayout(false);
            this.pnlNotice.ResumeLayout(false);
            this.pnlNoticeTop.ResumeLayout(false);
            this.pnlNoticeTop.PerformLayout();
            this.pnlBiddingDocument.ResumeLayout(false);
            this.pnlBiddingDocumentTitle.ResumeLayout(false);
            this.pnlBiddingDocumentTitle.PerformLayout();
            this.pnlTip.ResumeLayout(false);
            this.pnlSoftwareTip.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx7.ResumeLayout(false);
            this.pnlMyProject.ResumeLayout(false);
            this.pnlNoData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picNoData)).EndInit();
            this.panelEx12.ResumeLayout(false);
            this.panelEx12.PerformLayout();
            this.panelEx13.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.panelEx9.ResumeLayout(false);
            this.PnlOnlyOnlineSerivce.ResumeLayout(false);
            this.panelEx8.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.pnlTopHelp.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panelEx16.ResumeLayout(false);
            this.panelEx15.ResumeLayout(false);
            this.panelEx11.ResumeLayout(false);
            this.pnlBottomHelp.ResumeLayout(false);
            this.tbpnlBottom.ResumeLayout(false);
            this.panelEx20.ResumeLayout(false);
            this.panelEx17.ResumeLayout(false);
            this.panelEx18.ResumeLayout(false);
            this.panelEx5.ResumeLayout(false);
            this.panelEx5.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlMessages.ResumeLayout(false);
            this.pnlMessages.PerformLayout();
            this.tlpProjectCount.ResumeLayout(false);
            this.pnlMessage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCloseTip)).EndInit();
            this.pnlNoLogin.ResumeLayout(false);
            this.pnlNoLogin.PerformLayout();
            this.pnlGoLogin.ResumeLayout(false);
            this.pnlGoLogin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGoLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNoLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileWatcherRecent)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.VCL.PanelEx pnlTop;
        private Comm.Controls.VCL.PanelEx pnlContent;
        private Comm.Controls.VCL.PanelEx pnlBiddingDocument;
        private Comm.Controls.VCL.PanelEx pnlTip;
        private Comm.Controls.VCL.PanelEx pnlBiddingDocumentTitle;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TableLayoutPanel tlpProjectCount;
        private WELRITEC.HomePage.View.Controls.ProjectCountInfo.CtrlProjectCountItem cpciMyInvite;
        private WELRITEC.HomePage.View.Controls.ProjectCountInfo.CtrlProjectCountItem cpciTodayOpening;
        private Comm.Controls.VCL.PanelEx pnlSoftwareTip;
        private Comm.Controls.VCL.PanelEx pnlTender;
        private Comm.Controls.VCL.PanelEx pnlNotice;
        private Comm.Controls.VCL.PanelEx pnlNoticeList;
        private Comm.Controls.VCL.PanelEx pnlNoticeTop;
        private Comm.Controls.VCL.PanelEx pnlBiddingDocuments;
        private System.Windows.Forms.Panel pnlNoLogin;
        private System.Windows.Forms.Panel pnlGoLogin;
        private System.Windows.Forms.PictureBox picGoLogin;
        private System.Windows.Forms.Label labGoLogin;
        private System.Windows.Forms.PictureBox picNoLogin;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblMoreTPList;
        private System.Windows.Forms.Label lblMoreBiddingDocuments;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx panelEx7;
        private Comm.Controls.VCL.PanelEx pnlMyProject;
        private Comm.Controls.VCL.PanelEx panelEx12;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private Comm.Controls.VCL.PanelEx panelEx9;
        private Comm.Controls.VCL.PanelEx pnlTopHelp;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Comm.Controls.VCL.PanelEx panelEx16;
        private Comm.Controls.VCL.PanelEx panelEx11;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private System.Windows.Forms.Label lblHelpMore;
        private Comm.Controls.VCL.LabelRound lblMakeBidDocuments;
        private Comm.Controls.VCL.PanelEx panelEx19;
        private System.Windows.Forms.Label label8;
        private Comm.Controls.VCL.PanelEx pnlNoData;
        private System.Windows.Forms.PictureBox picNoData;
        private System.Windows.Forms.Label lblNoData;
        private WELRITEC.HomePage.View.Controls.CtrlProjectList ctrlProjectList;
        private Comm.Controls.VCL.LabelRound lblQuickStart;
        private WELRITEC.FormBase.Controls.TabEx.CtrlTabTitleContainer ctrlTabTitleContainerNotice;
        private WELRITEC.FormBase.Controls.TabEx.CtrlTabTitleContainer ctrlTabTitleContainerBottom;
        private WELRITEC.FormBase.Controls.TabEx.CtrlTabTitleContainer ctrlTabTitleContainerProjectInformationOutLine;
        private WELRITEC.FormBase.Controls.TabEx.CtrlTabTitleContainer ctrlTabTitleContainerRecentMessage;
        private Comm.Controls.VCL.PanelEx panelEx13;
        private System.Windows.Forms.Label lblProjectCount;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private Comm.Controls.VCL.PanelEx panelEx14;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel1;
        private Comm.Controls.VCL.PanelEx panelEx6;
        private System.Windows.Forms.Label label10;
        private System.IO.FileSystemWatcher fileWatcherRecent;
        private Comm.Controls.VCL.PanelEx pnlMessage;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.PictureBox picCloseTip;
        private System.Windows.Forms.ToolTip toolTip1;
        private Comm.Controls.VCL.PanelEx pnlBottomHelp;
        private System.Windows.Forms.TableLayoutPanel tbpnlBottom;
        private Comm.Controls.VCL.PanelEx panelEx20;
        private Comm.Controls.VCL.LabelRound lblWeiXin;
        private Comm.Controls.VCL.LabelRound lblProblems;
        private Comm.Controls.VCL.PanelEx panelEx17;
        private Comm.Controls.VCL.LabelRound lblRemoteBidOpening;
        private Comm.Controls.VCL.LabelRound labelRound5;
        private Comm.Controls.VCL.PanelEx panelEx18;
        private Comm.Controls.VCL.LabelRound lblOnlineBidding;
        private Comm.Controls.VCL.LabelRound lblCallCustomerService;
        private Comm.Controls.VCL.PanelEx panelEx15;
        private Comm.Controls.VCL.LabelRound lblHowParticipate;
        private Comm.Controls.VCL.PanelEx PnlOnlyOnlineSerivce;
        private Comm.Controls.VCL.PanelEx panelEx8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.LabelRound lblOnlineService;
        private Comm.Controls.VCL.LabelRound lblSMSTest;
        private Comm.Controls.VCL.LabelRound lblAppDownload;
        private Comm.Controls.VCL.PanelEx pnlMessages;
        private System.Windows.Forms.Label lblMessages;
        private System.Windows.Forms.Label lblMessagesMore;
    }
}
