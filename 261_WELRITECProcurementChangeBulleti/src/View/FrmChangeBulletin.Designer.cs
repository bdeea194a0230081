namespace WELRITEC.ProcurementChangeBulletion.View
{
    partial class FrmChangeBulletin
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
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmChangeBulletin));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.pnlInquiryCanSerch = new Comm.Controls.VCL.PanelEx();
            this.tbxEndTime = new System.Windows.Forms.DateTimePicker();
            this.tbxStartTime = new System.Windows.Forms.DateTimePicker();
            this.cobTenderType = new System.Windows.Forms.ComboBox();
            this.cobTenderMethod = new System.Windows.Forms.ComboBox();
            this.tbxBulletinName = new System.Windows.Forms.TextBox();
            this.tbxTenderNo = new System.Windows.Forms.TextBox();
            this.lblCencel = new Comm.Controls.VCL.LabelRound();
            this.tbxExecuteName = new System.Windows.Forms.TextBox();
            this.lblSerch = new Comm.Controls.VCL.LabelRound();
            this.label3 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lbltel = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlShowMain = new Comm.Controls.VCL.PanelEx();
            this.olvShowList = new ObjectListViewEx.FastObjectListView();
            this.olvTitle = new ObjectListViewEx.OLVColumn();
            this.descTaskRender = new ObjectListViewEx.DescribedTaskRendererEx();
            this.olvEndTime = new ObjectListViewEx.OLVColumn();
            this.ovlTenderMethod = new ObjectListViewEx.OLVColumn();
            this.olvEnter = new ObjectListViewEx.OLVColumn();
            this.hotItemStyle1 = new ObjectListViewEx.HotItemStyle();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.lblSerio = new System.Windows.Forms.Label();
            this.ctrlSearch1 = new WELRITEC.FormBase.Controls.CtrlSearch();
            this.ctrlPaging = new WELRITEC.FormBase.Controls.Paging.CtrlPaging();
            this.lblRefresh = new System.Windows.Forms.Label();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.lblName = new System.Windows.Forms.Label();
            this.lblBack = new Comm.Controls.VCL.LabelRound();
            this.pnlShowBulletin = new Comm.Controls.VCL.PanelEx();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.pnlLoading = new Comm.Controls.VCL.PanelRound();
            this.lblRetry = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblLoadingText = new System.Windows.Forms.Label();
            this.pnlNoData = new Comm.Controls.VCL.PanelEx();
            this.picNoData = new System.Windows.Forms.PictureBox();
            this.lblNoData = new System.Windows.Forms.Label();
            this.cmsHasReceive = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsAll = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsGetOver = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsNoGet = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsTime = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlBackGroud = new Comm.Controls.VCL.PanelEx();
            this.pnlMain.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlInquiryCanSerch.SuspendLayout();
            this.pnlShowMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvShowList)).BeginInit();
            this.panelEx4.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.pnlShowBulletin.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlNoData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNoData)).BeginInit();
            this.cmsHasReceive.SuspendLayout();
            this.pnlBackGroud.SuspendLayout();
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
            this.pnlMain.Controls.Add(this.panelEx2);
            this.pnlMain.Controls.Add(this.panelEx1);
            this.pnlMain.Controls.Add(this.pnlShowBulletin);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(906, 717);
            this.pnlMain.TabIndex = 2;
            // 
            // panelEx2
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx2.Controls.Add(this.pnlInquiryCanSerch);
            this.panelEx2.Controls.Add(this.pnlShowMain);
            this.panelEx2.Controls.Add(this.panelEx4);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(0, 40);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(906, 677);
            this.panelEx2.TabIndex = 120;
            // 
            // pnlInquiryCanSerch
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(228, 228, 228);
            tBorderRenderStyle3.LineWidth = 1F;
            this.pnlInquiryCanSerch.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlInquiryCanSerch.Controls.Add(this.tbxEndTime);
            this.pnlInquiryCanSerch.Controls.Add(this.tbxStartTime);
            this.pnlInquiryCanSerch.Controls.Add(this.cobTenderType);
            this.pnlInquiryCanSerch.Controls.Add(this.cobTenderMethod);
            this.pnlInquiryCanSerch.Controls.Add(this.tbxBulletinName);
            this.pnlInquiryCanSerch.Controls.Add(this.tbxTenderNo);
            this.pnlInquiryCanSerch.Controls.Add(this.lblCencel);
            this.pnlInquiryCanSerch.Controls.Add(this.tbxExecuteName);
            this.pnlInquiryCanSerch.Controls.Add(this.lblSerch);
            this.pnlInquiryCanSerch.Controls.Add(this.label3);
            this.pnlInquiryCanSerch.Controls.Add(this.label10);
            this.pnlInquiryCanSerch.Controls.Add(this.lbltel);
            this.pnlInquiryCanSerch.Controls.Add(this.label4);
            this.pnlInquiryCanSerch.Controls.Add(this.label14);
            this.pnlInquiryCanSerch.Controls.Add(this.label1);
            this.pnlInquiryCanSerch.Controls.Add(this.label2);
            this.pnlInquiryCanSerch.Location = new System.Drawing.Point(277, 37);
            this.pnlInquiryCanSerch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlInquiryCanSerch.Name = "pnlInquiryCanSerch";
            this.pnlInquiryCanSerch.Size = new System.Drawing.Size(350, 295);
            this.pnlInquiryCanSerch.TabIndex = 118;
            this.pnlInquiryCanSerch.Visible = false;
            // 
            // tbxEndTime
            // 
            this.tbxEndTime.CustomFormat = "yyyy-MM-dd";
            this.tbxEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.tbxEndTime.Location = new System.Drawing.Point(228, 222);
            this.tbxEndTime.Name = "tbxEndTime";
            this.tbxEndTime.Size = new System.Drawing.Size(110, 23);
            this.tbxEndTime.TabIndex = 7;
            this.tbxEndTime.ValueChanged += new System.EventHandler(this.tbxEndTime_ValueChanged);
            // 
            // tbxStartTime
            // 
            this.tbxStartTime.CustomFormat = "yyyy-MM-dd";
            this.tbxStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.tbxStartTime.Location = new System.Drawing.Point(98, 222);
            this.tbxStartTime.Name = "tbxStartTime";
            this.tbxStartTime.Size = new System.Drawing.Size(110, 23);
            this.tbxStartTime.TabIndex = 6;
            this.tbxStartTime.ValueChanged += new System.EventHandler(this.tbxStartTime_ValueChanged);
            // 
            // cobTenderType
            // 
            this.cobTenderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobTenderType.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cobTenderType.FormattingEnabled = true;
            this.cobTenderType.Location = new System.Drawing.Point(98, 137);
            this.cobTenderType.MaxDropDownItems = 9;
            this.cobTenderType.Name = "cobTenderType";
            this.cobTenderType.Size = new System.Drawing.Size(240, 25);
            this.cobTenderType.TabIndex = 4;
            // 
            // cobTenderMethod
            // 
            this.cobTenderMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobTenderMethod.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cobTenderMethod.FormattingEnabled = true;
            this.cobTenderMethod.Location = new System.Drawing.Point(98, 97);
            this.cobTenderMethod.MaxDropDownItems = 9;
            this.cobTenderMethod.Name = "cobTenderMethod";
            this.cobTenderMethod.Size = new System.Drawing.Size(240, 25);
            this.cobTenderMethod.TabIndex = 3;
            // 
            // tbxBulletinName
            // 
            this.tbxBulletinName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxBulletinName.Location = new System.Drawing.Point(98, 55);
            this.tbxBulletinName.MaxLength = 30;
            this.tbxBulletinName.Multiline = true;
            this.tbxBulletinName.Name = "tbxBulletinName";
            this.tbxBulletinName.Size = new System.Drawing.Size(240, 26);
            this.tbxBulletinName.TabIndex = 2;
            // 
            // tbxTenderNo
            // 
            this.tbxTenderNo.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxTenderNo.Location = new System.Drawing.Point(98, 11);
            this.tbxTenderNo.MaxLength = 30;
            this.tbxTenderNo.Multiline = true;
            this.tbxTenderNo.Name = "tbxTenderNo";
            this.tbxTenderNo.Size = new System.Drawing.Size(240, 26);
            this.tbxTenderNo.TabIndex = 1;
            // 
            // lblCencel
            // 
            this.lblCencel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblCencel.BackColor = System.Drawing.Color.White;
            this.lblCencel.BorderColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCencel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCencel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCencel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblCencel.Location = new System.Drawing.Point(179, 256);
            this.lblCencel.Name = "lblCencel";
            this.lblCencel.Radius = 0;
            this.lblCencel.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblCencel.Size = new System.Drawing.Size(100, 30);
            this.lblCencel.TabIndex = 126;
            this.lblCencel.Text = "取消";
            this.lblCencel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCencel.Click += new System.EventHandler(this.LblCencel_Click);
            // 
            // tbxExecuteName
            // 
            this.tbxExecuteName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tbxExecuteName.Location = new System.Drawing.Point(98, 179);
            this.tbxExecuteName.MaxLength = 30;
            this.tbxExecuteName.Multiline = true;
            this.tbxExecuteName.Name = "tbxExecuteName";
            this.tbxExecuteName.Size = new System.Drawing.Size(240, 26);
            this.tbxExecuteName.TabIndex = 5;
            // 
            // lblSerch
            // 
            this.lblSerch.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblSerch.BackColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblSerch.BorderColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblSerch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSerch.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblSerch.ForeColor = System.Drawing.Color.White;
            this.lblSerch.Location = new System.Drawing.Point(71, 256);
            this.lblSerch.Name = "lblSerch";
            this.lblSerch.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblSerch.Size = new System.Drawing.Size(100, 30);
            this.lblSerch.TabIndex = 125;
            this.lblSerch.Text = "搜索";
            this.lblSerch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSerch.Click += new System.EventHandler(this.LblSerch_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label3.Location = new System.Drawing.Point(211, 225);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(13, 17);
            this.label3.TabIndex = 107;
            this.label3.Text = "-";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label10.Location = new System.Drawing.Point(8, 58);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(92, 17);
            this.label10.TabIndex = 107;
            this.label10.Text = "变更公告名称：";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbltel
            // 
            this.lbltel.AutoSize = true;
            this.lbltel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lbltel.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lbltel.Location = new System.Drawing.Point(8, 17);
            this.lbltel.Name = "lbltel";
            this.lbltel.Size = new System.Drawing.Size(92, 17);
            this.lbltel.TabIndex = 107;
            this.lbltel.Text = "采购项目编号：";
            this.lbltel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label4.Location = new System.Drawing.Point(27, 140);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 17);
            this.label4.TabIndex = 110;
            this.label4.Text = "公开/邀请：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label14.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label14.Location = new System.Drawing.Point(8, 226);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(92, 17);
            this.label14.TabIndex = 110;
            this.label14.Text = "报价截止时间：";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label1.Location = new System.Drawing.Point(32, 100);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 110;
            this.label1.Text = "采购方式：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.label2.Location = new System.Drawing.Point(8, 182);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 17);
            this.label2.TabIndex = 110;
            this.label2.Text = "采购执行单位：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlShowMain
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlShowMain.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlShowMain.Controls.Add(this.olvShowList);
            this.pnlShowMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShowMain.Location = new System.Drawing.Point(0, 50);
            this.pnlShowMain.Name = "pnlShowMain";
            this.pnlShowMain.Size = new System.Drawing.Size(906, 627);
            this.pnlShowMain.TabIndex = 109;
            // 
            // olvShowList
            // 
            this.olvShowList.AllColumns.Add(this.olvTitle);
            this.olvShowList.AllColumns.Add(this.olvEndTime);
            this.olvShowList.AllColumns.Add(this.ovlTenderMethod);
            this.olvShowList.AllColumns.Add(this.olvEnter);
            this.olvShowList.AllowSelectNullItem = false;
            this.olvShowList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvShowList.CellEditUseWholeCell = false;
            this.olvShowList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvTitle,
            this.olvEndTime,
            this.ovlTenderMethod,
            this.olvEnter});
            this.olvShowList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvShowList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvShowList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvShowList.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvShowList.FullRowSelect = true;
            this.olvShowList.GridLineStyle.HasLeftLine = false;
            this.olvShowList.GridLineStyle.HasRightLine = false;
            this.olvShowList.GridLineStyle.HasTopLine = false;
            this.olvShowList.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.olvShowList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.olvShowList.HideSelection = false;
            this.olvShowList.HotItemStyle = this.hotItemStyle1;
            this.olvShowList.Location = new System.Drawing.Point(0, 0);
            this.olvShowList.Name = "olvShowList";
            this.olvShowList.RowHeight = 60;
            this.olvShowList.SelectedBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.olvShowList.SelectedForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvShowList.ShowGroups = false;
            this.olvShowList.Size = new System.Drawing.Size(906, 627);
            this.olvShowList.TabIndex = 2;
            this.olvShowList.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.olvShowList.UseCellFormatEvents = true;
            this.olvShowList.UseCompatibleStateImageBehavior = false;
            this.olvShowList.UseHotItem = true;
            this.olvShowList.View = System.Windows.Forms.View.Details;
            this.olvShowList.VirtualMode = true;
            this.olvShowList.FormatCell += new System.EventHandler<ObjectListViewEx.FormatCellEventArgs>(this.olvShowList_FormatCell);
            // 
            // olvTitle
            // 
            this.olvTitle.AspectName = "Title";
            this.olvTitle.FillsFreeSpace = true;
            this.olvTitle.ForeColor = System.Drawing.Color.Empty;
            this.olvTitle.Renderer = this.descTaskRender;
            this.olvTitle.Width = 500;
            // 
            // descTaskRender
            // 
            this.descTaskRender.CanWrap = true;
            this.descTaskRender.CellPadding = new System.Drawing.Rectangle(4, 6, 0, 0);
            this.descTaskRender.DescriptionAspectName = "Desc";
            this.descTaskRender.DescriptionColor = System.Drawing.Color.FromArgb(96, 98, 102);
            this.descTaskRender.DescriptionFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.descTaskRender.DescriptionSpacing = 6;
            this.descTaskRender.MinorDescriptionAspectName = "";
            this.descTaskRender.Offset = new System.Drawing.Size(6, 16);
            this.descTaskRender.TitleColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.descTaskRender.TitleDescriptionSpace = 14;
            this.descTaskRender.TitleFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.descTaskRender.UseGdiTextRendering = false;
            // 
            // olvEndTime
            // 
            this.olvEndTime.AspectName = "QuoteEndTime";
            this.olvEndTime.ForeColor = System.Drawing.Color.Empty;
            this.olvEndTime.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvEndTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvEndTime.Width = 200;
            this.olvEndTime.WordWrap = true;
            // 
            // ovlTenderMethod
            // 
            this.ovlTenderMethod.AspectName = "TenderMethodStr";
            this.ovlTenderMethod.ForeColor = System.Drawing.Color.Empty;
            this.ovlTenderMethod.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ovlTenderMethod.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ovlTenderMethod.Width = 180;
            // 
            // olvEnter
            // 
            this.olvEnter.AspectName = "";
            this.olvEnter.ForeColor = System.Drawing.Color.Empty;
            this.olvEnter.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvEnter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvEnter.Width = 100;
            this.olvEnter.WordWrap = true;
            // 
            // hotItemStyle1
            // 
            this.hotItemStyle1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.hotItemStyle1.ForeColor = System.Drawing.Color.Black;
            // 
            // panelEx4
            // 
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx4.Controls.Add(this.lblSerio);
            this.panelEx4.Controls.Add(this.ctrlSearch1);
            this.panelEx4.Controls.Add(this.ctrlPaging);
            this.panelEx4.Controls.Add(this.lblRefresh);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx4.Location = new System.Drawing.Point(0, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(906, 50);
            this.panelEx4.TabIndex = 106;
            // 
            // lblSerio
            // 
            this.lblSerio.AutoEllipsis = true;
            this.lblSerio.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblSerio.Image = global::WELRITEC.ProcurementChangeBulletion.Properties.Resources.gaojisousuo;
            this.lblSerio.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSerio.Location = new System.Drawing.Point(273, 17);
            this.lblSerio.Name = "lblSerio";
            this.lblSerio.Size = new System.Drawing.Size(73, 17);
            this.lblSerio.TabIndex = 18;
            this.lblSerio.Text = "高级查询";
            this.lblSerio.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSerio.Click += new System.EventHandler(this.LblSerio_Click);
            // 
            // ctrlSearch1
            // 
            this.ctrlSearch1.BackColor = System.Drawing.Color.White;
            this.ctrlSearch1.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlSearch1.Location = new System.Drawing.Point(80, 11);
            this.ctrlSearch1.Name = "ctrlSearch1";
            this.ctrlSearch1.Padding = new System.Windows.Forms.Padding(1);
            this.ctrlSearch1.Size = new System.Drawing.Size(271, 28);
            this.ctrlSearch1.TabIndex = 16;
            // 
            // ctrlPaging
            // 
            this.ctrlPaging.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlPaging.BackColor = System.Drawing.Color.White;
            this.ctrlPaging.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlPaging.Location = new System.Drawing.Point(631, 13);
            this.ctrlPaging.Name = "ctrlPaging";
            this.ctrlPaging.Size = new System.Drawing.Size(263, 24);
            this.ctrlPaging.TabIndex = 10;
            // 
            // lblRefresh
            // 
            this.lblRefresh.AutoEllipsis = true;
            this.lblRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefresh.Image = global::WELRITEC.ProcurementChangeBulletion.Properties.Resources.refresh;
            this.lblRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRefresh.Location = new System.Drawing.Point(20, 17);
            this.lblRefresh.Name = "lblRefresh";
            this.lblRefresh.Size = new System.Drawing.Size(54, 17);
            this.lblRefresh.TabIndex = 3;
            this.lblRefresh.Text = "刷新";
            this.lblRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRefresh.Click += new System.EventHandler(this.lblRefresh_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx1.Controls.Add(this.lblName);
            this.panelEx1.Controls.Add(this.lblBack);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(906, 40);
            this.panelEx1.TabIndex = 107;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblName.Location = new System.Drawing.Point(6, 11);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(65, 19);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "变更公告";
            // 
            // lblBack
            // 
            this.lblBack.BorderColor = System.Drawing.Color.FromArgb(236, 242, 250);
            this.lblBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBack.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBack.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblBack.Image = ((System.Drawing.Image)(resources.GetObject("lblBack.Image")));
            this.lblBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBack.Location = new System.Drawing.Point(6, 6);
            this.lblBack.Name = "lblBack";
            this.lblBack.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblBack.Size = new System.Drawing.Size(79, 30);
            this.lblBack.TabIndex = 20;
            this.lblBack.Text = "返回";
            this.lblBack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBack.Visible = false;
            this.lblBack.Click += new System.EventHandler(this.lblBack_Click);
            // 
            // pnlShowBulletin
            // 
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlShowBulletin.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlShowBulletin.Controls.Add(this.webBrowser1);
            this.pnlShowBulletin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShowBulletin.Location = new System.Drawing.Point(0, 0);
            this.pnlShowBulletin.Name = "pnlShowBulletin";
            this.pnlShowBulletin.Size = new System.Drawing.Size(906, 717);
            this.pnlShowBulletin.TabIndex = 119;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(906, 717);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.Url = new System.Uri("http://www.baidu.com", System.UriKind.Absolute);
            // 
            // pnlLoading
            // 
            this.pnlLoading.BackColor = System.Drawing.Color.White;
            this.pnlLoading.BorderColor = System.Drawing.Color.FromArgb(127, 127, 129);
            this.pnlLoading.BorderLineWidth = 1;
            this.pnlLoading.Controls.Add(this.lblRetry);
            this.pnlLoading.Controls.Add(this.pictureBox1);
            this.pnlLoading.Controls.Add(this.lblLoadingText);
            this.pnlLoading.Location = new System.Drawing.Point(351, 311);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Radius = 8;
            this.pnlLoading.RoundBackColor = System.Drawing.Color.FromArgb(127, 127, 129);
            this.pnlLoading.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.pnlLoading.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlLoading.Size = new System.Drawing.Size(205, 48);
            this.pnlLoading.TabIndex = 105;
            this.pnlLoading.Visible = false;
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
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::WELRITEC.ProcurementChangeBulletion.Properties.Resources.loading;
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
            // pnlNoData
            // 
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlNoData.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlNoData.Controls.Add(this.picNoData);
            this.pnlNoData.Controls.Add(this.lblNoData);
            this.pnlNoData.Location = new System.Drawing.Point(353, 288);
            this.pnlNoData.Name = "pnlNoData";
            this.pnlNoData.Size = new System.Drawing.Size(200, 100);
            this.pnlNoData.TabIndex = 101;
            this.pnlNoData.Visible = false;
            // 
            // picNoData
            // 
            this.picNoData.Image = global::WELRITEC.ProcurementChangeBulletion.Properties.Resources.nodata;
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
            // cmsHasReceive
            // 
            this.cmsHasReceive.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsAll,
            this.cmsGetOver,
            this.cmsNoGet});
            this.cmsHasReceive.Name = "cmsHasReceive";
            this.cmsHasReceive.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.cmsHasReceive.Size = new System.Drawing.Size(113, 70);
            // 
            // cmsAll
            // 
            this.cmsAll.Name = "cmsAll";
            this.cmsAll.Size = new System.Drawing.Size(112, 22);
            this.cmsAll.Text = "全部";
            // 
            // cmsGetOver
            // 
            this.cmsGetOver.Name = "cmsGetOver";
            this.cmsGetOver.Size = new System.Drawing.Size(112, 22);
            this.cmsGetOver.Text = "已获取";
            this.cmsGetOver.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmsNoGet
            // 
            this.cmsNoGet.Name = "cmsNoGet";
            this.cmsNoGet.Size = new System.Drawing.Size(112, 22);
            this.cmsNoGet.Text = "未获取";
            // 
            // cmsTime
            // 
            this.cmsTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsTime.Name = "cmsTime";
            this.cmsTime.Size = new System.Drawing.Size(61, 4);
            // 
            // pnlBackGroud
            // 
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.pnlBackGroud.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlBackGroud.Controls.Add(this.pnlMain);
            this.pnlBackGroud.Controls.Add(this.pnlNoData);
            this.pnlBackGroud.Controls.Add(this.pnlLoading);
            this.pnlBackGroud.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackGroud.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlBackGroud.Location = new System.Drawing.Point(0, 0);
            this.pnlBackGroud.Name = "pnlBackGroud";
            this.pnlBackGroud.Size = new System.Drawing.Size(906, 717);
            this.pnlBackGroud.TabIndex = 0;
            // 
            // FrmChangeBulletin
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(906, 717);
            this.Controls.Add(this.pnlBackGroud);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmChangeBulletin";
            this.Load += new System.EventHandler(this.FrmChangeBulltein_Load);
            this.pnlMain.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.pnlInquiryCanSerch.ResumeLayout(false);
            this.pnlInquiryCanSerch.PerformLayout();
            this.pnlShowMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvShowList)).EndInit();
            this.panelEx4.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.pnlShowBulletin.ResumeLayout(false);
            this.pnlLoading.ResumeLayout(false);
            this.pnlLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlNoData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picNoData)).EndInit();
            this.cmsHasReceive.ResumeLayout(false);
            this.pnlBackGroud.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected internal Comm.Controls.VCL.PanelEx pnlMain;
        protected internal System.Windows.Forms.ContextMenuStrip cmsHasReceive;
        protected internal System.Windows.Forms.ToolStripMenuItem cmsAll;
        protected internal System.Windows.Forms.ToolStripMenuItem cmsGetOver;
        protected internal System.Windows.Forms.ToolStripMenuItem cmsNoGet;
        protected internal System.Windows.Forms.Label lblRetry;
        protected internal System.Windows.Forms.PictureBox pictureBox1;
        protected internal System.Windows.Forms.Label lblLoadingText;
        protected internal System.Windows.Forms.PictureBox picNoData;
        protected internal System.Windows.Forms.Label lblNoData;
        protected internal Comm.Controls.VCL.PanelEx panelEx4;
        protected internal WELRITEC.FormBase.Controls.Paging.CtrlPaging ctrlPaging;
        protected internal System.Windows.Forms.Label lblRefresh;
        protected internal Comm.Controls.VCL.PanelEx panelEx1;
        protected internal System.Windows.Forms.Label lblName;
        protected internal Comm.Controls.VCL.PanelEx pnlShowMain;
        protected internal WELRITEC.FormBase.Controls.CtrlSearch ctrlSearch1;
        protected internal System.Windows.Forms.ContextMenuStrip cmsTime;
        protected internal Comm.Controls.VCL.PanelEx pnlBackGroud;
        protected internal Comm.Controls.VCL.PanelRound pnlLoading;
        protected internal Comm.Controls.VCL.PanelEx pnlNoData;
        protected internal System.Windows.Forms.TextBox tbxBulletinName;
        protected internal System.Windows.Forms.TextBox tbxTenderNo;
        protected internal Comm.Controls.VCL.LabelRound lblCencel;
        protected internal System.Windows.Forms.TextBox tbxExecuteName;
        protected internal Comm.Controls.VCL.LabelRound lblSerch;
        protected internal System.Windows.Forms.Label label3;
        protected internal System.Windows.Forms.Label label10;
        protected internal System.Windows.Forms.Label lbltel;
        protected internal System.Windows.Forms.Label label14;
        protected internal System.Windows.Forms.Label label2;
        protected internal Comm.Controls.VCL.PanelEx pnlInquiryCanSerch;
        protected internal System.Windows.Forms.Label lblSerio;
        protected internal ObjectListViewEx.OLVColumn olvTitle;
        protected internal ObjectListViewEx.OLVColumn olvEndTime;
        protected internal ObjectListViewEx.OLVColumn olvEnter;
        protected internal ObjectListViewEx.HotItemStyle hotItemStyle1;
        protected internal ObjectListViewEx.DescribedTaskRendererEx descTaskRender;
        private System.Windows.Forms.ComboBox cobTenderType;
        private System.Windows.Forms.ComboBox cobTenderMethod;
        protected internal System.Windows.Forms.Label label4;
        protected internal System.Windows.Forms.Label label1;
        protected internal ObjectListViewEx.OLVColumn ovlTenderMethod;
        protected internal Comm.Controls.VCL.PanelEx panelEx2;
        protected internal Comm.Controls.VCL.PanelEx pnlShowBulletin;
        private Comm.Controls.VCL.LabelRound lblBack;
        private System.Windows.Forms.WebBrowser webBrowser1;
        protected internal System.Windows.Forms.DateTimePicker tbxEndTime;
        protected internal System.Windows.Forms.DateTimePicker tbxStartTime;
        protected internal ObjectListViewEx.FastObjectListView olvShowList;
    }
}
