namespace WELRITEC.BiddingFileMaker.Views.Shared
{
    partial class FrmUserGuide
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
            Comm.Controls.VCL.TBorderRenderStyle pnlMainBorderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle pnlBodyBorderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle pnlLoadingBorderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle pnlPDFBorderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle pnlExEvaluationMethodFrameBorderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle pnlExAttachmentBorderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle pnlEngineeringBillFrameBorderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle pnlExContractFrameBorderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle pnlExBiddingFileFormatFrameBorderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle pnlExFileEditBorderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle pnlExPrjInfomationBorderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle pnlExFunctionBorderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle pnlNavigationBorderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle panelEx1BorderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUserGuide));
            Comm.Controls.VCL.TBorderRenderStyle pnlNavigationMenuBorderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle panelExTopBorderStyle = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlBody = new Comm.Controls.VCL.PanelEx();
            this.pnlLoading = new Comm.Controls.VCL.PanelEx();
            this.pnlPDF = new Comm.Controls.VCL.PanelEx();
            this.wbBidPriceTableHtml = new System.Windows.Forms.WebBrowser();
            this.asynchSaveData = new Comm.Controls.Asynchronous.AsynchLoader();
            this.pnlExEvaluationMethodFrame = new Comm.Controls.VCL.PanelEx();
            this.pnlExAttachment = new Comm.Controls.VCL.PanelEx();
            this.pnlEngineeringBillFrame = new Comm.Controls.VCL.PanelEx();
            this.pnlExContractFrame = new Comm.Controls.VCL.PanelEx();
            this.pnlExBiddingFileFormatFrame = new Comm.Controls.VCL.PanelEx();
            this.pnlExFileEdit = new Comm.Controls.VCL.PanelEx();
            this.pnlExPrjInfomation = new Comm.Controls.VCL.PanelEx();
            this.pnlExFunction = new Comm.Controls.VCL.PanelEx();
            this.pnlNavigation = new Comm.Controls.VCL.PanelEx();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblFeedback = new System.Windows.Forms.Label();
            this.pnlNavigationMenu = new Comm.Controls.VCL.PanelEx();
            this.panelExTop = new Comm.Controls.VCL.PanelEx();
            this.picUnFoldNavigationBar = new System.Windows.Forms.PictureBox();
            this.lblFoldNavigationBar = new System.Windows.Forms.Label();
            this.picFoldNavigationBar = new System.Windows.Forms.PictureBox();
            this.pnlMain.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            this.pnlPDF.SuspendLayout();
            this.pnlNavigation.SuspendLayout();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelExTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUnFoldNavigationBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFoldNavigationBar)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            pnlMainBorderStyle.LineColor = System.Drawing.Color.LightGray;
            pnlMainBorderStyle.LineWidth = 0.5F;
            this.pnlMain.BorderRenderStyle = pnlMainBorderStyle;
            this.pnlMain.Controls.Add(this.pnlBody);
            this.pnlMain.Controls.Add(this.pnlNavigation);
            this.pnlMain.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1139, 690);
            this.pnlMain.TabIndex = 5;
            // 
            // pnlBody
            // 
            this.pnlBody.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            pnlBodyBorderStyle.LineColor = System.Drawing.Color.LightGray;
            pnlBodyBorderStyle.LineWidth = 0.5F;
            this.pnlBody.BorderRenderStyle = pnlBodyBorderStyle;
            this.pnlBody.Controls.Add(this.pnlLoading);
            this.pnlBody.Controls.Add(this.pnlExEvaluationMethodFrame);
            this.pnlBody.Controls.Add(this.pnlExAttachment);
            this.pnlBody.Controls.Add(this.pnlEngineeringBillFrame);
            this.pnlBody.Controls.Add(this.pnlExContractFrame);
            this.pnlBody.Controls.Add(this.pnlExBiddingFileFormatFrame);
            this.pnlBody.Controls.Add(this.pnlExFileEdit);
            this.pnlBody.Controls.Add(this.pnlExPrjInfomation);
            this.pnlBody.Controls.Add(this.pnlExFunction);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(185, 0);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.pnlBody.Size = new System.Drawing.Size(954, 690);
            this.pnlBody.TabIndex = 5;
            // 
            // pnlLoading
            // 
            this.pnlLoading.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            pnlLoadingBorderStyle.LineColor = System.Drawing.Color.LightGray;
            pnlLoadingBorderStyle.LineWidth = 0.5F;
            pnlLoadingBorderStyle.ShowLeftLine = false;
            pnlLoadingBorderStyle.ShowTopLine = false;
            this.pnlLoading.BorderRenderStyle = pnlLoadingBorderStyle;
            this.pnlLoading.Controls.Add(this.pnlPDF);
            this.pnlLoading.Controls.Add(this.asynchSaveData);
            this.pnlLoading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLoading.Location = new System.Drawing.Point(0, 1);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(954, 689);
            this.pnlLoading.TabIndex = 36;
            // 
            // pnlPDF
            // 
            pnlPDFBorderStyle.LineColor = System.Drawing.Color.LightGray;
            pnlPDFBorderStyle.LineWidth = 1F;
            pnlPDFBorderStyle.ShowBottomLine = false;
            pnlPDFBorderStyle.ShowRightLine = false;
            pnlPDFBorderStyle.ShowTopLine = false;
            this.pnlPDF.BorderRenderStyle = pnlPDFBorderStyle;
            this.pnlPDF.Controls.Add(this.wbBidPriceTableHtml);
            this.pnlPDF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPDF.Location = new System.Drawing.Point(0, 0);
            this.pnlPDF.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPDF.Name = "pnlPDF";
            this.pnlPDF.Padding = new System.Windows.Forms.Padding(1, 0, 1, 2);
            this.pnlPDF.Size = new System.Drawing.Size(954, 689);
            this.pnlPDF.TabIndex = 43;
            // 
            // wbBidPriceTableHtml
            // 
            this.wbBidPriceTableHtml.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbBidPriceTableHtml.IsWebBrowserContextMenuEnabled = false;
            this.wbBidPriceTableHtml.Location = new System.Drawing.Point(1, 0);
            this.wbBidPriceTableHtml.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.wbBidPriceTableHtml.MinimumSize = new System.Drawing.Size(26, 33);
            this.wbBidPriceTableHtml.Name = "wbBidPriceTableHtml";
            this.wbBidPriceTableHtml.Size = new System.Drawing.Size(952, 687);
            this.wbBidPriceTableHtml.TabIndex = 38;
            this.wbBidPriceTableHtml.WebBrowserShortcutsEnabled = false;
            // 
            // asynchSaveData
            // 
            this.asynchSaveData.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.asynchSaveData.BackColor = System.Drawing.Color.FromArgb(122, 0, 0, 0);
            this.asynchSaveData.IsShowButton = false;
            this.asynchSaveData.IsShowInCenter = true;
            this.asynchSaveData.ISShowLodding = true;
            this.asynchSaveData.IsShowWindow = true;
            this.asynchSaveData.LoadingInfo = "数据加载中...";
            this.asynchSaveData.Location = new System.Drawing.Point(277, 269);
            this.asynchSaveData.Name = "asynchSaveData";
            this.asynchSaveData.Size = new System.Drawing.Size(400, 94);
            this.asynchSaveData.TabIndex = 0;
            this.asynchSaveData.Visible = false;
            // 
            // pnlExEvaluationMethodFrame
            // 
            this.pnlExEvaluationMethodFrame.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            pnlExEvaluationMethodFrameBorderStyle.LineColor = System.Drawing.Color.LightGray;
            pnlExEvaluationMethodFrameBorderStyle.LineWidth = 0.5F;
            this.pnlExEvaluationMethodFrame.BorderRenderStyle = pnlExEvaluationMethodFrameBorderStyle;
            this.pnlExEvaluationMethodFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExEvaluationMethodFrame.Location = new System.Drawing.Point(0, 1);
            this.pnlExEvaluationMethodFrame.Name = "pnlExEvaluationMethodFrame";
            this.pnlExEvaluationMethodFrame.Size = new System.Drawing.Size(954, 689);
            this.pnlExEvaluationMethodFrame.TabIndex = 43;
            // 
            // pnlExAttachment
            // 
            this.pnlExAttachment.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            pnlExAttachmentBorderStyle.LineColor = System.Drawing.Color.LightGray;
            pnlExAttachmentBorderStyle.LineWidth = 0.5F;
            this.pnlExAttachment.BorderRenderStyle = pnlExAttachmentBorderStyle;
            this.pnlExAttachment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExAttachment.Location = new System.Drawing.Point(0, 1);
            this.pnlExAttachment.Name = "pnlExAttachment";
            this.pnlExAttachment.Size = new System.Drawing.Size(954, 689);
            this.pnlExAttachment.TabIndex = 42;
            // 
            // pnlEngineeringBillFrame
            // 
            this.pnlEngineeringBillFrame.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            pnlEngineeringBillFrameBorderStyle.LineColor = System.Drawing.Color.LightGray;
            pnlEngineeringBillFrameBorderStyle.LineWidth = 0.5F;
            this.pnlEngineeringBillFrame.BorderRenderStyle = pnlEngineeringBillFrameBorderStyle;
            this.pnlEngineeringBillFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEngineeringBillFrame.Location = new System.Drawing.Point(0, 1);
            this.pnlEngineeringBillFrame.Name = "pnlEngineeringBillFrame";
            this.pnlEngineeringBillFrame.Size = new System.Drawing.Size(954, 689);
            this.pnlEngineeringBillFrame.TabIndex = 41;
            // 
            // pnlExContractFrame
            // 
            this.pnlExContractFrame.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            pnlExContractFrameBorderStyle.LineColor = System.Drawing.Color.LightGray;
            pnlExContractFrameBorderStyle.LineWidth = 0.5F;
            this.pnlExContractFrame.BorderRenderStyle = pnlExContractFrameBorderStyle;
            this.pnlExContractFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExContractFrame.Location = new System.Drawing.Point(0, 1);
            this.pnlExContractFrame.Name = "pnlExContractFrame";
            this.pnlExContractFrame.Size = new System.Drawing.Size(954, 689);
            this.pnlExContractFrame.TabIndex = 40;
            // 
            // pnlExBiddingFileFormatFrame
            // 
            this.pnlExBiddingFileFormatFrame.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            pnlExBiddingFileFormatFrameBorderStyle.LineColor = System.Drawing.Color.LightGray;
            pnlExBiddingFileFormatFrameBorderStyle.LineWidth = 0.5F;
            this.pnlExBiddingFileFormatFrame.BorderRenderStyle = pnlExBiddingFileFormatFrameBorderStyle;
            this.pnlExBiddingFileFormatFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExBiddingFileFormatFrame.Location = new System.Drawing.Point(0, 1);
            this.pnlExBiddingFileFormatFrame.Name = "pnlExBiddingFileFormatFrame";
            this.pnlExBiddingFileFormatFrame.Size = new System.Drawing.Size(954, 689);
            this.pnlExBiddingFileFormatFrame.TabIndex = 39;
            // 
            // pnlExFileEdit
            // 
            this.pnlExFileEdit.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            pnlExFileEditBorderStyle.LineColor = System.Drawing.Color.LightGray;
            pnlExFileEditBorderStyle.LineWidth = 0.5F;
            this.pnlExFileEdit.BorderRenderStyle = pnlExFileEditBorderStyle;
            this.pnlExFileEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExFileEdit.Location = new System.Drawing.Point(0, 1);
            this.pnlExFileEdit.Name = "pnlExFileEdit";
            this.pnlExFileEdit.Size = new System.Drawing.Size(954, 689);
            this.pnlExFileEdit.TabIndex = 38;
            // 
            // pnlExPrjInfomation
            // 
            this.pnlExPrjInfomation.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            pnlExPrjInfomationBorderStyle.LineColor = System.Drawing.Color.LightGray;
            pnlExPrjInfomationBorderStyle.LineWidth = 0.5F;
            this.pnlExPrjInfomation.BorderRenderStyle = pnlExPrjInfomationBorderStyle;
            this.pnlExPrjInfomation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExPrjInfomation.Location = new System.Drawing.Point(0, 1);
            this.pnlExPrjInfomation.Name = "pnlExPrjInfomation";
            this.pnlExPrjInfomation.Size = new System.Drawing.Size(954, 689);
            this.pnlExPrjInfomation.TabIndex = 37;
            // 
            // pnlExFunction
            // 
            this.pnlExFunction.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            pnlExFunctionBorderStyle.LineColor = System.Drawing.Color.LightGray;
            pnlExFunctionBorderStyle.LineWidth = 0.5F;
            this.pnlExFunction.BorderRenderStyle = pnlExFunctionBorderStyle;
            this.pnlExFunction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExFunction.Location = new System.Drawing.Point(0, 1);
            this.pnlExFunction.Name = "pnlExFunction";
            this.pnlExFunction.Size = new System.Drawing.Size(954, 689);
            this.pnlExFunction.TabIndex = 35;
            // 
            // pnlNavigation
            // 
            this.pnlNavigation.BackColor = System.Drawing.SystemColors.ButtonFace;
            pnlNavigationBorderStyle.LineColor = System.Drawing.Color.LightGray;
            pnlNavigationBorderStyle.LineWidth = 0.5F;
            pnlNavigationBorderStyle.ShowBottomLine = false;
            pnlNavigationBorderStyle.ShowLeftLine = false;
            pnlNavigationBorderStyle.ShowTopLine = false;
            this.pnlNavigation.BorderRenderStyle = pnlNavigationBorderStyle;
            this.pnlNavigation.Controls.Add(this.panelEx1);
            this.pnlNavigation.Controls.Add(this.pnlNavigationMenu);
            this.pnlNavigation.Controls.Add(this.panelExTop);
            this.pnlNavigation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlNavigation.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlNavigation.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlNavigation.Location = new System.Drawing.Point(0, 0);
            this.pnlNavigation.Name = "pnlNavigation";
            this.pnlNavigation.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.pnlNavigation.Size = new System.Drawing.Size(185, 690);
            this.pnlNavigation.TabIndex = 5;
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            panelEx1BorderStyle.LineColor = System.Drawing.Color.LightGray;
            panelEx1BorderStyle.LineWidth = 0.5F;
            panelEx1BorderStyle.ShowLeftLine = false;
            panelEx1BorderStyle.ShowRightLine = false;
            this.panelEx1.BorderRenderStyle = panelEx1BorderStyle;
            this.panelEx1.Controls.Add(this.pictureBox1);
            this.panelEx1.Controls.Add(this.lblFeedback);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.panelEx1.Location = new System.Drawing.Point(0, 649);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(184, 41);
            this.panelEx1.TabIndex = 35;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(41, 41);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // lblFeedback
            // 
            this.lblFeedback.AutoSize = true;
            this.lblFeedback.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblFeedback.ForeColor = System.Drawing.Color.Black;
            this.lblFeedback.Location = new System.Drawing.Point(46, 12);
            this.lblFeedback.Name = "lblFeedback";
            this.lblFeedback.Size = new System.Drawing.Size(56, 17);
            this.lblFeedback.TabIndex = 9;
            this.lblFeedback.Text = "问题反馈";
            this.lblFeedback.Click += new System.EventHandler(this.lblFeedback_Click);
            this.lblFeedback.MouseLeave += new System.EventHandler(this.lblFeedback_MouseLeave);
            this.lblFeedback.MouseHover += new System.EventHandler(this.lblFeedback_MouseHover);
            // 
            // pnlNavigationMenu
            // 
            this.pnlNavigationMenu.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            pnlNavigationMenuBorderStyle.LineColor = System.Drawing.Color.LightGray;
            pnlNavigationMenuBorderStyle.LineWidth = 0.5F;
            pnlNavigationMenuBorderStyle.ShowLeftLine = false;
            pnlNavigationMenuBorderStyle.ShowRightLine = false;
            pnlNavigationMenuBorderStyle.ShowTopLine = false;
            this.pnlNavigationMenu.BorderRenderStyle = pnlNavigationMenuBorderStyle;
            this.pnlNavigationMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNavigationMenu.Location = new System.Drawing.Point(0, 41);
            this.pnlNavigationMenu.Name = "pnlNavigationMenu";
            this.pnlNavigationMenu.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.pnlNavigationMenu.Size = new System.Drawing.Size(184, 649);
            this.pnlNavigationMenu.TabIndex = 34;
            // 
            // panelExTop
            // 
            this.panelExTop.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            panelExTopBorderStyle.LineColor = System.Drawing.Color.LightGray;
            panelExTopBorderStyle.LineWidth = 0.5F;
            panelExTopBorderStyle.ShowLeftLine = false;
            panelExTopBorderStyle.ShowRightLine = false;
            this.panelExTop.BorderRenderStyle = panelExTopBorderStyle;
            this.panelExTop.Controls.Add(this.picUnFoldNavigationBar);
            this.panelExTop.Controls.Add(this.lblFoldNavigationBar);
            this.panelExTop.Controls.Add(this.picFoldNavigationBar);
            this.panelExTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelExTop.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.panelExTop.Location = new System.Drawing.Point(0, 0);
            this.panelExTop.Name = "panelExTop";
            this.panelExTop.Size = new System.Drawing.Size(184, 41);
            this.panelExTop.TabIndex = 33;
            this.panelExTop.Visible = false;
            // 
            // picUnFoldNavigationBar
            // 
            this.picUnFoldNavigationBar.BackColor = System.Drawing.Color.Transparent;
            this.picUnFoldNavigationBar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picUnFoldNavigationBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.picUnFoldNavigationBar.Image = ((System.Drawing.Image)(resources.GetObject("picUnFoldNavigationBar.Image")));
            this.picUnFoldNavigationBar.Location = new System.Drawing.Point(0, 0);
            this.picUnFoldNavigationBar.Name = "picUnFoldNavigationBar";
            this.picUnFoldNavigationBar.Size = new System.Drawing.Size(41, 41);
            this.picUnFoldNavigationBar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picUnFoldNavigationBar.TabIndex = 1;
            this.picUnFoldNavigationBar.TabStop = false;
            this.picUnFoldNavigationBar.Visible = false;
            // 
            // lblFoldNavigationBar
            // 
            this.lblFoldNavigationBar.AutoSize = true;
            this.lblFoldNavigationBar.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblFoldNavigationBar.ForeColor = System.Drawing.Color.Black;
            this.lblFoldNavigationBar.Location = new System.Drawing.Point(47, 13);
            this.lblFoldNavigationBar.Name = "lblFoldNavigationBar";
            this.lblFoldNavigationBar.Size = new System.Drawing.Size(80, 17);
            this.lblFoldNavigationBar.TabIndex = 9;
            this.lblFoldNavigationBar.Text = "用户帮助手册";
            // 
            // picFoldNavigationBar
            // 
            this.picFoldNavigationBar.BackColor = System.Drawing.Color.Transparent;
            this.picFoldNavigationBar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picFoldNavigationBar.Image = global::WELRITEC.BiddingFileMaker.Properties.Resources.缩进导航32;
            this.picFoldNavigationBar.Location = new System.Drawing.Point(7, 10);
            this.picFoldNavigationBar.Name = "picFoldNavigationBar";
            this.picFoldNavigationBar.Size = new System.Drawing.Size(20, 20);
            this.picFoldNavigationBar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFoldNavigationBar.TabIndex = 0;
            this.picFoldNavigationBar.TabStop = false;
            // 
            // FrmUserGuide
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(1139, 690);
            this.Controls.Add(this.pnlMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmUserGuide";
            this.Opacity = 0.98D;
            this.Text = "帮助文档";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.pnlLoading.ResumeLayout(false);
            this.pnlPDF.ResumeLayout(false);
            this.pnlNavigation.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelExTop.ResumeLayout(false);
            this.panelExTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUnFoldNavigationBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFoldNavigationBar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlMain;
        public Comm.Controls.VCL.PanelEx pnlBody;
        public Comm.Controls.VCL.PanelEx pnlLoading;
        private Comm.Controls.Asynchronous.AsynchLoader asynchSaveData;
        public Comm.Controls.VCL.PanelEx pnlExEvaluationMethodFrame;
        public Comm.Controls.VCL.PanelEx pnlExAttachment;
        public Comm.Controls.VCL.PanelEx pnlEngineeringBillFrame;
        public Comm.Controls.VCL.PanelEx pnlExContractFrame;
        public Comm.Controls.VCL.PanelEx pnlExBiddingFileFormatFrame;
        public Comm.Controls.VCL.PanelEx pnlExFileEdit;
        public Comm.Controls.VCL.PanelEx pnlExPrjInfomation;
        public Comm.Controls.VCL.PanelEx pnlExFunction;
        public Comm.Controls.VCL.PanelEx pnlNavigation;
        public Comm.Controls.VCL.PanelEx pnlNavigationMenu;
        private Comm.Controls.VCL.PanelEx panelExTop;
        private System.Windows.Forms.PictureBox picUnFoldNavigationBar;
        private System.Windows.Forms.Label lblFoldNavigationBar;
        private System.Windows.Forms.PictureBox picFoldNavigationBar;
        private Comm.Controls.VCL.PanelEx pnlPDF;
        private System.Windows.Forms.WebBrowser wbBidPriceTableHtml;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblFeedback;
    }
}
