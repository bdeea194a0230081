/*
 * Builds the form's controls: a top bar with refresh and paging, a hidden tip strip with copy and
 * close buttons, and a virtual-mode document tree list with 65-pixel rows. A hidden detail control
 * fills the whole form over the same area.
 */
using System.Windows.Forms;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.BiddingDocumentInfoV2.Model;
using WELRITEC.BiddingDocumentInfoV2.Properties;
using WELRITEC.BiddingDocumentInfoV2.View;
using WELRITEC.BiddingDocumentInfoV2.View.Controls;
using WELRITEC.FormBase.Controls.Paging;
using Comm.Controls;
using Comm.Controls.VCL;
using Comm.Library;
using Comm.Net;
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingDocumentInfoV2.Common;
using WELRITEC.ProjectService;
using WELRITEC.ShoppingCartAndOrder;
using WELRITEC.UserService;
using ObjectListViewEx;
using WELRITEC.CommonService;
using WELRITEC.GlobalTimer;
using WELRITEC.Membership;
using WELRITEC.Internationalized;
using WELRITEC.ShoppingCarAndOrderService;
using WELRITEC.QueryBlacklist;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.BiddingDocumentInfoV2
{
    public partial class FrmMain : Form, IProjectDetails
    {

        /// <summary>
        /// Layout stays suspended until every property is set, so the docking is computed once at
        /// the end. olvPlatformUsageFee is in AllColumns but left out of Columns and marked not
        /// visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle borderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlBiddingDocumentList = new Comm.Controls.VCL.PanelEx();
            this.lblToolTip = new Comm.Controls.VCL.LabelRound();
            this.tlvDocument = new ObjectListViewEx.TreeListView();
            this.olvPayStatus = new ObjectListViewEx.OLVColumn();
            this.olvPackName = new ObjectListViewEx.OLVColumn();
            this.descTaskRender = new ObjectListViewEx.DescribedTaskRendererEx();
            this.olvPlatformUsageFee = new ObjectListViewEx.OLVColumn();
            this.olvHstseqnum = new ObjectListViewEx.OLVColumn();
            this.olvOper1 = new ObjectListViewEx.OLVColumn();
            this.brDownload = new ObjectListViewEx.BarRenderer();
            this.olvOper2 = new ObjectListViewEx.OLVColumn();
            this.olvOper3 = new ObjectListViewEx.OLVColumn();
            this.olvColumn1 = new ObjectListViewEx.OLVColumn();
            this.olvOper4 = new ObjectListViewEx.OLVColumn();
            this.olvColumn2 = new ObjectListViewEx.OLVColumn();
            this.olvRefDowload = new ObjectListViewEx.OLVColumn();
            this.olvColSubscribeSimilarBulletin = new ObjectListViewEx.OLVColumn();
            this.olvColGetSimilarBulletin = new ObjectListViewEx.OLVColumn();
            this.olvColGetSimilarPublic = new ObjectListViewEx.OLVColumn();
            this.olvColGetJoinProject = new ObjectListViewEx.OLVColumn();
            this.hotItemStyle1 = new ObjectListViewEx.HotItemStyle();
            this.pnlTop = new Comm.Controls.VCL.PanelEx();
            this.picMessage = new System.Windows.Forms.PictureBox();
            this.lblRefresh = new System.Windows.Forms.Label();
            this.lblHasReceive = new Comm.Controls.VCL.LabelRound();
            this.lblBiddingDocument = new System.Windows.Forms.Label();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.pnlTip = new Comm.Controls.VCL.PanelEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTipMessage = new System.Windows.Forms.Label();
            this.pnlCopy = new System.Windows.Forms.Panel();
            this.lblCopy = new Comm.Controls.VCL.LabelRound();
            this.panel15 = new System.Windows.Forms.Panel();
            this.picCloseTip = new System.Windows.Forms.PictureBox();
            this.cmsHasReceive = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsAll = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsGetOver = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsNoGet = new System.Windows.Forms.ToolStripMenuItem();
            this.treeRendererEx1 = new ObjectListViewEx.TreeRendererEx();
            this.describedTaskRendererEx1 = new ObjectListViewEx.DescribedTaskRendererEx();
            this.columnButtonRenderer1 = new ObjectListViewEx.ColumnButtonRenderer();
            this.cmsOrder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsExport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsOper = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.flagRendererEx1 = new ObjectListViewEx.FlagRendererEx();
            this.exportSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.lblTip = new Comm.Controls.VCL.LabelRound();
            this.ctrlPaging = new WELRITEC.FormBase.Controls.Paging.CtrlPaging();
            this.biddingDocumentDetail = new WELRITEC.BiddingDocumentInfoV2.View.Controls.CtrlBiddingDocumentDetail();
            this.pnlBiddingDocumentList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlvDocument)).BeginInit();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMessage)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.pnlTip.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlCopy.SuspendLayout();
            this.panel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCloseTip)).BeginInit();
            this.cmsHasReceive.SuspendLayout();
            this.cmsOrder.SuspendLayout();
            this.cmsExport.SuspendLayout();
            this.cmsOper.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBiddingDocumentList
            // 
            borderRenderStyle1.LineWidth = 1F;
            borderRenderStyle1.ShowBottomLine = false;
            borderRenderStyle1.ShowLeftLine = false;
            borderRenderStyle1.ShowRightLine = false;
            borderRenderStyle1.ShowTopLine = false;
            this.pnlBiddingDocumentList.BorderRenderStyle = borderRenderStyle1;
            this.pnlBiddingDocumentList.Controls.Add(this.lblToolTip);
            this.pnlBiddingDocumentList.Controls.Add(this.tlvDocument);
            this.pnlBiddingDocumentList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBiddingDocumentList.Location = new System.Drawing.Point(0, 73);
            this.pnlBiddingDocumentList.Name = "pnlBiddingDocumentList";
            this.pnlBiddingDocumentList.Size = new System.Drawing.Size(906, 644);
            this.pnlBiddingDocumentList.TabIndex = 0;
            // 
            // lblToolTip
            // 
            this.lblToolTip.AutoSize = true;
            this.lblToolTip.BackColor = System.Drawing.Color.Transparent;
            this.lblToolTip.BorderColor = System.Drawing.Color.SkyBlue;
            this.lblToolTip.Location = new System.Drawing.Point(0, 0);
            this.lblToolTip.Name = "lblToolTip";
            this.lblToolTip.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.Round4;
            this.lblToolTip.Size = new System.Drawing.Size(81, 17);
            this.lblToolTip.TabIndex = 1;
            this.lblToolTip.Text = "labelRound1";
            this.lblToolTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblToolTip.Visible = false;
            // 
            // tlvDocument
            // 
            this.tlvDocument.AllColumns.Add(this.olvPayStatus);
            this.tlvDocument.AllColumns.Add(this.olvPackName);
            this.tlvDocument.AllColumns.Add(this.olvPlatformUsageFee);
            this.tlvDocument.AllColumns.Add(this.olvHstseqnum);
            this.tlvDocument.AllColumns.Add(this.olvOper1);
            this.tlvDocument.AllColumns.Add(this.olvOper2);
            this.tlvDocument.AllColumns.Add(this.olvOper3);
            this.tlvDocument.AllColumns.Add(this.olvColumn1);
            this.tlvDocument.AllColumns.Add(this.olvOper4);
            this.tlvDocument.AllColumns.Add(this.olvColumn2);
            this.tlvDocument.AllColumns.Add(this.olvRefDowload);
            this.tlvDocument.AllColumns.Add(this.olvColSubscribeSimilarBulletin);
            this.tlvDocument.AllColumns.Add(this.olvColGetSimilarBulletin);
            this.tlvDocument.AllColumns.Add(this.olvColGetSimilarPublic);
            this.tlvDocument.AllColumns.Add(this.olvColGetJoinProject);
            this.tlvDocument.AllowSelectNullItem = false;
            this.tlvDocument.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlvDocument.CellEditUseWholeCell = false;
            this.tlvDocument.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvPayStatus,
            this.olvPackName,
            this.olvHstseqnum,
            this.olvOper1,
            this.olvOper2,
            this.olvOper3,
            this.olvColumn1,
            this.olvOper4,
            this.olvColumn2,
            this.olvRefDowload,
            this.olvColSubscribeSimilarBulletin,
            this.olvColGetSimilarBulletin,
            this.olvColGetSimilarPublic,
            this.olvColGetJoinProject});
            this.tlvDocument.Cursor = System.Windows.Forms.Cursors.Default;
            this.tlvDocument.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlvDocument.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tlvDocument.FullRowSelect = true;
            this.tlvDocument.GridLineStyle.HasLeftLine = false;
            this.tlvDocument.GridLineStyle.HasRightLine = false;
            this.tlvDocument.GridLineStyle.HasTopLine = false;
            this.tlvDocument.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(181)))), ((int)(((byte)(181)))));
            this.tlvDocument.GridLineStyle.LineDashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            this.tlvDocument.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.tlvDocument.HideSelection = false;
            this.tlvDocument.HotItemStyle = this.hotItemStyle1;
            this.tlvDocument.Location = new System.Drawing.Point(0, 0);
            this.tlvDocument.Name = "tlvDocument";
            this.tlvDocument.RowHeight = 65;
            this.tlvDocument.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.tlvDocument.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tlvDocument.ShowGroups = false;
            this.tlvDocument.Size = new System.Drawing.Size(906, 644);
            this.tlvDocument.TabIndex = 0;
            this.tlvDocument.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.tlvDocument.UnfocusedSelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tlvDocument.UseCellFormatEvents = true;
            this.tlvDocument.UseCompatibleStateImageBehavior = false;
            this.tlvDocument.UseHotItem = true;
            this.tlvDocument.View = System.Windows.Forms.View.Details;
            this.tlvDocument.VirtualMode = true;
            this.tlvDocument.ButtonClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.tlvDocument_ButtonClick);
            this.tlvDocument.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.tlvDocument_CellClick);
            this.tlvDocument.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.tlvDocument_CellOver);
            this.tlvDocument.FormatCell += new System.EventHandler<ObjectListViewEx.FormatCellEventArgs>(this.tlvDocument_FormatCell);
            // 
            // olvPayStatus
            // 
            this.olvPayStatus.ForeColor = System.Drawing.Color.Empty;
            this.olvPayStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvPayStatus.Width = 90;
            // 
            // olvPackName
            // 
            this.olvPackName.FillsFreeSpace = true;
            this.olvPackName.ForeColor = System.Drawing.Color.Empty;
            this.olvPackName.Renderer = this.descTaskRender;
            // 
            // descTaskRender
            // 
            this.descTaskRender.CellPadding = new System.Nullable<System.Drawing.Rectangle>(new System.Drawing.Rectangle(4, 6, 0, 0));
            this.descTaskRender.DescriptionAspectName = "Price";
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
            // olvPlatformUsageFee
            // 
            this.olvPlatformUsageFee.DisplayIndex = 2;
            this.olvPlatformUsageFee.ForeColor = System.Drawing.Color.Empty;
            this.olvPlatformUsageFee.IsVisible = false;
            this.olvPlatformUsageFee.Width = 10;
            // 
            // olvHstseqnum
            // 
            this.olvHstseqnum.ForeColor = System.Drawing.Color.Empty;
            this.olvHstseqnum.Width = 220;
            // 
            // olvOper1
            // 
            this.olvOper1.AspectName = "DownloadProgressPercentage";
            this.olvOper1.ForeColor = System.Drawing.Color.Empty;
            this.olvOper1.Renderer = this.brDownload;
            this.olvOper1.Width = 100;
            // 
            // brDownload
            // 
            this.brDownload.BackgroundColor = System.Drawing.Color.Transparent;
            this.brDownload.FillColor = System.Drawing.Color.MediumVioletRed;
            this.brDownload.FrameColor = System.Drawing.Color.White;
            this.brDownload.FrameWidth = 0F;
            this.brDownload.GradientEndColor = System.Drawing.Color.Green;
            this.brDownload.GradientStartColor = System.Drawing.Color.Transparent;
            this.brDownload.Offset = new System.Drawing.Size(3, 0);
            // 
            // olvOper2
            // 
            this.olvOper2.AspectName = "DownloadRemaining";
            this.olvOper2.ForeColor = System.Drawing.Color.Empty;
            this.olvOper2.Width = 115;
            // 
            // olvOper3
            // 
            this.olvOper3.AspectName = "";
            this.olvOper3.ForeColor = System.Drawing.Color.Empty;
            this.olvOper3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvOper3.Width = 80;
            // 
            // olvColumn1
            // 
            this.olvColumn1.ForeColor = System.Drawing.Color.Empty;
            this.olvColumn1.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.olvColumn1.HeaderTextAlign = new System.Nullable<System.Windows.Forms.HorizontalAlignment>(System.Windows.Forms.HorizontalAlignment.Center);
            this.olvColumn1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn1.Width = 20;
            // 
            // olvOper4
            // 
            this.olvOper4.ForeColor = System.Drawing.Color.Empty;
            this.olvOper4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvOper4.Width = 80;
            // 
            // olvColumn2
            // 
            this.olvColumn2.ForeColor = System.Drawing.Color.Empty;
            this.olvColumn2.Text = "";
            this.olvColumn2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn2.Width = 20;
            // 
            // olvRefDowload
            // 
            this.olvRefDowload.ForeColor = System.Drawing.Color.Empty;
            this.olvRefDowload.Text = "";
            this.olvRefDowload.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvRefDowload.Width = 80;
            // 
            // olvColSubscribeSimilarBulletin
            // 
            this.olvColSubscribeSimilarBulletin.ForeColor = System.Drawing.Color.Empty;
            this.olvColSubscribeSimilarBulletin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColSubscribeSimilarBulletin.Width = 100;
            // 
            // olvColGetSimilarBulletin
            // 
            this.olvColGetSimilarBulletin.ForeColor = System.Drawing.Color.Empty;
            this.olvColGetSimilarBulletin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColGetSimilarBulletin.Width = 100;
            // 
            // olvColGetSimilarPublic
            // 
            this.olvColGetSimilarPublic.ForeColor = System.Drawing.Color.Empty;
            this.olvColGetSimilarPublic.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColGetSimilarPublic.Width = 145;
            // 
            // olvColGetJoinProject
            // 
            this.olvColGetJoinProject.ForeColor = System.Drawing.Color.Empty;
            this.olvColGetJoinProject.Width = 145;
            // 
            // hotItemStyle1
            // 
            this.hotItemStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.hotItemStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            borderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(220)))), ((int)(((byte)(226)))));
            borderRenderStyle2.LineWidth = 1F;
            borderRenderStyle2.ShowLeftLine = false;
            borderRenderStyle2.ShowRightLine = false;
            borderRenderStyle2.ShowTopLine = false;
            this.pnlTop.BorderRenderStyle = borderRenderStyle2;
            this.pnlTop.Controls.Add(this.picMessage);
            this.pnlTop.Controls.Add(this.ctrlPaging);
            this.pnlTop.Controls.Add(this.lblRefresh);
            this.pnlTop.Controls.Add(this.lblHasReceive);
            this.pnlTop.Controls.Add(this.lblBiddingDocument);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(906, 40);
            this.pnlTop.TabIndex = 0;
            this.pnlTop.MouseEnter += new System.EventHandler(this.pnlTop_MouseEnter);
            // 
            // picMessage
            // 
            this.picMessage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picMessage.Image = global::WELRITEC.BiddingDocumentInfoV2.Properties.Resources.help;
            this.picMessage.Location = new System.Drawing.Point(139, 13);
            this.picMessage.Name = "picMessage";
            this.picMessage.Size = new System.Drawing.Size(16, 16);
            this.picMessage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picMessage.TabIndex = 81;
            this.picMessage.TabStop = false;
            this.picMessage.Visible = false;
            this.picMessage.Click += new System.EventHandler(this.picMessage_Click);
            // 
            // lblRefresh
            // 
            this.lblRefresh.AutoEllipsis = true;
            this.lblRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefresh.Image = global::WELRITEC.BiddingDocumentInfoV2.Properties.Resources.refresh;
            this.lblRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRefresh.Location = new System.Drawing.Point(81, 13);
            this.lblRefresh.Name = "lblRefresh";
            this.lblRefresh.Size = new System.Drawing.Size(51, 17);
            this.lblRefresh.TabIndex = 79;
            this.lblRefresh.Text = "刷新";
            this.lblRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRefresh.Click += new System.EventHandler(this.lblRefresh_Click);
            // 
            // lblHasReceive
            // 
            this.lblHasReceive.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            this.lblHasReceive.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblHasReceive.Image = global::WELRITEC.BiddingDocumentInfoV2.Properties.Resources.backsecond1;
            this.lblHasReceive.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.lblHasReceive.Location = new System.Drawing.Point(163, 8);
            this.lblHasReceive.Name = "lblHasReceive";
            this.lblHasReceive.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.Round4;
            this.lblHasReceive.Size = new System.Drawing.Size(60, 26);
            this.lblHasReceive.TabIndex = 78;
            this.lblHasReceive.Text = "   全部";
            this.lblHasReceive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHasReceive.Visible = false;
            this.lblHasReceive.Click += new System.EventHandler(this.lblHasReceive_Click);
            // 
            // lblBiddingDocument
            // 
            this.lblBiddingDocument.AutoSize = true;
            this.lblBiddingDocument.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblBiddingDocument.Location = new System.Drawing.Point(12, 11);
            this.lblBiddingDocument.Name = "lblBiddingDocument";
            this.lblBiddingDocument.Size = new System.Drawing.Size(65, 19);
            this.lblBiddingDocument.TabIndex = 1;
            this.lblBiddingDocument.Text = "招标文件";
            this.lblBiddingDocument.SizeChanged += new System.EventHandler(this.lblBiddingDocument_SizeChanged);
            // 
            // pnlMain
            // 
            borderRenderStyle3.LineWidth = 1F;
            borderRenderStyle3.ShowBottomLine = false;
            borderRenderStyle3.ShowLeftLine = false;
            borderRenderStyle3.ShowRightLine = false;
            borderRenderStyle3.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = borderRenderStyle3;
            this.pnlMain.Controls.Add(this.pnlBiddingDocumentList);
            this.pnlMain.Controls.Add(this.pnlTip);
            this.pnlMain.Controls.Add(this.pnlTop);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(906, 717);
            this.pnlMain.TabIndex = 2;
            // 
            // pnlTip
            // 
            this.pnlTip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(239)))));
            borderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(220)))), ((int)(((byte)(226)))));
            borderRenderStyle4.LineWidth = 1F;
            borderRenderStyle4.ShowLeftLine = false;
            borderRenderStyle4.ShowTopLine = false;
            this.pnlTip.BorderRenderStyle = borderRenderStyle4;
            this.pnlTip.Controls.Add(this.panel1);
            this.pnlTip.Controls.Add(this.pnlCopy);
            this.pnlTip.Controls.Add(this.panel15);
            this.pnlTip.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTip.Location = new System.Drawing.Point(0, 40);
            this.pnlTip.Margin = new System.Windows.Forms.Padding(1);
            this.pnlTip.Name = "pnlTip";
            this.pnlTip.Padding = new System.Windows.Forms.Padding(1);
            this.pnlTip.Size = new System.Drawing.Size(906, 33);
            this.pnlTip.TabIndex = 3;
            this.pnlTip.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblTipMessage);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(832, 31);
            this.panel1.TabIndex = 1;
            // 
            // lblTipMessage
            // 
            this.lblTipMessage.AutoEllipsis = true;
            this.lblTipMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(239)))));
            this.lblTipMessage.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTipMessage.ForeColor = System.Drawing.Color.Red;
            this.lblTipMessage.Location = new System.Drawing.Point(0, 0);
            this.lblTipMessage.Margin = new System.Windows.Forms.Padding(0);
            this.lblTipMessage.Name = "lblTipMessage";
            this.lblTipMessage.Size = new System.Drawing.Size(832, 29);
            this.lblTipMessage.TabIndex = 0;
            this.lblTipMessage.Click += new System.EventHandler(this.lblTipMessage_Click);
            // 
            // pnlCopy
            // 
            this.pnlCopy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(239)))));
            this.pnlCopy.Controls.Add(this.lblCopy);
            this.pnlCopy.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlCopy.Location = new System.Drawing.Point(833, 1);
            this.pnlCopy.Name = "pnlCopy";
            this.pnlCopy.Size = new System.Drawing.Size(36, 31);
            this.pnlCopy.TabIndex = 60;
            // 
            // lblCopy
            // 
            this.lblCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCopy.AutoSize = true;
            this.lblCopy.BorderColor = System.Drawing.Color.SkyBlue;
            this.lblCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCopy.Location = new System.Drawing.Point(2, 6);
            this.lblCopy.Name = "lblCopy";
            this.lblCopy.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.Round4;
            this.lblCopy.Size = new System.Drawing.Size(32, 17);
            this.lblCopy.TabIndex = 60;
            this.lblCopy.Text = "复制";
            this.lblCopy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCopy.Click += new System.EventHandler(this.lblCopy_Click);
            // 
            // panel15
            // 
            this.panel15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(239)))));
            this.panel15.Controls.Add(this.picCloseTip);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel15.Location = new System.Drawing.Point(869, 1);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(36, 31);
            this.panel15.TabIndex = 58;
            // 
            // picCloseTip
            // 
            this.picCloseTip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picCloseTip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(254)))), ((int)(((byte)(239)))));
            this.picCloseTip.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picCloseTip.Image = global::WELRITEC.BiddingDocumentInfoV2.Properties.Resources.reject1;
            this.picCloseTip.Location = new System.Drawing.Point(6, 2);
            this.picCloseTip.Name = "picCloseTip";
            this.picCloseTip.Size = new System.Drawing.Size(25, 25);
            this.picCloseTip.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCloseTip.TabIndex = 1;
            this.picCloseTip.TabStop = false;
            this.picCloseTip.Click += new System.EventHandler(this.picCloseTip_Click);
            // 
            // cmsHasReceive
            // 
            this.cmsHasReceive.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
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
            this.cmsGetOver.Text = "已参与";
            this.cmsGetOver.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmsNoGet
            // 
            this.cmsNoGet.Name = "cmsNoGet";
            this.cmsNoGet.Size = new System.Drawing.Size(112, 22);
            this.cmsNoGet.Text = "未参与";
            // 
            // treeRendererEx1
            // 
            this.treeRendererEx1.FillTwoBackColor = false;
            this.treeRendererEx1.IsShowGlyphs = false;
            this.treeRendererEx1.IsShowLines = false;
            this.treeRendererEx1.LittleRectangleBackColor = System.Drawing.Color.Empty;
            this.treeRendererEx1.LittleRectangleWidth = 0;
            this.treeRendererEx1.Offset = new System.Drawing.Size(3, 0);
            this.treeRendererEx1.UseTriangles = false;
            // 
            // describedTaskRendererEx1
            // 
            this.describedTaskRendererEx1.Offset = new System.Drawing.Size(3, 0);
            // 
            // columnButtonRenderer1
            // 
            this.columnButtonRenderer1.ButtonPadding = new System.Nullable<System.Drawing.Size>(new System.Drawing.Size(10, 10));
            this.columnButtonRenderer1.Offset = new System.Drawing.Size(3, 0);
            // 
            // cmsOrder
            // 
            this.cmsOrder.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsOrder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this.cmsOrder.Name = "cmsOrder";
            this.cmsOrder.Size = new System.Drawing.Size(137, 48);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItem1.Text = "加入购物车";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(136, 22);
            this.toolStripMenuItem2.Text = "立即购买";
            // 
            // cmsExport
            // 
            this.cmsExport.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.toolStripMenuItem4});
            this.cmsExport.Name = "cmsExport";
            this.cmsExport.Size = new System.Drawing.Size(149, 48);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem3.Text = "导出招标文件";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem4.Text = "导出ezb文件";
            // 
            // cmsOper
            // 
            this.cmsOper.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsOper.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem5,
            this.toolStripMenuItem6});
            this.cmsOper.Name = "cmsOper";
            this.cmsOper.Size = new System.Drawing.Size(125, 48);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItem5.Text = "立即查看";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItem6.Text = "重新下载";
            // 
            // flagRendererEx1
            // 
            this.flagRendererEx1.Offset = new System.Drawing.Size(3, 0);
            // 
            // exportSaveFileDialog
            // 
            this.exportSaveFileDialog.CheckPathExists = false;
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.lblTip.ForeColor = System.Drawing.Color.Black;
            this.lblTip.Location = new System.Drawing.Point(0, 0);
            this.lblTip.Name = "lblTip";
            this.lblTip.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.Round4;
            this.lblTip.Size = new System.Drawing.Size(81, 17);
            this.lblTip.TabIndex = 106;
            this.lblTip.Text = "labelRound1";
            this.lblTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTip.Visible = false;
            // 
            // ctrlPaging
            // 
            this.ctrlPaging.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlPaging.BackColor = System.Drawing.Color.Transparent;
            this.ctrlPaging.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlPaging.Location = new System.Drawing.Point(638, 7);
            this.ctrlPaging.Name = "ctrlPaging";
            this.ctrlPaging.Size = new System.Drawing.Size(256, 25);
            this.ctrlPaging.TabIndex = 80;
            this.ctrlPaging.Visible = false;
            // 
            // biddingDocumentDetail
            // 
            this.biddingDocumentDetail.BackColor = System.Drawing.Color.White;
            this.biddingDocumentDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.biddingDocumentDetail.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.biddingDocumentDetail.Location = new System.Drawing.Point(0, 0);
            this.biddingDocumentDetail.Margin = new System.Windows.Forms.Padding(0);
            this.biddingDocumentDetail.Name = "biddingDocumentDetail";
            this.biddingDocumentDetail.Size = new System.Drawing.Size(906, 717);
            this.biddingDocumentDetail.TabIndex = 0;
            this.biddingDocumentDetail.Visible = false;
            // 
            // FrmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(906, 717);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.biddingDocumentDetail);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "FrmMain";
            this.Text = "Form1";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.pnlBiddingDocumentList.ResumeLayout(false);
            this.pnlBiddingDocumentList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlvDocument)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMessage)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlTip.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnlCopy.ResumeLayout(false);
            this.pnlCopy.PerformLayout();
            this.panel15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCloseTip)).EndInit();
            this.cmsHasReceive.ResumeLayout(false);
            this.cmsOrder.ResumeLayout(false);
            this.cmsExport.ResumeLayout(false);
            this.cmsOper.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
