namespace WELRITEC.ProcurementFiles.View
{
    partial class FrmProcurementFilesMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProcurementFilesMain));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlShowNotice = new Comm.Controls.VCL.PanelEx();
            this.pnlShowMain = new Comm.Controls.VCL.PanelEx();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.OlvFileList = new ObjectListViewEx.ObjectListView();
            this.olvName = new ObjectListViewEx.OLVColumn();
            this.headerFormatStyle2 = new ObjectListViewEx.HeaderFormatStyle();
            this.olvOperation = new ObjectListViewEx.OLVColumn();
            this.pnlFormLoading = new Comm.Controls.VCL.PanelRound();
            this.label1 = new System.Windows.Forms.Label();
            this.pbLoadingData = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlAttachments = new Comm.Controls.VCL.PanelEx();
            this.flpAttachments = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlAttachmentsMore = new Comm.Controls.VCL.PanelEx();
            this.lblAttachmentMore = new System.Windows.Forms.Label();
            this.pnlAttachmentTitle = new Comm.Controls.VCL.PanelEx();
            this.lblAttachmentTitle = new System.Windows.Forms.Label();
            this.pnlTop1 = new Comm.Controls.VCL.PanelEx();
            this.lblName = new System.Windows.Forms.Label();
            this.descTaskRender = new ObjectListViewEx.DescribedTaskRendererEx();
            this.cmsHasReceive = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsAll = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsGetOver = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsNoGet = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsTime = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlBackGroud = new Comm.Controls.VCL.PanelEx();
            this.lblDownload = new Comm.Controls.VCL.LabelRound();
            this.pnlLoading = new Comm.Controls.VCL.PanelEx();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.lblLoading = new System.Windows.Forms.Label();
            this.hotItemStyle1 = new ObjectListViewEx.HotItemStyle();
            this.pnlShowMain.SuspendLayout();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OlvFileList)).BeginInit();
            this.pnlFormLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoadingData)).BeginInit();
            this.pnlAttachments.SuspendLayout();
            this.pnlAttachmentsMore.SuspendLayout();
            this.pnlAttachmentTitle.SuspendLayout();
            this.pnlTop1.SuspendLayout();
            this.cmsHasReceive.SuspendLayout();
            this.pnlBackGroud.SuspendLayout();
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
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlShowMain.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlShowMain.Controls.Add(this.panelEx1);
            this.pnlShowMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShowMain.Location = new System.Drawing.Point(0, 40);
            this.pnlShowMain.Name = "pnlShowMain";
            this.pnlShowMain.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this.pnlShowMain.Size = new System.Drawing.Size(906, 641);
            this.pnlShowMain.TabIndex = 109;
            // 
            // panelEx1
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle3.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx1.Controls.Add(this.OlvFileList);
            this.panelEx1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.panelEx1.Location = new System.Drawing.Point(10, 513);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(1);
            this.panelEx1.Size = new System.Drawing.Size(886, 118);
            this.panelEx1.TabIndex = 110;
            this.panelEx1.Visible = false;
            // 
            // OlvFileList
            // 
            this.OlvFileList.AllColumns.Add(this.olvName);
            this.OlvFileList.AllColumns.Add(this.olvOperation);
            this.OlvFileList.AllowSelectNullItem = false;
            this.OlvFileList.AlternateRowBackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.OlvFileList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.OlvFileList.CellEditUseWholeCell = false;
            this.OlvFileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvName,
            this.olvOperation});
            this.OlvFileList.Cursor = System.Windows.Forms.Cursors.Default;
            this.OlvFileList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OlvFileList.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.OlvFileList.FullRowSelect = true;
            this.OlvFileList.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.OlvFileList.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.OlvFileList.HeaderFormatStyle = this.headerFormatStyle2;
            this.OlvFileList.HeaderMaximumHeight = 30;
            this.OlvFileList.HeaderMinimumHeight = 30;
            this.OlvFileList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.OlvFileList.HideSelection = false;
            this.OlvFileList.Location = new System.Drawing.Point(1, 1);
            this.OlvFileList.MultiSelect = false;
            this.OlvFileList.Name = "OlvFileList";
            this.OlvFileList.RowHeight = 30;
            this.OlvFileList.SelectedBackColor = System.Drawing.Color.FromArgb(238, 242, 243);
            this.OlvFileList.SelectedForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.OlvFileList.ShowGroups = false;
            this.OlvFileList.ShowHeaderInAllViews = false;
            this.OlvFileList.Size = new System.Drawing.Size(884, 116);
            this.OlvFileList.TabIndex = 4;
            this.OlvFileList.UseAlternatingBackColors = true;
            this.OlvFileList.UseCompatibleStateImageBehavior = false;
            this.OlvFileList.UseHotControls = false;
            this.OlvFileList.View = System.Windows.Forms.View.Details;
            this.OlvFileList.Visible = false;
            // 
            // olvName
            // 
            this.olvName.AspectName = "TitleStr";
            this.olvName.FillsFreeSpace = true;
            this.olvName.ForeColor = System.Drawing.Color.Empty;
            this.olvName.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.olvName.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvName.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvName.Text = "文件名称";
            this.olvName.Width = 734;
            // 
            // headerFormatStyle2
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            headerStateStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.headerFormatStyle2.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            headerStateStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            headerStateStyle2.FrameWidth = 0.25F;
            this.headerFormatStyle2.Normal = headerStateStyle2;
            headerStateStyle3.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            headerStateStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.headerFormatStyle2.Pressed = headerStateStyle3;
            // 
            // olvOperation
            // 
            this.olvOperation.ForeColor = System.Drawing.Color.Empty;
            this.olvOperation.IsButton = true;
            this.olvOperation.Text = "操作";
            this.olvOperation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvOperation.Width = 149;
            // 
            // pnlFormLoading
            // 
            this.pnlFormLoading.BackColor = System.Drawing.Color.White;
            this.pnlFormLoading.BorderColor = System.Drawing.Color.FromArgb(127, 127, 129);
            this.pnlFormLoading.BorderLineWidth = 1;
            this.pnlFormLoading.Controls.Add(this.label1);
            this.pnlFormLoading.Controls.Add(this.pbLoadingData);
            this.pnlFormLoading.Controls.Add(this.label2);
            this.pnlFormLoading.Location = new System.Drawing.Point(351, 314);
            this.pnlFormLoading.Name = "pnlFormLoading";
            this.pnlFormLoading.Radius = 8;
            this.pnlFormLoading.RoundBackColor = System.Drawing.Color.FromArgb(127, 127, 129);
            this.pnlFormLoading.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.pnlFormLoading.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlFormLoading.Size = new System.Drawing.Size(205, 48);
            this.pnlFormLoading.TabIndex = 112;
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
            // pnlAttachments
            // 
            this.pnlAttachments.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlAttachments.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlAttachments.Controls.Add(this.flpAttachments);
            this.pnlAttachments.Controls.Add(this.pnlAttachmentsMore);
            this.pnlAttachments.Controls.Add(this.pnlAttachmentTitle);
            this.pnlAttachments.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAttachments.Location = new System.Drawing.Point(0, 681);
            this.pnlAttachments.Name = "pnlAttachments";
            this.pnlAttachments.Size = new System.Drawing.Size(906, 36);
            this.pnlAttachments.TabIndex = 111;
            this.pnlAttachments.Visible = false;
            // 
            // flpAttachments
            // 
            this.flpAttachments.BackColor = System.Drawing.Color.White;
            this.flpAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpAttachments.Location = new System.Drawing.Point(100, 0);
            this.flpAttachments.Name = "flpAttachments";
            this.flpAttachments.Size = new System.Drawing.Size(752, 36);
            this.flpAttachments.TabIndex = 5;
            this.flpAttachments.WrapContents = false;
            // 
            // pnlAttachmentsMore
            // 
            this.pnlAttachmentsMore.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(241, 241, 241);
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlAttachmentsMore.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlAttachmentsMore.Controls.Add(this.lblAttachmentMore);
            this.pnlAttachmentsMore.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlAttachmentsMore.Location = new System.Drawing.Point(852, 0);
            this.pnlAttachmentsMore.Name = "pnlAttachmentsMore";
            this.pnlAttachmentsMore.Size = new System.Drawing.Size(54, 36);
            this.pnlAttachmentsMore.TabIndex = 3;
            this.pnlAttachmentsMore.Visible = false;
            // 
            // lblAttachmentMore
            // 
            this.lblAttachmentMore.AutoSize = true;
            this.lblAttachmentMore.Location = new System.Drawing.Point(19, 10);
            this.lblAttachmentMore.Name = "lblAttachmentMore";
            this.lblAttachmentMore.Size = new System.Drawing.Size(17, 17);
            this.lblAttachmentMore.TabIndex = 0;
            this.lblAttachmentMore.Text = "...";
            // 
            // pnlAttachmentTitle
            // 
            this.pnlAttachmentTitle.BackColor = System.Drawing.Color.FromArgb(226, 236, 245);
            tBorderRenderStyle6.LineColor = System.Drawing.Color.FromArgb(241, 241, 241);
            tBorderRenderStyle6.LineWidth = 1F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlAttachmentTitle.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlAttachmentTitle.Controls.Add(this.lblAttachmentTitle);
            this.pnlAttachmentTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlAttachmentTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlAttachmentTitle.Name = "pnlAttachmentTitle";
            this.pnlAttachmentTitle.Size = new System.Drawing.Size(100, 36);
            this.pnlAttachmentTitle.TabIndex = 2;
            // 
            // lblAttachmentTitle
            // 
            this.lblAttachmentTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAttachmentTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblAttachmentTitle.Image = WELRITEC.ProcurementFiles.Properties.Resources.Attachment;
            this.lblAttachmentTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAttachmentTitle.Location = new System.Drawing.Point(6, 10);
            this.lblAttachmentTitle.Name = "lblAttachmentTitle";
            this.lblAttachmentTitle.Size = new System.Drawing.Size(89, 17);
            this.lblAttachmentTitle.TabIndex = 0;
            this.lblAttachmentTitle.Text = "附件(10个):";
            this.lblAttachmentTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlTop1
            // 
            this.pnlTop1.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlTop1.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlTop1.Controls.Add(this.lblName);
            this.pnlTop1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop1.Location = new System.Drawing.Point(0, 0);
            this.pnlTop1.Name = "pnlTop1";
            this.pnlTop1.Size = new System.Drawing.Size(906, 40);
            this.pnlTop1.TabIndex = 107;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblName.Location = new System.Drawing.Point(3, 11);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(65, 19);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "采购文件";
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
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlBackGroud.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlBackGroud.Controls.Add(this.lblDownload);
            this.pnlBackGroud.Controls.Add(this.pnlLoading);
            this.pnlBackGroud.Controls.Add(this.pnlFormLoading);
            this.pnlBackGroud.Controls.Add(this.pnlShowMain);
            this.pnlBackGroud.Controls.Add(this.pnlAttachments);
            this.pnlBackGroud.Controls.Add(this.pnlTop1);
            this.pnlBackGroud.Controls.Add(this.pnlShowNotice);
            this.pnlBackGroud.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackGroud.Location = new System.Drawing.Point(0, 0);
            this.pnlBackGroud.Name = "pnlBackGroud";
            this.pnlBackGroud.Size = new System.Drawing.Size(906, 717);
            this.pnlBackGroud.TabIndex = 0;
            // 
            // lblDownload
            // 
            this.lblDownload.BackColor = System.Drawing.Color.White;
            this.lblDownload.BorderColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.lblDownload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDownload.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblDownload.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblDownload.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDownload.Location = new System.Drawing.Point(763, 449);
            this.lblDownload.Name = "lblDownload";
            this.lblDownload.Radius = 3;
            this.lblDownload.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblDownload.Size = new System.Drawing.Size(76, 30);
            this.lblDownload.TabIndex = 111;
            this.lblDownload.Text = "另存为";
            this.lblDownload.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDownload.Visible = false;
            this.lblDownload.Click += new System.EventHandler(this.lblDownload_Click);
            this.lblDownload.MouseLeave += new System.EventHandler(this.lblDownload_MouseLeave);
            // 
            // pnlLoading
            // 
            tBorderRenderStyle9.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            this.pnlLoading.BorderRenderStyle = tBorderRenderStyle9;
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
            this.picLoading.Image = WELRITEC.ProcurementFiles.Properties.Resources.loading;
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
            this.lblLoading.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblLoading.Location = new System.Drawing.Point(52, 44);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(125, 17);
            this.lblLoading.TabIndex = 1;
            this.lblLoading.Text = "文件下载中，请稍后...";
            // 
            // hotItemStyle1
            // 
            this.hotItemStyle1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.hotItemStyle1.ForeColor = System.Drawing.Color.Black;
            // 
            // FrmProcurementFilesMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(906, 717);
            this.Controls.Add(this.pnlBackGroud);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmProcurementFilesMain";
            this.Text = "Form1";
            this.pnlShowMain.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.OlvFileList)).EndInit();
            this.pnlFormLoading.ResumeLayout(false);
            this.pnlFormLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLoadingData)).EndInit();
            this.pnlAttachments.ResumeLayout(false);
            this.pnlAttachmentsMore.ResumeLayout(false);
            this.pnlAttachmentsMore.PerformLayout();
            this.pnlAttachmentTitle.ResumeLayout(false);
            this.pnlTop1.ResumeLayout(false);
            this.pnlTop1.PerformLayout();
            this.cmsHasReceive.ResumeLayout(false);
            this.pnlBackGroud.ResumeLayout(false);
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
        protected internal Comm.Controls.VCL.PanelEx pnlTop1;
        protected internal System.Windows.Forms.Label lblName;
        protected internal Comm.Controls.VCL.PanelEx pnlShowMain;
        protected internal System.Windows.Forms.ContextMenuStrip cmsTime;
        protected internal Comm.Controls.VCL.PanelEx pnlBackGroud;
        protected internal ObjectListViewEx.HotItemStyle hotItemStyle1;
        protected internal ObjectListViewEx.DescribedTaskRendererEx descTaskRender;
        private ObjectListViewEx.ObjectListView OlvFileList;
        private ObjectListViewEx.OLVColumn olvName;
        private ObjectListViewEx.OLVColumn olvOperation;
        protected internal Comm.Controls.VCL.PanelEx pnlLoading;
        protected internal System.Windows.Forms.PictureBox picLoading;
        protected internal System.Windows.Forms.Label lblLoading;
        protected internal Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx pnlAttachments;
        private System.Windows.Forms.FlowLayoutPanel flpAttachments;
        private Comm.Controls.VCL.PanelEx pnlAttachmentsMore;
        private System.Windows.Forms.Label lblAttachmentMore;
        private Comm.Controls.VCL.PanelEx pnlAttachmentTitle;
        private System.Windows.Forms.Label lblAttachmentTitle;
        protected internal Comm.Controls.VCL.PanelRound pnlFormLoading;
        protected internal System.Windows.Forms.Label label1;
        protected internal System.Windows.Forms.PictureBox pbLoadingData;
        protected internal System.Windows.Forms.Label label2;
        protected internal ObjectListViewEx.HeaderFormatStyle headerFormatStyle2;
        private Comm.Controls.VCL.LabelRound lblDownload;
    }
}
