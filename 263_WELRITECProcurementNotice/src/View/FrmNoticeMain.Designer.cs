namespace WELRITEC.ProcurementNotice.View
{
    partial class FrmNoticeMain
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
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNoticeMain));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlShowNotice = new Comm.Controls.VCL.PanelEx();
            this.pnlShowMain = new Comm.Controls.VCL.PanelEx();
            this.pnlNoticeList = new Comm.Controls.VCL.PanelEx();
            this.OlvNoticeList = new ObjectListViewEx.ObjectListView();
            this.olvNo = new ObjectListViewEx.OLVColumn();
            this.headerFormatStyle2 = new ObjectListViewEx.HeaderFormatStyle();
            this.olvNoticeTitle = new ObjectListViewEx.OLVColumn();
            this.olvContacts = new ObjectListViewEx.OLVColumn();
            this.olvContactsTelephone = new ObjectListViewEx.OLVColumn();
            this.olvSendTime = new ObjectListViewEx.OLVColumn();
            this.olvOperation = new ObjectListViewEx.OLVColumn();
            this.pnlNoticeDetile = new Comm.Controls.VCL.PanelEx();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.pnlTop1 = new Comm.Controls.VCL.PanelEx();
            this.lblRefresh = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblBack = new Comm.Controls.VCL.LabelRound();
            this.descTaskRender = new ObjectListViewEx.DescribedTaskRendererEx();
            this.pnlNoData = new Comm.Controls.VCL.PanelEx();
            this.picNoData = new System.Windows.Forms.PictureBox();
            this.lblNoData = new System.Windows.Forms.Label();
            this.cmsHasReceive = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsAll = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsGetOver = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsNoGet = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsTime = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlBackGroud = new Comm.Controls.VCL.PanelEx();
            this.pnlFormLoading = new Comm.Controls.VCL.PanelRound();
            this.label1 = new System.Windows.Forms.Label();
            this.pbLoadingData = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlLoading = new Comm.Controls.VCL.PanelEx();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.lblLoading = new System.Windows.Forms.Label();
            this.hotItemStyle1 = new ObjectListViewEx.HotItemStyle();
            this.pnlShowMain.SuspendLayout();
            this.pnlNoticeList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OlvNoticeList)).BeginInit();
            this.pnlNoticeDetile.SuspendLayout();
            this.pnlTop1.SuspendLayout();
            this.pnlNoData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNoData)).BeginInit();
            this.cmsHasReceive.SuspendLayout();
            this.pnlBackGroud.SuspendLayout();
            this.pnlFormLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoadingData)).BeginInit();
            this.pnlLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlShowNotice
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlShowNotice.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlShowNotice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShowNotice.Location = new System.Drawing.Point(0, 0);
            this.pnlShowNotice.Name = "pnlShowNotice";
            this.pnlShowNotice.Size = new System.Drawing.Size(906, 717);
            this.pnlShowNotice.TabIndex = 2;
            // 
            // pnlShowMain
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlShowMain.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlShowMain.Controls.Add(this.pnlNoticeList);
            this.pnlShowMain.Controls.Add(this.pnlNoticeDetile);
            this.pnlShowMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShowMain.Location = new System.Drawing.Point(0, 40);
            this.pnlShowMain.Name = "pnlShowMain";
            this.pnlShowMain.Padding = new System.Windows.Forms.Padding(12);
            this.pnlShowMain.Size = new System.Drawing.Size(906, 677);
            this.pnlShowMain.TabIndex = 109;
            // 
            // pnlNoticeList
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            tBorderRenderStyle3.LineWidth = 1F;
            this.pnlNoticeList.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlNoticeList.Controls.Add(this.OlvNoticeList);
            this.pnlNoticeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNoticeList.Location = new System.Drawing.Point(12, 12);
            this.pnlNoticeList.Name = "pnlNoticeList";
            this.pnlNoticeList.Padding = new System.Windows.Forms.Padding(1);
            this.pnlNoticeList.Size = new System.Drawing.Size(882, 653);
            this.pnlNoticeList.TabIndex = 110;
            // 
            // OlvNoticeList
            // 
            this.OlvNoticeList.AllColumns.Add(this.olvNo);
            this.OlvNoticeList.AllColumns.Add(this.olvNoticeTitle);
            this.OlvNoticeList.AllColumns.Add(this.olvContacts);
            this.OlvNoticeList.AllColumns.Add(this.olvContactsTelephone);
            this.OlvNoticeList.AllColumns.Add(this.olvSendTime);
            this.OlvNoticeList.AllColumns.Add(this.olvOperation);
            this.OlvNoticeList.AllowSelectNullItem = false;
            this.OlvNoticeList.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.OlvNoticeList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.OlvNoticeList.CellEditUseWholeCell = false;
            this.OlvNoticeList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvNo,
            this.olvNoticeTitle,
            this.olvContacts,
            this.olvContactsTelephone,
            this.olvSendTime,
            this.olvOperation});
            this.OlvNoticeList.Cursor = System.Windows.Forms.Cursors.Default;
            this.OlvNoticeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OlvNoticeList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.OlvNoticeList.FullRowSelect = true;
            this.OlvNoticeList.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.OlvNoticeList.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.OlvNoticeList.HeaderFormatStyle = this.headerFormatStyle2;
            this.OlvNoticeList.HeaderMaximumHeight = 40;
            this.OlvNoticeList.HeaderMinimumHeight = 40;
            this.OlvNoticeList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.OlvNoticeList.HideSelection = false;
            this.OlvNoticeList.Location = new System.Drawing.Point(1, 1);
            this.OlvNoticeList.MultiSelect = false;
            this.OlvNoticeList.Name = "OlvNoticeList";
            this.OlvNoticeList.RowHeight = 40;
            this.OlvNoticeList.SelectColumnsOnRightClick = false;
            this.OlvNoticeList.SelectColumnsOnRightClickBehaviour = ObjectListViewEx.ObjectListView.ColumnSelectBehaviour.None;
            this.OlvNoticeList.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(242)))), ((int)(((byte)(243)))));
            this.OlvNoticeList.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.OlvNoticeList.ShowGroups = false;
            this.OlvNoticeList.ShowItemToolTips = true;
            this.OlvNoticeList.Size = new System.Drawing.Size(880, 651);
            this.OlvNoticeList.TabIndex = 4;
            this.OlvNoticeList.UseAlternatingBackColors = true;
            this.OlvNoticeList.UseCompatibleStateImageBehavior = false;
            this.OlvNoticeList.UseHotControls = false;
            this.OlvNoticeList.View = System.Windows.Forms.View.Details;
            this.OlvNoticeList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.OlvNoticeList_CellClick);
            this.OlvNoticeList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.OlvNoticeList_CellOver);
            this.OlvNoticeList.SelectedIndexChanged += new System.EventHandler(this.OlvNoticeList_SelectedIndexChanged);
            // 
            // olvNo
            // 
            this.olvNo.AspectName = "No";
            this.olvNo.ForeColor = System.Drawing.Color.Empty;
            this.olvNo.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.olvNo.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.olvNo.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvNo.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvNo.Text = "序号";
            this.olvNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvNo.Width = 61;
            // 
            // headerFormatStyle2
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            headerStateStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.headerFormatStyle2.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            headerStateStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            headerStateStyle2.FrameWidth = 0.25F;
            this.headerFormatStyle2.Normal = headerStateStyle2;
            headerStateStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            headerStateStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.headerFormatStyle2.Pressed = headerStateStyle3;
            // 
            // olvNoticeTitle
            // 
            this.olvNoticeTitle.AspectName = "NoticeTitle";
            this.olvNoticeTitle.FillsFreeSpace = true;
            this.olvNoticeTitle.ForeColor = System.Drawing.Color.Empty;
            this.olvNoticeTitle.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.olvNoticeTitle.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.olvNoticeTitle.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvNoticeTitle.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvNoticeTitle.Text = "通知书标题";
            this.olvNoticeTitle.Width = 357;
            // 
            // olvContacts
            // 
            this.olvContacts.AspectName = "Contacts";
            this.olvContacts.ForeColor = System.Drawing.Color.Empty;
            this.olvContacts.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.olvContacts.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.olvContacts.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvContacts.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvContacts.Text = "联系人";
            this.olvContacts.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvContacts.Width = 140;
            // 
            // olvContactsTelephone
            // 
            this.olvContactsTelephone.AspectName = "ContactsTelephone";
            this.olvContactsTelephone.ForeColor = System.Drawing.Color.Empty;
            this.olvContactsTelephone.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.olvContactsTelephone.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.olvContactsTelephone.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvContactsTelephone.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvContactsTelephone.Text = "联系电话";
            this.olvContactsTelephone.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvContactsTelephone.Width = 141;
            // 
            // olvSendTime
            // 
            this.olvSendTime.AspectName = "SendTime";
            this.olvSendTime.ForeColor = System.Drawing.Color.Empty;
            this.olvSendTime.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.olvSendTime.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.olvSendTime.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvSendTime.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvSendTime.Text = "发送时间";
            this.olvSendTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvSendTime.Width = 140;
            // 
            // olvOperation
            // 
            this.olvOperation.ForeColor = System.Drawing.Color.Empty;
            this.olvOperation.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.olvOperation.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.olvOperation.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvOperation.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvOperation.Text = "操作";
            this.olvOperation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvOperation.Width = 94;
            // 
            // pnlNoticeDetile
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlNoticeDetile.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlNoticeDetile.Controls.Add(this.webBrowser1);
            this.pnlNoticeDetile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNoticeDetile.Location = new System.Drawing.Point(12, 12);
            this.pnlNoticeDetile.Name = "pnlNoticeDetile";
            this.pnlNoticeDetile.Size = new System.Drawing.Size(882, 653);
            this.pnlNoticeDetile.TabIndex = 111;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(882, 653);
            this.webBrowser1.TabIndex = 1;
            // 
            // pnlTop1
            // 
            this.pnlTop1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlTop1.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlTop1.Controls.Add(this.lblRefresh);
            this.pnlTop1.Controls.Add(this.lblName);
            this.pnlTop1.Controls.Add(this.lblBack);
            this.pnlTop1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop1.Location = new System.Drawing.Point(0, 0);
            this.pnlTop1.Name = "pnlTop1";
            this.pnlTop1.Size = new System.Drawing.Size(906, 40);
            this.pnlTop1.TabIndex = 107;
            // 
            // lblRefresh
            // 
            this.lblRefresh.AutoEllipsis = true;
            this.lblRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefresh.Image = global::WELRITEC.ProcurementNotice.Properties.Resources.refresh;
            this.lblRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRefresh.Location = new System.Drawing.Point(90, 12);
            this.lblRefresh.Name = "lblRefresh";
            this.lblRefresh.Size = new System.Drawing.Size(52, 17);
            this.lblRefresh.TabIndex = 4;
            this.lblRefresh.Text = "刷新";
            this.lblRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRefresh.Click += new System.EventHandler(this.lblRefresh_Click);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblName.Location = new System.Drawing.Point(3, 11);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(79, 19);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "结果通知书";
            this.lblName.SizeChanged += new System.EventHandler(this.lblName_SizeChanged);
            // 
            // lblBack
            // 
            this.lblBack.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(242)))), ((int)(((byte)(250)))));
            this.lblBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBack.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblBack.Image = ((System.Drawing.Image)(resources.GetObject("lblBack.Image")));
            this.lblBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBack.Location = new System.Drawing.Point(4, 7);
            this.lblBack.Name = "lblBack";
            this.lblBack.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblBack.Size = new System.Drawing.Size(79, 30);
            this.lblBack.TabIndex = 21;
            this.lblBack.Text = "返回";
            this.lblBack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBack.Visible = false;
            this.lblBack.Click += new System.EventHandler(this.lblBack_Click);
            // 
            // descTaskRender
            // 
            this.descTaskRender.CanWrap = true;
            this.descTaskRender.CellPadding = new System.Drawing.Rectangle(4, 6, 0, 0);
            this.descTaskRender.DescriptionAspectName = "Desc";
            this.descTaskRender.DescriptionColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(98)))), ((int)(((byte)(102)))));
            this.descTaskRender.DescriptionFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.descTaskRender.DescriptionSpacing = 6;
            this.descTaskRender.MinorDescriptionAspectName = "";
            this.descTaskRender.Offset = new System.Drawing.Size(6, 16);
            this.descTaskRender.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.descTaskRender.TitleDescriptionSpace = 14;
            this.descTaskRender.TitleFont = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.descTaskRender.UseGdiTextRendering = false;
            // 
            // pnlNoData
            // 
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlNoData.BorderRenderStyle = tBorderRenderStyle6;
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
            this.picNoData.Image = ((System.Drawing.Image)(resources.GetObject("picNoData.Image")));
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
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlBackGroud.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlBackGroud.Controls.Add(this.pnlFormLoading);
            this.pnlBackGroud.Controls.Add(this.pnlNoData);
            this.pnlBackGroud.Controls.Add(this.pnlLoading);
            this.pnlBackGroud.Controls.Add(this.pnlShowMain);
            this.pnlBackGroud.Controls.Add(this.pnlTop1);
            this.pnlBackGroud.Controls.Add(this.pnlShowNotice);
            this.pnlBackGroud.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackGroud.Location = new System.Drawing.Point(0, 0);
            this.pnlBackGroud.Name = "pnlBackGroud";
            this.pnlBackGroud.Size = new System.Drawing.Size(906, 717);
            this.pnlBackGroud.TabIndex = 0;
            // 
            // pnlFormLoading
            // 
            this.pnlFormLoading.BackColor = System.Drawing.Color.White;
            this.pnlFormLoading.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(129)))));
            this.pnlFormLoading.BorderLineWidth = 1;
            this.pnlFormLoading.Controls.Add(this.label1);
            this.pnlFormLoading.Controls.Add(this.pbLoadingData);
            this.pnlFormLoading.Controls.Add(this.label2);
            this.pnlFormLoading.Location = new System.Drawing.Point(351, 368);
            this.pnlFormLoading.Name = "pnlFormLoading";
            this.pnlFormLoading.Radius = 8;
            this.pnlFormLoading.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(129)))));
            this.pnlFormLoading.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.pnlFormLoading.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlFormLoading.Size = new System.Drawing.Size(205, 48);
            this.pnlFormLoading.TabIndex = 108;
            this.pnlFormLoading.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(105, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 25;
            this.label1.Text = "重新加载";
            this.label1.Visible = false;
            // 
            // pbLoadingData
            // 
            this.pbLoadingData.BackColor = System.Drawing.Color.Transparent;
            this.pbLoadingData.Image = ((System.Drawing.Image)(resources.GetObject("pbLoadingData.Image")));
            this.pbLoadingData.Location = new System.Drawing.Point(11, 9);
            this.pbLoadingData.Name = "pbLoadingData";
            this.pbLoadingData.Size = new System.Drawing.Size(32, 32);
            this.pbLoadingData.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLoadingData.TabIndex = 24;
            this.pbLoadingData.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(49, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(153, 20);
            this.label2.TabIndex = 23;
            this.label2.Text = "加载数据中...";
            // 
            // pnlLoading
            // 
            tBorderRenderStyle8.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            this.pnlLoading.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlLoading.Controls.Add(this.picLoading);
            this.pnlLoading.Controls.Add(this.lblLoading);
            this.pnlLoading.Location = new System.Drawing.Point(353, 262);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(200, 100);
            this.pnlLoading.TabIndex = 109;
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
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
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
            // hotItemStyle1
            // 
            this.hotItemStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.hotItemStyle1.ForeColor = System.Drawing.Color.Black;
            // 
            // FrmNoticeMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(906, 717);
            this.Controls.Add(this.pnlBackGroud);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmNoticeMain";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.FrmNoticeMain_Load);
            this.pnlShowMain.ResumeLayout(false);
            this.pnlNoticeList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.OlvNoticeList)).EndInit();
            this.pnlNoticeDetile.ResumeLayout(false);
            this.pnlTop1.ResumeLayout(false);
            this.pnlTop1.PerformLayout();
            this.pnlNoData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picNoData)).EndInit();
            this.cmsHasReceive.ResumeLayout(false);
            this.pnlBackGroud.ResumeLayout(false);
            this.pnlFormLoading.ResumeLayout(false);
            this.pnlFormLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoadingData)).EndInit();
            this.pnlLoading.ResumeLayout(false);
            this.pnlLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected internal Comm.Controls.VCL.PanelEx pnlShowNotice;
        protected internal System.Windows.Forms.ContextMenuStrip cmsHasReceive;
        protected internal System.Windows.Forms.ToolStripMenuItem cmsAll;
        protected internal System.Windows.Forms.ToolStripMenuItem cmsGetOver;
        protected internal System.Windows.Forms.ToolStripMenuItem cmsNoGet;
        protected internal System.Windows.Forms.PictureBox picNoData;
        protected internal System.Windows.Forms.Label lblNoData;
        protected internal Comm.Controls.VCL.PanelEx pnlTop1;
        protected internal System.Windows.Forms.Label lblName;
        protected internal Comm.Controls.VCL.PanelEx pnlShowMain;
        protected internal System.Windows.Forms.ContextMenuStrip cmsTime;
        protected internal Comm.Controls.VCL.PanelEx pnlBackGroud;
        protected internal Comm.Controls.VCL.PanelEx pnlNoData;
        protected internal ObjectListViewEx.HotItemStyle hotItemStyle1;
        protected internal ObjectListViewEx.DescribedTaskRendererEx descTaskRender;
        protected internal Comm.Controls.VCL.PanelEx pnlLoading;
        protected internal System.Windows.Forms.PictureBox picLoading;
        protected internal System.Windows.Forms.Label lblLoading;
        protected internal Comm.Controls.VCL.PanelRound pnlFormLoading;
        protected internal System.Windows.Forms.Label label1;
        protected internal System.Windows.Forms.PictureBox pbLoadingData;
        protected internal System.Windows.Forms.Label label2;
        private ObjectListViewEx.ObjectListView OlvNoticeList;
        private ObjectListViewEx.OLVColumn olvNo;
        private ObjectListViewEx.OLVColumn olvNoticeTitle;
        private ObjectListViewEx.OLVColumn olvContacts;
        private ObjectListViewEx.OLVColumn olvContactsTelephone;
        private ObjectListViewEx.OLVColumn olvSendTime;
        private ObjectListViewEx.OLVColumn olvOperation;
        protected internal ObjectListViewEx.HeaderFormatStyle headerFormatStyle2;
        protected internal Comm.Controls.VCL.PanelEx pnlNoticeList;
        protected internal Comm.Controls.VCL.PanelEx pnlNoticeDetile;
        protected internal System.Windows.Forms.Label lblRefresh;
        private Comm.Controls.VCL.LabelRound lblBack;
        private System.Windows.Forms.WebBrowser webBrowser1;
    }
}
