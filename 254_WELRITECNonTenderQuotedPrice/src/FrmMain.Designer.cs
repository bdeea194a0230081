namespace WELRITEC.NonTenderQuotedPrice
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle34 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlRoundList = new Comm.Controls.VCL.PanelEx();
            this.flpRoundList = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlRoundMore = new Comm.Controls.VCL.PanelEx();
            this.lblRoundListMore = new System.Windows.Forms.Label();
            this.palBaseInfo = new Comm.Controls.VCL.PanelEx();
            this.palPriceInfo = new Comm.Controls.VCL.PanelEx();
            this.palBox = new Comm.Controls.VCL.PanelEx();
            this.palNavigationTitle = new Comm.Controls.VCL.PanelEx();
            this.palNegFile = new Comm.Controls.VCL.PanelEx();
            this.palNegBottomLine = new Comm.Controls.VCL.PanelEx();
            this.labNegFile = new System.Windows.Forms.Label();
            this.palNegTipLine = new Comm.Controls.VCL.PanelEx();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.palAttachmentFile = new Comm.Controls.VCL.PanelEx();
            this.palAFBottomLine = new Comm.Controls.VCL.PanelEx();
            this.labAttachmentFile = new System.Windows.Forms.Label();
            this.palAFTipLine = new Comm.Controls.VCL.PanelEx();
            this.panelEx7 = new Comm.Controls.VCL.PanelEx();
            this.palResponseFile = new Comm.Controls.VCL.PanelEx();
            this.palRSBottomLine = new Comm.Controls.VCL.PanelEx();
            this.labResponseFile = new System.Windows.Forms.Label();
            this.palRSTipLine = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.palSubjectInfo = new Comm.Controls.VCL.PanelEx();
            this.palSIBottomLine = new Comm.Controls.VCL.PanelEx();
            this.labSubjectInfo = new System.Windows.Forms.Label();
            this.palSITipLine = new Comm.Controls.VCL.PanelEx();
            this.palProInfo = new Comm.Controls.VCL.PanelEx();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.panelEx8 = new Comm.Controls.VCL.PanelEx();
            this.FLPPriceExplainFile = new System.Windows.Forms.FlowLayoutPanel();
            this.palFileMore = new Comm.Controls.VCL.PanelEx();
            this.lblFileListMore = new System.Windows.Forms.Label();
            this.labelRound7 = new Comm.Controls.VCL.LabelRound();
            this.panelEx9 = new Comm.Controls.VCL.PanelEx();
            this.LRquoteValidity = new Comm.Controls.VCL.LabelRound();
            this.labelRound4 = new Comm.Controls.VCL.LabelRound();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.LRisContainsFreight = new Comm.Controls.VCL.LabelRound();
            this.labelRound3 = new Comm.Controls.VCL.LabelRound();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.LRpayType = new Comm.Controls.VCL.LabelRound();
            this.labContact = new Comm.Controls.VCL.LabelRound();
            this.palPriceTime = new Comm.Controls.VCL.PanelEx();
            this.lblStatusTip = new Comm.Controls.VCL.LabelRound();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblSave = new Comm.Controls.VCL.LabelRound();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblSubmit = new Comm.Controls.VCL.LabelRound();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblOfferRecord = new Comm.Controls.VCL.LabelRound();
            this.panel1 = new System.Windows.Forms.Panel();
            this.LRquoteEndTime = new Comm.Controls.VCL.LabelRound();
            this.labelRound1 = new Comm.Controls.VCL.LabelRound();
            this.lblSubmitEndTime = new Comm.Controls.VCL.LabelRound();
            this.lblPriceStatus = new Comm.Controls.VCL.LabelRound();
            this.palTotalPrice = new Comm.Controls.VCL.PanelEx();
            this.labOfferTotalChinese = new Comm.Controls.VCL.LabelRound();
            this.labOfferTotal = new Comm.Controls.VCL.LabelRound();
            this.labelRound2 = new Comm.Controls.VCL.LabelRound();
            this.cmsStageListMore = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsFileListMore = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlFormLoading = new Comm.Controls.VCL.PanelRound();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblLoadingText = new System.Windows.Forms.Label();
            this.panMain = new Comm.Controls.VCL.PanelEx();
            this._ctrlFileUpAndDowm = new WELRITEC.NonTenderQuotedPrice.View.Controls.CtrlFileUpAndDowm();
            this.panLoad = new System.Windows.Forms.Panel();
            this.panSubLoading = new Comm.Controls.VCL.PanelRound();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblSubLoadingText = new System.Windows.Forms.Label();
            this.pnlOfferTip = new Comm.Controls.VCL.PanelEx();
            this.pnlPayFeeTip = new Comm.Controls.VCL.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.panelEx6 = new Comm.Controls.VCL.PanelEx();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlRoundList.SuspendLayout();
            this.pnlRoundMore.SuspendLayout();
            this.palBaseInfo.SuspendLayout();
            this.palPriceInfo.SuspendLayout();
            this.palNavigationTitle.SuspendLayout();
            this.palNegFile.SuspendLayout();
            this.palAttachmentFile.SuspendLayout();
            this.palResponseFile.SuspendLayout();
            this.palSubjectInfo.SuspendLayout();
            this.palProInfo.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx8.SuspendLayout();
            this.palFileMore.SuspendLayout();
            this.palPriceTime.SuspendLayout();
            this.panel2.SuspendLayout();
            this.palTotalPrice.SuspendLayout();
            this.pnlFormLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panMain.SuspendLayout();
            this.panLoad.SuspendLayout();
            this.panSubLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pnlOfferTip.SuspendLayout();
            this.pnlPayFeeTip.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRoundList
            // 
            this.pnlRoundList.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlRoundList.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlRoundList.Controls.Add(this.flpRoundList);
            this.pnlRoundList.Controls.Add(this.pnlRoundMore);
            this.pnlRoundList.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRoundList.Location = new System.Drawing.Point(16, 4);
            this.pnlRoundList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlRoundList.Name = "pnlRoundList";
            this.pnlRoundList.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlRoundList.Size = new System.Drawing.Size(996, 38);
            this.pnlRoundList.TabIndex = 3;
            // 
            // flpRoundList
            // 
            this.flpRoundList.Cursor = System.Windows.Forms.Cursors.Default;
            this.flpRoundList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpRoundList.Location = new System.Drawing.Point(0, 0);
            this.flpRoundList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.flpRoundList.Name = "flpRoundList";
            this.flpRoundList.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.flpRoundList.Size = new System.Drawing.Size(943, 37);
            this.flpRoundList.TabIndex = 3;
            this.flpRoundList.WrapContents = false;
            // 
            // pnlRoundMore
            // 
            this.pnlRoundMore.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlRoundMore.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlRoundMore.Controls.Add(this.lblRoundListMore);
            this.pnlRoundMore.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlRoundMore.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRoundMore.Location = new System.Drawing.Point(943, 0);
            this.pnlRoundMore.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlRoundMore.Name = "pnlRoundMore";
            this.pnlRoundMore.Size = new System.Drawing.Size(53, 37);
            this.pnlRoundMore.TabIndex = 0;
            this.pnlRoundMore.Visible = false;
            // 
            // lblRoundListMore
            // 
            this.lblRoundListMore.AutoSize = true;
            this.lblRoundListMore.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblRoundListMore.Location = new System.Drawing.Point(9, 4);
            this.lblRoundListMore.Name = "lblRoundListMore";
            this.lblRoundListMore.Size = new System.Drawing.Size(29, 19);
            this.lblRoundListMore.TabIndex = 0;
            this.lblRoundListMore.Text = ". . .";
            this.lblRoundListMore.Click += new System.EventHandler(this.lblRoundListMore_Click);
            // 
            // palBaseInfo
            // 
            this.palBaseInfo.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.palBaseInfo.BorderRenderStyle = tBorderRenderStyle3;
            this.palBaseInfo.Controls.Add(this.palPriceInfo);
            this.palBaseInfo.Controls.Add(this.palProInfo);
            this.palBaseInfo.Controls.Add(this.pnlRoundList);
            this.palBaseInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.palBaseInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palBaseInfo.Location = new System.Drawing.Point(0, 0);
            this.palBaseInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.palBaseInfo.Name = "palBaseInfo";
            this.palBaseInfo.Padding = new System.Windows.Forms.Padding(16, 4, 16, 16);
            this.palBaseInfo.Size = new System.Drawing.Size(1028, 551);
            this.palBaseInfo.TabIndex = 4;
            // 
            // palPriceInfo
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.palPriceInfo.BorderRenderStyle = tBorderRenderStyle4;
            this.palPriceInfo.Controls.Add(this.palBox);
            this.palPriceInfo.Controls.Add(this.palNavigationTitle);
            this.palPriceInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.palPriceInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palPriceInfo.Location = new System.Drawing.Point(16, 181);
            this.palPriceInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.palPriceInfo.Name = "palPriceInfo";
            this.palPriceInfo.Size = new System.Drawing.Size(996, 354);
            this.palPriceInfo.TabIndex = 1;
            // 
            // palBox
            // 
            this.palBox.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.palBox.BorderRenderStyle = tBorderRenderStyle5;
            this.palBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.palBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palBox.Location = new System.Drawing.Point(0, 37);
            this.palBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 4);
            this.palBox.Name = "palBox";
            this.palBox.Size = new System.Drawing.Size(996, 317);
            this.palBox.TabIndex = 104;
            // 
            // palNavigationTitle
            // 
            this.palNavigationTitle.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.palNavigationTitle.BorderRenderStyle = tBorderRenderStyle6;
            this.palNavigationTitle.Controls.Add(this.palNegFile);
            this.palNavigationTitle.Controls.Add(this.panelEx3);
            this.palNavigationTitle.Controls.Add(this.palAttachmentFile);
            this.palNavigationTitle.Controls.Add(this.panelEx7);
            this.palNavigationTitle.Controls.Add(this.palResponseFile);
            this.palNavigationTitle.Controls.Add(this.panelEx2);
            this.palNavigationTitle.Controls.Add(this.palSubjectInfo);
            this.palNavigationTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.palNavigationTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.palNavigationTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.palNavigationTitle.Location = new System.Drawing.Point(0, 0);
            this.palNavigationTitle.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.palNavigationTitle.Name = "palNavigationTitle";
            this.palNavigationTitle.Size = new System.Drawing.Size(996, 37);
            this.palNavigationTitle.TabIndex = 103;
            // 
            // palNegFile
            // 
            this.palNegFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.palNegFile.BorderRenderStyle = tBorderRenderStyle7;
            this.palNegFile.Controls.Add(this.palNegBottomLine);
            this.palNegFile.Controls.Add(this.labNegFile);
            this.palNegFile.Controls.Add(this.palNegTipLine);
            this.palNegFile.Dock = System.Windows.Forms.DockStyle.Left;
            this.palNegFile.Location = new System.Drawing.Point(402, 0);
            this.palNegFile.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.palNegFile.Name = "palNegFile";
            this.palNegFile.Size = new System.Drawing.Size(124, 37);
            this.palNegFile.TabIndex = 27;
            // 
            // palNegBottomLine
            // 
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            this.palNegBottomLine.BorderRenderStyle = tBorderRenderStyle8;
            this.palNegBottomLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palNegBottomLine.Location = new System.Drawing.Point(0, 36);
            this.palNegBottomLine.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.palNegBottomLine.Name = "palNegBottomLine";
            this.palNegBottomLine.Size = new System.Drawing.Size(124, 1);
            this.palNegBottomLine.TabIndex = 3;
            this.palNegBottomLine.Tag = "Bot";
            // 
            // labNegFile
            // 
            this.labNegFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labNegFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.labNegFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labNegFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.labNegFile.Location = new System.Drawing.Point(0, 2);
            this.labNegFile.Name = "labNegFile";
            this.labNegFile.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.labNegFile.Size = new System.Drawing.Size(124, 36);
            this.labNegFile.TabIndex = 1;
            this.labNegFile.Text = "谈判文件";
            this.labNegFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labNegFile.Click += new System.EventHandler(this.labNegFile_Click);
            // 
            // palNegTipLine
            // 
            tBorderRenderStyle9.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(172)))));
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            this.palNegTipLine.BorderRenderStyle = tBorderRenderStyle9;
            this.palNegTipLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.palNegTipLine.Location = new System.Drawing.Point(0, 0);
            this.palNegTipLine.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.palNegTipLine.Name = "palNegTipLine";
            this.palNegTipLine.Size = new System.Drawing.Size(124, 2);
            this.palNegTipLine.TabIndex = 2;
            this.palNegTipLine.Visible = false;
            // 
            // panelEx3
            // 
            tBorderRenderStyle10.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle10;
            this.panelEx3.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx3.Location = new System.Drawing.Point(398, 0);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(4, 37);
            this.panelEx3.TabIndex = 26;
            // 
            // palAttachmentFile
            // 
            this.palAttachmentFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.palAttachmentFile.BorderRenderStyle = tBorderRenderStyle11;
            this.palAttachmentFile.Controls.Add(this.palAFBottomLine);
            this.palAttachmentFile.Controls.Add(this.labAttachmentFile);
            this.palAttachmentFile.Controls.Add(this.palAFTipLine);
            this.palAttachmentFile.Dock = System.Windows.Forms.DockStyle.Left;
            this.palAttachmentFile.Location = new System.Drawing.Point(274, 0);
            this.palAttachmentFile.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.palAttachmentFile.Name = "palAttachmentFile";
            this.palAttachmentFile.Size = new System.Drawing.Size(124, 37);
            this.palAttachmentFile.TabIndex = 8;
            // 
            // palAFBottomLine
            // 
            tBorderRenderStyle12.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            this.palAFBottomLine.BorderRenderStyle = tBorderRenderStyle12;
            this.palAFBottomLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palAFBottomLine.Location = new System.Drawing.Point(0, 36);
            this.palAFBottomLine.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.palAFBottomLine.Name = "palAFBottomLine";
            this.palAFBottomLine.Size = new System.Drawing.Size(124, 1);
            this.palAFBottomLine.TabIndex = 3;
            this.palAFBottomLine.Tag = "Bot";
            // 
            // labAttachmentFile
            // 
            this.labAttachmentFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labAttachmentFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.labAttachmentFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labAttachmentFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.labAttachmentFile.Location = new System.Drawing.Point(0, 2);
            this.labAttachmentFile.Name = "labAttachmentFile";
            this.labAttachmentFile.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.labAttachmentFile.Size = new System.Drawing.Size(124, 36);
            this.labAttachmentFile.TabIndex = 1;
            this.labAttachmentFile.Text = "附件";
            this.labAttachmentFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labAttachmentFile.Click += new System.EventHandler(this.labAttachmentFile_Click);
            // 
            // palAFTipLine
            // 
            tBorderRenderStyle13.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(172)))));
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            this.palAFTipLine.BorderRenderStyle = tBorderRenderStyle13;
            this.palAFTipLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.palAFTipLine.Location = new System.Drawing.Point(0, 0);
            this.palAFTipLine.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.palAFTipLine.Name = "palAFTipLine";
            this.palAFTipLine.Size = new System.Drawing.Size(124, 2);
            this.palAFTipLine.TabIndex = 2;
            this.palAFTipLine.Visible = false;
            // 
            // panelEx7
            // 
            tBorderRenderStyle14.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            tBorderRenderStyle14.LineWidth = 1F;
            tBorderRenderStyle14.ShowLeftLine = false;
            tBorderRenderStyle14.ShowRightLine = false;
            tBorderRenderStyle14.ShowTopLine = false;
            this.panelEx7.BorderRenderStyle = tBorderRenderStyle14;
            this.panelEx7.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx7.Location = new System.Drawing.Point(270, 0);
            this.panelEx7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new System.Drawing.Size(4, 37);
            this.panelEx7.TabIndex = 24;
            // 
            // palResponseFile
            // 
            this.palResponseFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            tBorderRenderStyle15.LineWidth = 1F;
            tBorderRenderStyle15.ShowBottomLine = false;
            tBorderRenderStyle15.ShowLeftLine = false;
            tBorderRenderStyle15.ShowRightLine = false;
            tBorderRenderStyle15.ShowTopLine = false;
            this.palResponseFile.BorderRenderStyle = tBorderRenderStyle15;
            this.palResponseFile.Controls.Add(this.palRSBottomLine);
            this.palResponseFile.Controls.Add(this.labResponseFile);
            this.palResponseFile.Controls.Add(this.palRSTipLine);
            this.palResponseFile.Dock = System.Windows.Forms.DockStyle.Left;
            this.palResponseFile.Location = new System.Drawing.Point(137, 0);
            this.palResponseFile.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.palResponseFile.Name = "palResponseFile";
            this.palResponseFile.Size = new System.Drawing.Size(133, 37);
            this.palResponseFile.TabIndex = 7;
            // 
            // palRSBottomLine
            // 
            tBorderRenderStyle16.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            tBorderRenderStyle16.LineWidth = 1F;
            tBorderRenderStyle16.ShowLeftLine = false;
            tBorderRenderStyle16.ShowRightLine = false;
            this.palRSBottomLine.BorderRenderStyle = tBorderRenderStyle16;
            this.palRSBottomLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palRSBottomLine.Location = new System.Drawing.Point(0, 36);
            this.palRSBottomLine.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.palRSBottomLine.Name = "palRSBottomLine";
            this.palRSBottomLine.Size = new System.Drawing.Size(133, 1);
            this.palRSBottomLine.TabIndex = 4;
            this.palRSBottomLine.Tag = "Bot";
            // 
            // labResponseFile
            // 
            this.labResponseFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labResponseFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.labResponseFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labResponseFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.labResponseFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labResponseFile.Location = new System.Drawing.Point(0, 2);
            this.labResponseFile.Name = "labResponseFile";
            this.labResponseFile.Padding = new System.Windows.Forms.Padding(23, 0, 23, 0);
            this.labResponseFile.Size = new System.Drawing.Size(133, 36);
            this.labResponseFile.TabIndex = 1;
            this.labResponseFile.Text = "应答文件";
            this.labResponseFile.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labResponseFile.Click += new System.EventHandler(this.labResponseFile_Click);
            // 
            // palRSTipLine
            // 
            tBorderRenderStyle17.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(172)))));
            tBorderRenderStyle17.LineWidth = 1F;
            tBorderRenderStyle17.ShowLeftLine = false;
            tBorderRenderStyle17.ShowRightLine = false;
            this.palRSTipLine.BorderRenderStyle = tBorderRenderStyle17;
            this.palRSTipLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.palRSTipLine.Location = new System.Drawing.Point(0, 0);
            this.palRSTipLine.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.palRSTipLine.Name = "palRSTipLine";
            this.palRSTipLine.Size = new System.Drawing.Size(133, 2);
            this.palRSTipLine.TabIndex = 2;
            this.palRSTipLine.Visible = false;
            // 
            // panelEx2
            // 
            tBorderRenderStyle18.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            tBorderRenderStyle18.LineWidth = 1F;
            tBorderRenderStyle18.ShowLeftLine = false;
            tBorderRenderStyle18.ShowRightLine = false;
            tBorderRenderStyle18.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle18;
            this.panelEx2.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx2.Location = new System.Drawing.Point(133, 0);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(4, 37);
            this.panelEx2.TabIndex = 25;
            // 
            // palSubjectInfo
            // 
            tBorderRenderStyle19.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            tBorderRenderStyle19.LineWidth = 1F;
            tBorderRenderStyle19.ShowBottomLine = false;
            tBorderRenderStyle19.ShowLeftLine = false;
            tBorderRenderStyle19.ShowRightLine = false;
            tBorderRenderStyle19.ShowTopLine = false;
            this.palSubjectInfo.BorderRenderStyle = tBorderRenderStyle19;
            this.palSubjectInfo.Controls.Add(this.palSIBottomLine);
            this.palSubjectInfo.Controls.Add(this.labSubjectInfo);
            this.palSubjectInfo.Controls.Add(this.palSITipLine);
            this.palSubjectInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.palSubjectInfo.Location = new System.Drawing.Point(0, 0);
            this.palSubjectInfo.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.palSubjectInfo.Name = "palSubjectInfo";
            this.palSubjectInfo.Size = new System.Drawing.Size(133, 37);
            this.palSubjectInfo.TabIndex = 4;
            // 
            // palSIBottomLine
            // 
            tBorderRenderStyle20.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            tBorderRenderStyle20.LineWidth = 1F;
            tBorderRenderStyle20.ShowLeftLine = false;
            tBorderRenderStyle20.ShowRightLine = false;
            this.palSIBottomLine.BorderRenderStyle = tBorderRenderStyle20;
            this.palSIBottomLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palSIBottomLine.Location = new System.Drawing.Point(0, 36);
            this.palSIBottomLine.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.palSIBottomLine.Name = "palSIBottomLine";
            this.palSIBottomLine.Size = new System.Drawing.Size(133, 1);
            this.palSIBottomLine.TabIndex = 5;
            this.palSIBottomLine.Tag = "Bot";
            this.palSIBottomLine.Visible = false;
            // 
            // labSubjectInfo
            // 
            this.labSubjectInfo.BackColor = System.Drawing.Color.Transparent;
            this.labSubjectInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labSubjectInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.labSubjectInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labSubjectInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.labSubjectInfo.Image = global::WELRITEC.NonTenderQuotedPrice.Properties.Resources.snow;
            this.labSubjectInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labSubjectInfo.Location = new System.Drawing.Point(0, 2);
            this.labSubjectInfo.Name = "labSubjectInfo";
            this.labSubjectInfo.Padding = new System.Windows.Forms.Padding(12, 0, 12, 0);
            this.labSubjectInfo.Size = new System.Drawing.Size(133, 35);
            this.labSubjectInfo.TabIndex = 1;
            this.labSubjectInfo.Text = "报价物资明细";
            this.labSubjectInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labSubjectInfo.Click += new System.EventHandler(this.labSubjectInfo_Click);
            // 
            // palSITipLine
            // 
            tBorderRenderStyle21.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(172)))));
            tBorderRenderStyle21.LineWidth = 1F;
            tBorderRenderStyle21.ShowLeftLine = false;
            tBorderRenderStyle21.ShowRightLine = false;
            this.palSITipLine.BorderRenderStyle = tBorderRenderStyle21;
            this.palSITipLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.palSITipLine.Location = new System.Drawing.Point(0, 0);
            this.palSITipLine.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.palSITipLine.Name = "palSITipLine";
            this.palSITipLine.Size = new System.Drawing.Size(133, 2);
            this.palSITipLine.TabIndex = 2;
            // 
            // palProInfo
            // 
            tBorderRenderStyle22.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            tBorderRenderStyle22.LineWidth = 1F;
            tBorderRenderStyle22.ShowBottomLine = false;
            tBorderRenderStyle22.ShowLeftLine = false;
            tBorderRenderStyle22.ShowRightLine = false;
            tBorderRenderStyle22.ShowTopLine = false;
            this.palProInfo.BorderRenderStyle = tBorderRenderStyle22;
            this.palProInfo.Controls.Add(this.panelEx1);
            this.palProInfo.Controls.Add(this.palPriceTime);
            this.palProInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.palProInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.palProInfo.Location = new System.Drawing.Point(16, 42);
            this.palProInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.palProInfo.Name = "palProInfo";
            this.palProInfo.Padding = new System.Windows.Forms.Padding(0, 12, 0, 0);
            this.palProInfo.Size = new System.Drawing.Size(996, 139);
            this.palProInfo.TabIndex = 0;
            this.palProInfo.Paint += new System.Windows.Forms.PaintEventHandler(this.palProInfo_Paint);
            // 
            // panelEx1
            // 
            this.panelEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            tBorderRenderStyle23.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle23.LineWidth = 1F;
            tBorderRenderStyle23.ShowBottomLine = false;
            tBorderRenderStyle23.ShowLeftLine = false;
            tBorderRenderStyle23.ShowRightLine = false;
            tBorderRenderStyle23.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle23;
            this.panelEx1.Controls.Add(this.panelEx8);
            this.panelEx1.Controls.Add(this.labelRound7);
            this.panelEx1.Controls.Add(this.panelEx9);
            this.panelEx1.Controls.Add(this.LRquoteValidity);
            this.panelEx1.Controls.Add(this.labelRound4);
            this.panelEx1.Controls.Add(this.panelEx5);
            this.panelEx1.Controls.Add(this.LRisContainsFreight);
            this.panelEx1.Controls.Add(this.labelRound3);
            this.panelEx1.Controls.Add(this.panelEx4);
            this.panelEx1.Controls.Add(this.LRpayType);
            this.panelEx1.Controls.Add(this.labContact);
            this.panelEx1.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelEx1.Location = new System.Drawing.Point(3, 107);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(5, 1, 0, 1);
            this.panelEx1.Size = new System.Drawing.Size(989, 24);
            this.panelEx1.TabIndex = 19;
            // 
            // panelEx8
            // 
            this.panelEx8.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle24.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            tBorderRenderStyle24.LineWidth = 1F;
            tBorderRenderStyle24.ShowLeftLine = false;
            tBorderRenderStyle24.ShowRightLine = false;
            tBorderRenderStyle24.ShowTopLine = false;
            this.panelEx8.BorderRenderStyle = tBorderRenderStyle24;
            this.panelEx8.Controls.Add(this.FLPPriceExplainFile);
            this.panelEx8.Controls.Add(this.palFileMore);
            this.panelEx8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx8.Location = new System.Drawing.Point(663, 1);
            this.panelEx8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx8.Name = "panelEx8";
            this.panelEx8.Size = new System.Drawing.Size(326, 22);
            this.panelEx8.TabIndex = 25;
            // 
            // FLPPriceExplainFile
            // 
            this.FLPPriceExplainFile.Cursor = System.Windows.Forms.Cursors.Default;
            this.FLPPriceExplainFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FLPPriceExplainFile.Location = new System.Drawing.Point(0, 0);
            this.FLPPriceExplainFile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.FLPPriceExplainFile.Name = "FLPPriceExplainFile";
            this.FLPPriceExplainFile.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.FLPPriceExplainFile.Size = new System.Drawing.Size(277, 22);
            this.FLPPriceExplainFile.TabIndex = 3;
            this.FLPPriceExplainFile.WrapContents = false;
            // 
            // palFileMore
            // 
            tBorderRenderStyle25.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            tBorderRenderStyle25.LineWidth = 1F;
            tBorderRenderStyle25.ShowBottomLine = false;
            tBorderRenderStyle25.ShowLeftLine = false;
            tBorderRenderStyle25.ShowRightLine = false;
            tBorderRenderStyle25.ShowTopLine = false;
            this.palFileMore.BorderRenderStyle = tBorderRenderStyle25;
            this.palFileMore.Controls.Add(this.lblFileListMore);
            this.palFileMore.Cursor = System.Windows.Forms.Cursors.Default;
            this.palFileMore.Dock = System.Windows.Forms.DockStyle.Right;
            this.palFileMore.Location = new System.Drawing.Point(277, 0);
            this.palFileMore.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.palFileMore.Name = "palFileMore";
            this.palFileMore.Size = new System.Drawing.Size(49, 22);
            this.palFileMore.TabIndex = 0;
            this.palFileMore.Visible = false;
            // 
            // lblFileListMore
            // 
            this.lblFileListMore.AutoSize = true;
            this.lblFileListMore.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblFileListMore.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblFileListMore.Location = new System.Drawing.Point(6, -1);
            this.lblFileListMore.Name = "lblFileListMore";
            this.lblFileListMore.Size = new System.Drawing.Size(25, 17);
            this.lblFileListMore.TabIndex = 0;
            this.lblFileListMore.Text = ". . .";
            this.lblFileListMore.Click += new System.EventHandler(this.lblFileListMore_Click);
            // 
            // labelRound7
            // 
            this.labelRound7.AutoSize = true;
            this.labelRound7.BorderColor = System.Drawing.Color.White;
            this.labelRound7.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelRound7.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelRound7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.labelRound7.Location = new System.Drawing.Point(559, 1);
            this.labelRound7.Name = "labelRound7";
            this.labelRound7.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.labelRound7.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.TopLeftBottomLeft;
            this.labelRound7.Size = new System.Drawing.Size(104, 18);
            this.labelRound7.TabIndex = 18;
            this.labelRound7.Text = "   报价说明文件：";
            this.labelRound7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelEx9
            // 
            this.panelEx9.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle26.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            tBorderRenderStyle26.LineWidth = 1F;
            tBorderRenderStyle26.ShowBottomLine = false;
            tBorderRenderStyle26.ShowLeftLine = false;
            tBorderRenderStyle26.ShowTopLine = false;
            this.panelEx9.BorderRenderStyle = tBorderRenderStyle26;
            this.panelEx9.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelEx9.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx9.Location = new System.Drawing.Point(536, 1);
            this.panelEx9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx9.MaximumSize = new System.Drawing.Size(23, 20);
            this.panelEx9.MinimumSize = new System.Drawing.Size(1, 20);
            this.panelEx9.Name = "panelEx9";
            this.panelEx9.Size = new System.Drawing.Size(23, 20);
            this.panelEx9.TabIndex = 26;
            // 
            // LRquoteValidity
            // 
            this.LRquoteValidity.AutoSize = true;
            this.LRquoteValidity.BackColor = System.Drawing.Color.Transparent;
            this.LRquoteValidity.BorderColor = System.Drawing.Color.Transparent;
            this.LRquoteValidity.Dock = System.Windows.Forms.DockStyle.Left;
            this.LRquoteValidity.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LRquoteValidity.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.LRquoteValidity.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LRquoteValidity.Location = new System.Drawing.Point(427, 1);
            this.LRquoteValidity.Name = "LRquoteValidity";
            this.LRquoteValidity.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.LRquoteValidity.Radius = 3;
            this.LRquoteValidity.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.TopLeftBottomLeft;
            this.LRquoteValidity.Size = new System.Drawing.Size(109, 18);
            this.LRquoteValidity.TabIndex = 3;
            this.LRquoteValidity.Text = "2020-02-02 08:00";
            this.LRquoteValidity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRound4
            // 
            this.labelRound4.AutoSize = true;
            this.labelRound4.BorderColor = System.Drawing.Color.White;
            this.labelRound4.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelRound4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelRound4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.labelRound4.Location = new System.Drawing.Point(331, 1);
            this.labelRound4.Name = "labelRound4";
            this.labelRound4.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.labelRound4.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.TopLeftBottomLeft;
            this.labelRound4.Size = new System.Drawing.Size(96, 18);
            this.labelRound4.TabIndex = 18;
            this.labelRound4.Text = "    报价有效期：";
            this.labelRound4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelEx5
            // 
            tBorderRenderStyle27.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            tBorderRenderStyle27.LineWidth = 1F;
            tBorderRenderStyle27.ShowBottomLine = false;
            tBorderRenderStyle27.ShowLeftLine = false;
            tBorderRenderStyle27.ShowTopLine = false;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle27;
            this.panelEx5.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx5.Location = new System.Drawing.Point(308, 1);
            this.panelEx5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx5.MaximumSize = new System.Drawing.Size(23, 20);
            this.panelEx5.MinimumSize = new System.Drawing.Size(1, 20);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(23, 20);
            this.panelEx5.TabIndex = 23;
            // 
            // LRisContainsFreight
            // 
            this.LRisContainsFreight.AutoSize = true;
            this.LRisContainsFreight.BackColor = System.Drawing.Color.Transparent;
            this.LRisContainsFreight.BorderColor = System.Drawing.Color.Transparent;
            this.LRisContainsFreight.Dock = System.Windows.Forms.DockStyle.Left;
            this.LRisContainsFreight.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LRisContainsFreight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.LRisContainsFreight.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LRisContainsFreight.Location = new System.Drawing.Point(288, 1);
            this.LRisContainsFreight.Name = "LRisContainsFreight";
            this.LRisContainsFreight.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.LRisContainsFreight.Radius = 3;
            this.LRisContainsFreight.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.TopLeftBottomLeft;
            this.LRisContainsFreight.Size = new System.Drawing.Size(20, 18);
            this.LRisContainsFreight.TabIndex = 3;
            this.LRisContainsFreight.Text = "是";
            this.LRisContainsFreight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRound3
            // 
            this.labelRound3.AutoSize = true;
            this.labelRound3.BorderColor = System.Drawing.Color.White;
            this.labelRound3.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelRound3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelRound3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.labelRound3.Location = new System.Drawing.Point(188, 1);
            this.labelRound3.Name = "labelRound3";
            this.labelRound3.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.labelRound3.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.TopLeftBottomLeft;
            this.labelRound3.Size = new System.Drawing.Size(100, 18);
            this.labelRound3.TabIndex = 18;
            this.labelRound3.Text = "     是否含运费：";
            this.labelRound3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelEx4
            // 
            tBorderRenderStyle28.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            tBorderRenderStyle28.LineWidth = 1F;
            tBorderRenderStyle28.ShowBottomLine = false;
            tBorderRenderStyle28.ShowLeftLine = false;
            tBorderRenderStyle28.ShowTopLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle28;
            this.panelEx4.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx4.Location = new System.Drawing.Point(165, 1);
            this.panelEx4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx4.MaximumSize = new System.Drawing.Size(23, 20);
            this.panelEx4.MinimumSize = new System.Drawing.Size(1, 20);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(23, 20);
            this.panelEx4.TabIndex = 22;
            // 
            // LRpayType
            // 
            this.LRpayType.AutoSize = true;
            this.LRpayType.BackColor = System.Drawing.Color.Transparent;
            this.LRpayType.BorderColor = System.Drawing.Color.Transparent;
            this.LRpayType.Dock = System.Windows.Forms.DockStyle.Left;
            this.LRpayType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LRpayType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.LRpayType.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LRpayType.Location = new System.Drawing.Point(73, 1);
            this.LRpayType.Name = "LRpayType";
            this.LRpayType.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.LRpayType.Radius = 3;
            this.LRpayType.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.TopLeftBottomLeft;
            this.LRpayType.Size = new System.Drawing.Size(92, 18);
            this.LRpayType.TabIndex = 3;
            this.LRpayType.Text = "货到验收后付款";
            this.LRpayType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labContact
            // 
            this.labContact.AutoSize = true;
            this.labContact.BorderColor = System.Drawing.Color.White;
            this.labContact.Dock = System.Windows.Forms.DockStyle.Left;
            this.labContact.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labContact.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.labContact.Location = new System.Drawing.Point(5, 1);
            this.labContact.Name = "labContact";
            this.labContact.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.labContact.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.TopLeftBottomLeft;
            this.labContact.Size = new System.Drawing.Size(68, 18);
            this.labContact.TabIndex = 18;
            this.labContact.Text = "付款方式：";
            this.labContact.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // palPriceTime
            // 
            this.palPriceTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            tBorderRenderStyle29.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle29.LineWidth = 1F;
            tBorderRenderStyle29.ShowBottomLine = false;
            tBorderRenderStyle29.ShowRightLine = false;
            tBorderRenderStyle29.ShowTopLine = false;
            this.palPriceTime.BorderRenderStyle = tBorderRenderStyle29;
            this.palPriceTime.Controls.Add(this.lblStatusTip);
            this.palPriceTime.Controls.Add(this.panel2);
            this.palPriceTime.Controls.Add(this.panel1);
            this.palPriceTime.Controls.Add(this.LRquoteEndTime);
            this.palPriceTime.Controls.Add(this.labelRound1);
            this.palPriceTime.Controls.Add(this.lblSubmitEndTime);
            this.palPriceTime.Controls.Add(this.lblPriceStatus);
            this.palPriceTime.Cursor = System.Windows.Forms.Cursors.Default;
            this.palPriceTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.palPriceTime.Location = new System.Drawing.Point(0, 12);
            this.palPriceTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.palPriceTime.Name = "palPriceTime";
            this.palPriceTime.Size = new System.Drawing.Size(996, 85);
            this.palPriceTime.TabIndex = 2;
            // 
            // lblStatusTip
            // 
            this.lblStatusTip.AutoSize = true;
            this.lblStatusTip.BackColor = System.Drawing.Color.Transparent;
            this.lblStatusTip.BorderColor = System.Drawing.Color.Transparent;
            this.lblStatusTip.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblStatusTip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblStatusTip.Image = global::WELRITEC.NonTenderQuotedPrice.Properties.Resources.tip;
            this.lblStatusTip.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStatusTip.Location = new System.Drawing.Point(424, 34);
            this.lblStatusTip.Name = "lblStatusTip";
            this.lblStatusTip.Radius = 3;
            this.lblStatusTip.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.TopLeftBottomLeft;
            this.lblStatusTip.Size = new System.Drawing.Size(96, 17);
            this.lblStatusTip.TabIndex = 12;
            this.lblStatusTip.Text = "    报价截止剩余";
            this.lblStatusTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStatusTip.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.lblSave);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.lblSubmit);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.lblOfferRecord);
            this.panel2.Location = new System.Drawing.Point(659, 25);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(0, 2, 1, 2);
            this.panel2.Size = new System.Drawing.Size(322, 34);
            this.panel2.TabIndex = 11;
            // 
            // lblSave
            // 
            this.lblSave.BackColor = System.Drawing.Color.White;
            this.lblSave.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSave.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblSave.Location = new System.Drawing.Point(5, 2);
            this.lblSave.Name = "lblSave";
            this.lblSave.Radius = 0;
            this.lblSave.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.TopLeftBottomLeft;
            this.lblSave.Size = new System.Drawing.Size(100, 30);
            this.lblSave.TabIndex = 10;
            this.lblSave.Text = "保存";
            this.lblSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSave.Click += new System.EventHandler(this.lblSave_Click);
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(105, 2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(8, 30);
            this.panel3.TabIndex = 12;
            // 
            // lblSubmit
            // 
            this.lblSubmit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblSubmit.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSubmit.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblSubmit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSubmit.ForeColor = System.Drawing.Color.White;
            this.lblSubmit.Location = new System.Drawing.Point(113, 2);
            this.lblSubmit.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblSubmit.Name = "lblSubmit";
            this.lblSubmit.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.TopLeftBottomLeft;
            this.lblSubmit.Size = new System.Drawing.Size(100, 30);
            this.lblSubmit.TabIndex = 8;
            this.lblSubmit.Tag = "submit";
            this.lblSubmit.Text = "生成报价单提交";
            this.lblSubmit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSubmit.Click += new System.EventHandler(this.lblSubmit_Click);
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(213, 2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(8, 30);
            this.panel4.TabIndex = 13;
            // 
            // lblOfferRecord
            // 
            this.lblOfferRecord.BackColor = System.Drawing.Color.White;
            this.lblOfferRecord.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblOfferRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOfferRecord.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblOfferRecord.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblOfferRecord.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblOfferRecord.Location = new System.Drawing.Point(221, 2);
            this.lblOfferRecord.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblOfferRecord.Name = "lblOfferRecord";
            this.lblOfferRecord.Radius = 0;
            this.lblOfferRecord.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.TopLeftBottomLeft;
            this.lblOfferRecord.Size = new System.Drawing.Size(100, 30);
            this.lblOfferRecord.TabIndex = 11;
            this.lblOfferRecord.Text = "报价记录";
            this.lblOfferRecord.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOfferRecord.Click += new System.EventHandler(this.lblOfferRecord_Click);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(421, 47);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(1);
            this.panel1.Size = new System.Drawing.Size(196, 31);
            this.panel1.TabIndex = 9;
            // 
            // LRquoteEndTime
            // 
            this.LRquoteEndTime.AutoSize = true;
            this.LRquoteEndTime.BackColor = System.Drawing.Color.Transparent;
            this.LRquoteEndTime.BorderColor = System.Drawing.Color.Transparent;
            this.LRquoteEndTime.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LRquoteEndTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.LRquoteEndTime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LRquoteEndTime.Location = new System.Drawing.Point(106, 48);
            this.LRquoteEndTime.Name = "LRquoteEndTime";
            this.LRquoteEndTime.Radius = 3;
            this.LRquoteEndTime.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.TopLeftBottomLeft;
            this.LRquoteEndTime.Size = new System.Drawing.Size(124, 20);
            this.LRquoteEndTime.TabIndex = 3;
            this.LRquoteEndTime.Text = "2020-02-02 08:00";
            this.LRquoteEndTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelRound1
            // 
            this.labelRound1.AutoSize = true;
            this.labelRound1.BackColor = System.Drawing.Color.Transparent;
            this.labelRound1.BorderColor = System.Drawing.Color.Transparent;
            this.labelRound1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelRound1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.labelRound1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelRound1.Location = new System.Drawing.Point(424, 20);
            this.labelRound1.Name = "labelRound1";
            this.labelRound1.Radius = 3;
            this.labelRound1.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.TopLeftBottomLeft;
            this.labelRound1.Size = new System.Drawing.Size(80, 17);
            this.labelRound1.TabIndex = 3;
            this.labelRound1.Text = "报价截止剩余";
            this.labelRound1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSubmitEndTime
            // 
            this.lblSubmitEndTime.AutoSize = true;
            this.lblSubmitEndTime.BackColor = System.Drawing.Color.Transparent;
            this.lblSubmitEndTime.BorderColor = System.Drawing.Color.Transparent;
            this.lblSubmitEndTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSubmitEndTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblSubmitEndTime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSubmitEndTime.Location = new System.Drawing.Point(109, 19);
            this.lblSubmitEndTime.Name = "lblSubmitEndTime";
            this.lblSubmitEndTime.Radius = 3;
            this.lblSubmitEndTime.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.TopLeftBottomLeft;
            this.lblSubmitEndTime.Size = new System.Drawing.Size(80, 17);
            this.lblSubmitEndTime.TabIndex = 3;
            this.lblSubmitEndTime.Text = "报价截止时间";
            this.lblSubmitEndTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPriceStatus
            // 
            this.lblPriceStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(187)))), ((int)(((byte)(71)))));
            this.lblPriceStatus.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(187)))), ((int)(((byte)(71)))));
            this.lblPriceStatus.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblPriceStatus.ForeColor = System.Drawing.Color.White;
            this.lblPriceStatus.Location = new System.Drawing.Point(22, 30);
            this.lblPriceStatus.Name = "lblPriceStatus";
            this.lblPriceStatus.Radius = 3;
            this.lblPriceStatus.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.TopLeftBottomLeft;
            this.lblPriceStatus.Size = new System.Drawing.Size(50, 25);
            this.lblPriceStatus.TabIndex = 2;
            this.lblPriceStatus.Text = "已报价";
            this.lblPriceStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // palTotalPrice
            // 
            this.palTotalPrice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            tBorderRenderStyle30.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            tBorderRenderStyle30.LineWidth = 1F;
            tBorderRenderStyle30.ShowBottomLine = false;
            tBorderRenderStyle30.ShowLeftLine = false;
            tBorderRenderStyle30.ShowRightLine = false;
            this.palTotalPrice.BorderRenderStyle = tBorderRenderStyle30;
            this.palTotalPrice.Controls.Add(this.labOfferTotalChinese);
            this.palTotalPrice.Controls.Add(this.labOfferTotal);
            this.palTotalPrice.Controls.Add(this.labelRound2);
            this.palTotalPrice.Cursor = System.Windows.Forms.Cursors.Default;
            this.palTotalPrice.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.palTotalPrice.Location = new System.Drawing.Point(0, 551);
            this.palTotalPrice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.palTotalPrice.Name = "palTotalPrice";
            this.palTotalPrice.Padding = new System.Windows.Forms.Padding(16, 14, 0, 0);
            this.palTotalPrice.Size = new System.Drawing.Size(1028, 48);
            this.palTotalPrice.TabIndex = 5;
            // 
            // labOfferTotalChinese
            // 
            this.labOfferTotalChinese.AutoSize = true;
            this.labOfferTotalChinese.BackColor = System.Drawing.Color.Transparent;
            this.labOfferTotalChinese.BorderColor = System.Drawing.Color.Transparent;
            this.labOfferTotalChinese.Dock = System.Windows.Forms.DockStyle.Left;
            this.labOfferTotalChinese.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labOfferTotalChinese.ForeColor = System.Drawing.Color.Red;
            this.labOfferTotalChinese.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labOfferTotalChinese.Location = new System.Drawing.Point(190, 14);
            this.labOfferTotalChinese.Name = "labOfferTotalChinese";
            this.labOfferTotalChinese.Radius = 3;
            this.labOfferTotalChinese.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.TopLeftBottomLeft;
            this.labOfferTotalChinese.Size = new System.Drawing.Size(292, 21);
            this.labOfferTotalChinese.TabIndex = 4;
            this.labOfferTotalChinese.Text = "(大写：捌万柒仟玖佰肆拾壹元壹角贰分)";
            this.labOfferTotalChinese.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labOfferTotal
            // 
            this.labOfferTotal.AutoSize = true;
            this.labOfferTotal.BackColor = System.Drawing.Color.Transparent;
            this.labOfferTotal.BorderColor = System.Drawing.Color.Transparent;
            this.labOfferTotal.Dock = System.Windows.Forms.DockStyle.Left;
            this.labOfferTotal.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labOfferTotal.ForeColor = System.Drawing.Color.Red;
            this.labOfferTotal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labOfferTotal.Location = new System.Drawing.Point(105, 14);
            this.labOfferTotal.Name = "labOfferTotal";
            this.labOfferTotal.Radius = 3;
            this.labOfferTotal.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.TopLeftBottomLeft;
            this.labOfferTotal.Size = new System.Drawing.Size(85, 22);
            this.labOfferTotal.TabIndex = 4;
            this.labOfferTotal.Text = "87941.12";
            this.labOfferTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelRound2
            // 
            this.labelRound2.AutoSize = true;
            this.labelRound2.BackColor = System.Drawing.Color.Transparent;
            this.labelRound2.BorderColor = System.Drawing.Color.Transparent;
            this.labelRound2.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelRound2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labelRound2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labelRound2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelRound2.Location = new System.Drawing.Point(16, 14);
            this.labelRound2.Name = "labelRound2";
            this.labelRound2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.labelRound2.Radius = 3;
            this.labelRound2.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.TopLeftBottomLeft;
            this.labelRound2.Size = new System.Drawing.Size(89, 20);
            this.labelRound2.TabIndex = 4;
            this.labelRound2.Text = "总报价(元)：";
            this.labelRound2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmsStageListMore
            // 
            this.cmsStageListMore.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsStageListMore.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsStageListMore.Name = "cmsBiddingListMore";
            this.cmsStageListMore.Size = new System.Drawing.Size(61, 4);
            this.cmsStageListMore.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsStageListMore_ItemClicked);
            // 
            // cmsFileListMore
            // 
            this.cmsFileListMore.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsFileListMore.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsFileListMore.Name = "cmsBiddingListMore";
            this.cmsFileListMore.Size = new System.Drawing.Size(61, 4);
            this.cmsFileListMore.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsFileListMore_ItemClicked);
            // 
            // pnlFormLoading
            // 
            this.pnlFormLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlFormLoading.BackColor = System.Drawing.Color.White;
            this.pnlFormLoading.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(129)))));
            this.pnlFormLoading.BorderLineWidth = 1;
            this.pnlFormLoading.Controls.Add(this.pictureBox1);
            this.pnlFormLoading.Controls.Add(this.lblLoadingText);
            this.pnlFormLoading.Location = new System.Drawing.Point(24, 13);
            this.pnlFormLoading.Name = "pnlFormLoading";
            this.pnlFormLoading.Radius = 8;
            this.pnlFormLoading.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(129)))));
            this.pnlFormLoading.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.pnlFormLoading.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlFormLoading.Size = new System.Drawing.Size(205, 48);
            this.pnlFormLoading.TabIndex = 106;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::WELRITEC.NonTenderQuotedPrice.Properties.Resources.loading;
            this.pictureBox1.Location = new System.Drawing.Point(11, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 24;
            this.pictureBox1.TabStop = false;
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
            // panMain
            // 
            tBorderRenderStyle31.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            tBorderRenderStyle31.LineWidth = 0F;
            tBorderRenderStyle31.ShowBottomLine = false;
            tBorderRenderStyle31.ShowLeftLine = false;
            tBorderRenderStyle31.ShowRightLine = false;
            tBorderRenderStyle31.ShowTopLine = false;
            this.panMain.BorderRenderStyle = tBorderRenderStyle31;
            this.panMain.Controls.Add(this._ctrlFileUpAndDowm);
            this.panMain.Controls.Add(this.palBaseInfo);
            this.panMain.Controls.Add(this.palTotalPrice);
            this.panMain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panMain.Location = new System.Drawing.Point(0, 0);
            this.panMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panMain.Name = "panMain";
            this.panMain.Size = new System.Drawing.Size(1028, 599);
            this.panMain.TabIndex = 107;
            // 
            // _ctrlFileUpAndDowm
            // 
            this._ctrlFileUpAndDowm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.None)));
            this._ctrlFileUpAndDowm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(246)))), ((int)(((byte)(225)))));
            this._ctrlFileUpAndDowm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this._ctrlFileUpAndDowm.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._ctrlFileUpAndDowm.Location = new System.Drawing.Point(261, 239);
            this._ctrlFileUpAndDowm.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this._ctrlFileUpAndDowm.Name = "_ctrlFileUpAndDowm";
            this._ctrlFileUpAndDowm.Size = new System.Drawing.Size(506, 120);
            this._ctrlFileUpAndDowm.TabIndex = 11;
            this._ctrlFileUpAndDowm.Visible = false;
            // 
            // panLoad
            // 
            this.panLoad.BackColor = System.Drawing.Color.Transparent;
            this.panLoad.Controls.Add(this.pnlFormLoading);
            this.panLoad.Location = new System.Drawing.Point(416, 284);
            this.panLoad.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panLoad.Name = "panLoad";
            this.panLoad.Padding = new System.Windows.Forms.Padding(1);
            this.panLoad.Size = new System.Drawing.Size(252, 75);
            this.panLoad.TabIndex = 107;
            // 
            // panSubLoading
            // 
            this.panSubLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panSubLoading.BackColor = System.Drawing.Color.White;
            this.panSubLoading.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(129)))));
            this.panSubLoading.BorderLineWidth = 1;
            this.panSubLoading.Controls.Add(this.pictureBox2);
            this.panSubLoading.Controls.Add(this.lblSubLoadingText);
            this.panSubLoading.Location = new System.Drawing.Point(412, 275);
            this.panSubLoading.Name = "panSubLoading";
            this.panSubLoading.Radius = 8;
            this.panSubLoading.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(129)))));
            this.panSubLoading.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.panSubLoading.RoundPadding = new System.Windows.Forms.Padding(0);
            this.panSubLoading.Size = new System.Drawing.Size(205, 48);
            this.panSubLoading.TabIndex = 108;
            this.panSubLoading.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = global::WELRITEC.NonTenderQuotedPrice.Properties.Resources.loading;
            this.pictureBox2.Location = new System.Drawing.Point(11, 9);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(32, 32);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 24;
            this.pictureBox2.TabStop = false;
            // 
            // lblSubLoadingText
            // 
            this.lblSubLoadingText.AutoEllipsis = true;
            this.lblSubLoadingText.BackColor = System.Drawing.Color.Transparent;
            this.lblSubLoadingText.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSubLoadingText.ForeColor = System.Drawing.Color.White;
            this.lblSubLoadingText.Location = new System.Drawing.Point(49, 15);
            this.lblSubLoadingText.Name = "lblSubLoadingText";
            this.lblSubLoadingText.Size = new System.Drawing.Size(153, 20);
            this.lblSubLoadingText.TabIndex = 23;
            this.lblSubLoadingText.Text = "加载数据中...";
            // 
            // pnlOfferTip
            // 
            this.pnlOfferTip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            tBorderRenderStyle32.LineWidth = 1F;
            tBorderRenderStyle32.ShowBottomLine = false;
            tBorderRenderStyle32.ShowLeftLine = false;
            tBorderRenderStyle32.ShowRightLine = false;
            tBorderRenderStyle32.ShowTopLine = false;
            this.pnlOfferTip.BorderRenderStyle = tBorderRenderStyle32;
            this.pnlOfferTip.Controls.Add(this.pnlPayFeeTip);
            this.pnlOfferTip.Location = new System.Drawing.Point(0, 0);
            this.pnlOfferTip.Name = "pnlOfferTip";
            this.pnlOfferTip.Size = new System.Drawing.Size(71, 35);
            this.pnlOfferTip.TabIndex = 109;
            // 
            // pnlPayFeeTip
            // 
            this.pnlPayFeeTip.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle33.LineWidth = 1F;
            this.pnlPayFeeTip.BorderRenderStyle = tBorderRenderStyle33;
            this.pnlPayFeeTip.Controls.Add(this.label1);
            this.pnlPayFeeTip.Controls.Add(this.btnSubmit);
            this.pnlPayFeeTip.Controls.Add(this.panelEx6);
            this.pnlPayFeeTip.Location = new System.Drawing.Point(168, 180);
            this.pnlPayFeeTip.Name = "pnlPayFeeTip";
            this.pnlPayFeeTip.Size = new System.Drawing.Size(402, 257);
            this.pnlPayFeeTip.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(30, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(347, 71);
            this.label1.TabIndex = 11;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSubmit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.btnSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSubmit.FlatAppearance.BorderSize = 0;
            this.btnSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSubmit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnSubmit.ForeColor = System.Drawing.Color.White;
            this.btnSubmit.Location = new System.Drawing.Point(99, 192);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(100, 34);
            this.btnSubmit.TabIndex = 9;
            this.btnSubmit.Text = "同意缴费";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // panelEx6
            // 
            this.panelEx6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            tBorderRenderStyle34.LineWidth = 1F;
            this.panelEx6.BorderRenderStyle = tBorderRenderStyle34;
            this.panelEx6.Controls.Add(this.label2);
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx6.Location = new System.Drawing.Point(0, 0);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(402, 30);
            this.panelEx6.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(3, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "收费提示";
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1028, 599);
            this.Controls.Add(this.pnlOfferTip);
            this.Controls.Add(this.panSubLoading);
            this.Controls.Add(this.panLoad);
            this.Controls.Add(this.panMain);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FrmMain";
            this.Text = "Form1";
            this.SizeChanged += new System.EventHandler(this.FrmMain_SizeChanged);
            this.pnlRoundList.ResumeLayout(false);
            this.pnlRoundMore.ResumeLayout(false);
            this.pnlRoundMore.PerformLayout();
            this.palBaseInfo.ResumeLayout(false);
            this.palPriceInfo.ResumeLayout(false);
            this.palNavigationTitle.ResumeLayout(false);
            this.palNegFile.ResumeLayout(false);
            this.palAttachmentFile.ResumeLayout(false);
            this.palResponseFile.ResumeLayout(false);
            this.palSubjectInfo.ResumeLayout(false);
            this.palProInfo.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.panelEx8.ResumeLayout(false);
            this.palFileMore.ResumeLayout(false);
            this.palFileMore.PerformLayout();
            this.palPriceTime.ResumeLayout(false);
            this.palPriceTime.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.palTotalPrice.ResumeLayout(false);
            this.palTotalPrice.PerformLayout();
            this.pnlFormLoading.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panMain.ResumeLayout(false);
            this.panLoad.ResumeLayout(false);
            this.panSubLoading.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnlOfferTip.ResumeLayout(false);
            this.pnlPayFeeTip.ResumeLayout(false);
            this.panelEx6.ResumeLayout(false);
            this.panelEx6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private Comm.Controls.VCL.PanelEx pnlRoundList;
        private System.Windows.Forms.FlowLayoutPanel flpRoundList;
        private Comm.Controls.VCL.PanelEx pnlRoundMore;
        private System.Windows.Forms.Label lblRoundListMore;
        private Comm.Controls.VCL.PanelEx palBaseInfo;
        private Comm.Controls.VCL.PanelEx palPriceInfo;
        private Comm.Controls.VCL.PanelEx palPriceTime;
        private Comm.Controls.VCL.LabelRound lblPriceStatus;
        private Comm.Controls.VCL.LabelRound LRquoteEndTime;
        private Comm.Controls.VCL.LabelRound lblSubmitEndTime;
        private Comm.Controls.VCL.LabelRound lblSubmit;
        private Comm.Controls.VCL.LabelRound LRpayType;
        private Comm.Controls.VCL.LabelRound labelRound3;
        private Comm.Controls.VCL.LabelRound labContact;
        private Comm.Controls.VCL.LabelRound labelRound7;
        private Comm.Controls.VCL.LabelRound LRquoteValidity;
        private Comm.Controls.VCL.LabelRound labelRound4;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private Comm.Controls.VCL.LabelRound LRisContainsFreight;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private Comm.Controls.VCL.PanelEx palTotalPrice;
        private Comm.Controls.VCL.LabelRound labOfferTotalChinese;
        private Comm.Controls.VCL.LabelRound labOfferTotal;
        private Comm.Controls.VCL.LabelRound labelRound2;
        private Comm.Controls.VCL.PanelEx palNavigationTitle;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private Comm.Controls.VCL.LabelRound lblSave;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private Comm.Controls.VCL.PanelEx palAttachmentFile;
        private System.Windows.Forms.Label labAttachmentFile;
        private Comm.Controls.VCL.PanelEx palAFTipLine;
        private Comm.Controls.VCL.PanelEx palResponseFile;
        private System.Windows.Forms.Label labResponseFile;
        private Comm.Controls.VCL.PanelEx palRSTipLine;
        private Comm.Controls.VCL.PanelEx palSubjectInfo;
        private System.Windows.Forms.Label labSubjectInfo;
        private Comm.Controls.VCL.PanelEx palSITipLine;
        private Comm.Controls.VCL.PanelEx palProInfo;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx panelEx7;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private Comm.Controls.VCL.PanelEx panMain;
        private Comm.Controls.VCL.PanelEx palBox;
        private Comm.Controls.VCL.PanelEx palAFBottomLine;
        private Comm.Controls.VCL.PanelEx palRSBottomLine;
        private Comm.Controls.VCL.PanelEx palSIBottomLine;
        private Comm.Controls.VCL.PanelEx palNegFile;
        private Comm.Controls.VCL.PanelEx palNegBottomLine;
        private System.Windows.Forms.Label labNegFile;
        private Comm.Controls.VCL.PanelEx palNegTipLine;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.ContextMenuStrip cmsStageListMore;
        private Comm.Controls.VCL.PanelRound pnlFormLoading;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblLoadingText;
        private Comm.Controls.VCL.LabelRound lblOfferRecord;
        private System.Windows.Forms.Panel panLoad;
        private Comm.Controls.VCL.PanelRound panSubLoading;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lblSubLoadingText;
        private View.Controls.CtrlFileUpAndDowm _ctrlFileUpAndDowm;
        private Comm.Controls.VCL.PanelEx panelEx8;
        private System.Windows.Forms.FlowLayoutPanel FLPPriceExplainFile;
        private Comm.Controls.VCL.PanelEx palFileMore;
        private System.Windows.Forms.Label lblFileListMore;
        private System.Windows.Forms.ContextMenuStrip cmsFileListMore;
        private Comm.Controls.VCL.PanelEx panelEx9;
        private Comm.Controls.VCL.LabelRound labelRound1;
        private Comm.Controls.VCL.PanelEx pnlOfferTip;
        private Comm.Controls.VCL.PanelEx pnlPayFeeTip;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSubmit;
        private Comm.Controls.VCL.PanelEx panelEx6;
        private System.Windows.Forms.Label label2;
        private Comm.Controls.VCL.LabelRound lblStatusTip;
    }
}
