using Comm.Controls.VCL;
using WELRITEC.Res;
using ObjectListViewEx;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.ProjectManager
{
    partial class FrmObjectionClarify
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmObjectionClarify));
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.olvObjectionList = new ObjectListViewEx.ObjectListView();
            this.columnHeader1 = new ObjectListViewEx.OLVColumn();
            this.colPackName = new ObjectListViewEx.OLVColumn();
            this.colCode = new ObjectListViewEx.OLVColumn();
            this.colObjectionTitle = new ObjectListViewEx.OLVColumn();
            this.colType = new ObjectListViewEx.OLVColumn();
            this.colCreateTime = new ObjectListViewEx.OLVColumn();
            this.colStatus = new ObjectListViewEx.OLVColumn();
            this.colOper = new ObjectListViewEx.OLVColumn();
            this.olvOperRender = new ObjectListViewEx.FlagRendererEx();
            this.OperImageList = new System.Windows.Forms.ImageList(this.components);
            this.headerFormatStyle1 = new ObjectListViewEx.HeaderFormatStyle();
            this.panelLoading = new System.Windows.Forms.Panel();
            this.lblLoading = new System.Windows.Forms.Label();
            this.CreatObjectionBTN = new System.Windows.Forms.Button();
            this.olvClarifyView = new ObjectListViewEx.ObjectListView();
            this.columnHeader2 = new ObjectListViewEx.OLVColumn();
            this.olvPackName = new ObjectListViewEx.OLVColumn();
            this.olvClaCode = new ObjectListViewEx.OLVColumn();
            this.olvTitle = new ObjectListViewEx.OLVColumn();
            this.olvClaType = new ObjectListViewEx.OLVColumn();
            this.olvCreatTime = new ObjectListViewEx.OLVColumn();
            this.olvReceiptStatus = new ObjectListViewEx.OLVColumn();
            this.olvOper = new ObjectListViewEx.OLVColumn();
            this.olvClarifyRender = new ObjectListViewEx.FlagRendererEx();
            this.pnlShowData = new System.Windows.Forms.Panel();
            this.panBidFileClarify = new System.Windows.Forms.Panel();
            this.olvBidFile = new ObjectListViewEx.ObjectListView();
            this.olvColumn1 = new ObjectListViewEx.OLVColumn();
            this.bidPackName = new ObjectListViewEx.OLVColumn();
            this.bidCode = new ObjectListViewEx.OLVColumn();
            this.bidTiele = new ObjectListViewEx.OLVColumn();
            this.bidObjectionType = new ObjectListViewEx.OLVColumn();
            this.bidLastAnswerTime = new ObjectListViewEx.OLVColumn();
            this.bidCreationTime = new ObjectListViewEx.OLVColumn();
            this.bidRecoveryStatus = new ObjectListViewEx.OLVColumn();
            this.bidOper = new ObjectListViewEx.OLVColumn();
            this.bidFileRender = new ObjectListViewEx.FlagRendererEx();
            this.pnlClarify = new System.Windows.Forms.Panel();
            this.pnlObjection = new System.Windows.Forms.Panel();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.labBidFileClarify = new System.Windows.Forms.Label();
            this.lblClarify = new System.Windows.Forms.Label();
            this.lblObjection = new System.Windows.Forms.Label();
            this.olvColumn11 = new ObjectListViewEx.OLVColumn();
            this.olvColumn12 = new ObjectListViewEx.OLVColumn();
            this.olvColumn13 = new ObjectListViewEx.OLVColumn();
            this.olvColumn10 = new ObjectListViewEx.OLVColumn();
            this.cmsPackInfoName = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.labPackInfo = new System.Windows.Forms.Label();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            ((System.ComponentModel.ISupportInitialize)(this.olvObjectionList)).BeginInit();
            this.panelLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvClarifyView)).BeginInit();
            this.pnlShowData.SuspendLayout();
            this.panBidFileClarify.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvBidFile)).BeginInit();
            this.pnlClarify.SuspendLayout();
            this.pnlObjection.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // olvObjectionList
            // 
            this.olvObjectionList.AllowSelectNullItem = false;
            this.olvObjectionList.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.olvObjectionList.BackColor = System.Drawing.SystemColors.Window;
            this.olvObjectionList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvObjectionList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.colPackName,
            this.colCode,
            this.colObjectionTitle,
            this.colType,
            this.colCreateTime,
            this.colStatus,
            this.colOper});
            this.olvObjectionList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvObjectionList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvObjectionList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvObjectionList.FullRowSelect = true;
            this.olvObjectionList.GridLineStyle.HasBottomLine = false;
            this.olvObjectionList.GridLineStyle.HasLeftLine = false;
            this.olvObjectionList.GridLineStyle.HasRightLine = false;
            this.olvObjectionList.GridLineStyle.HasTopLine = false;
            this.olvObjectionList.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvObjectionList.HeaderFormatStyle = this.headerFormatStyle1;
            this.olvObjectionList.HeaderMaximumHeight = 35;
            this.olvObjectionList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvObjectionList.HideSelection = false;
            this.olvObjectionList.HighlightBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.olvObjectionList.HighlightForegroundColor = System.Drawing.Color.White;
            this.olvObjectionList.Location = new System.Drawing.Point(0, 0);
            this.olvObjectionList.MultiSelect = false;
            this.olvObjectionList.Name = "olvObjectionList";
            this.olvObjectionList.OwnerDraw = true;
            this.olvObjectionList.RowHeight = 50;
            this.olvObjectionList.SelectedColumnTint = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.olvObjectionList.ShowGroups = false;
            this.olvObjectionList.ShowSortIndicators = false;
            this.olvObjectionList.Size = new System.Drawing.Size(892, 152);
            this.olvObjectionList.TabIndex = 82;
            this.olvObjectionList.UnfocusedHighlightForegroundColor = System.Drawing.Color.RoyalBlue;
            this.olvObjectionList.UseAlternatingBackColors = true;
            this.olvObjectionList.UseCompatibleStateImageBehavior = false;
            this.olvObjectionList.View = System.Windows.Forms.View.Details;
            this.olvObjectionList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvObjectionList_CellClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.CellPadding = null;
            this.columnHeader1.MaximumWidth = 0;
            this.columnHeader1.MinimumWidth = 0;
            this.columnHeader1.Width = 0;
            // 
            // colPackName
            // 
            this.colPackName.AspectName = "PackName";
            this.colPackName.CellPadding = null;
            this.colPackName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colPackName.Text = "包组名称";
            this.colPackName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colPackName.Width = 180;
            // 
            // colCode
            // 
            this.colCode.AspectName = "Code";
            this.colCode.CellPadding = null;
            this.colCode.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCode.Text = "提问编号";
            this.colCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCode.Width = 180;
            // 
            // colObjectionTitle
            // 
            this.colObjectionTitle.AspectName = "ObjectionTitle";
            this.colObjectionTitle.CellPadding = null;
            this.colObjectionTitle.FillsFreeSpace = true;
            this.colObjectionTitle.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colObjectionTitle.MinimumWidth = 220;
            this.colObjectionTitle.Text = "主题";
            this.colObjectionTitle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colObjectionTitle.Width = 400;
            // 
            // colType
            // 
            this.colType.AspectName = "ObjectionType";
            this.colType.CellPadding = null;
            this.colType.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colType.Text = "类型";
            this.colType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colType.Width = 100;
            // 
            // colCreateTime
            // 
            this.colCreateTime.AspectName = "CreationTime";
            this.colCreateTime.AspectToStringFormat = "";
            this.colCreateTime.CellPadding = null;
            this.colCreateTime.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCreateTime.Text = "提出时间";
            this.colCreateTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colCreateTime.Width = 150;
            // 
            // colStatus
            // 
            this.colStatus.AspectName = "RecoveryStatus";
            this.colStatus.CellPadding = null;
            this.colStatus.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colStatus.Text = "状态";
            this.colStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colStatus.Width = 100;
            // 
            // colOper
            // 
            this.colOper.CellPadding = null;
            this.colOper.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colOper.Renderer = this.olvOperRender;
            this.colOper.Text = "操作";
            this.colOper.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colOper.Width = 150;
            // 
            // olvOperRender
            // 
            this.olvOperRender.CellVerticalAlignment = new System.Nullable<System.Drawing.StringAlignment>(System.Drawing.StringAlignment.Center);
            this.olvOperRender.ImageList = this.OperImageList;
            this.olvOperRender.Offset = new System.Drawing.Size(3, 0);
            // 
            // OperImageList
            // 
            this.OperImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("OperImageList.ImageStream")));
            this.OperImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.OperImageList.Images.SetKeyName(0, "read");
            this.OperImageList.Images.SetKeyName(1, "readReceipt");
            this.OperImageList.Images.SetKeyName(2, "send");
            // 
            // headerFormatStyle1
            // 
            this.headerFormatStyle1.Hot = headerStateStyle1;
            this.headerFormatStyle1.Normal = headerStateStyle2;
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // panelLoading
            // 
            this.panelLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelLoading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.panelLoading.Controls.Add(this.lblLoading);
            this.panelLoading.Location = new System.Drawing.Point(259, 264);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new System.Drawing.Size(395, 108);
            this.panelLoading.TabIndex = 92;
            this.panelLoading.Visible = false;
            // 
            // lblLoading
            // 
            this.lblLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblLoading.AutoSize = true;
            this.lblLoading.BackColor = System.Drawing.Color.Transparent;
            this.lblLoading.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLoading.ForeColor = System.Drawing.Color.White;
            this.lblLoading.Location = new System.Drawing.Point(94, 47);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(168, 14);
            this.lblLoading.TabIndex = 23;
            this.lblLoading.Text = "正在加载数据，请稍等...";
            // 
            // CreatObjectionBTN
            // 
            this.CreatObjectionBTN.AutoSize = true;
            this.CreatObjectionBTN.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.CreatObjectionBTN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CreatObjectionBTN.Dock = System.Windows.Forms.DockStyle.Right;
            this.CreatObjectionBTN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CreatObjectionBTN.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.CreatObjectionBTN.ForeColor = System.Drawing.Color.White;
            this.CreatObjectionBTN.Location = new System.Drawing.Point(830, 0);
            this.CreatObjectionBTN.Name = "CreatObjectionBTN";
            this.CreatObjectionBTN.Size = new System.Drawing.Size(82, 33);
            this.CreatObjectionBTN.TabIndex = 4;
            this.CreatObjectionBTN.Text = "提出问题";
            this.CreatObjectionBTN.UseVisualStyleBackColor = false;
            this.CreatObjectionBTN.Click += new System.EventHandler(this.CreatObjectionBTN_Click);
            // 
            // olvClarifyView
            // 
            this.olvClarifyView.AllowSelectNullItem = false;
            this.olvClarifyView.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.olvClarifyView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvClarifyView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.olvPackName,
            this.olvClaCode,
            this.olvTitle,
            this.olvClaType,
            this.olvCreatTime,
            this.olvReceiptStatus,
            this.olvOper});
            this.olvClarifyView.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvClarifyView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvClarifyView.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvClarifyView.FullRowSelect = true;
            this.olvClarifyView.GridLineStyle.HasBottomLine = false;
            this.olvClarifyView.GridLineStyle.HasLeftLine = false;
            this.olvClarifyView.GridLineStyle.HasRightLine = false;
            this.olvClarifyView.GridLineStyle.HasTopLine = false;
            this.olvClarifyView.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvClarifyView.HeaderFormatStyle = this.headerFormatStyle1;
            this.olvClarifyView.HeaderMaximumHeight = 35;
            this.olvClarifyView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvClarifyView.HideSelection = false;
            this.olvClarifyView.HighlightBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.olvClarifyView.HighlightForegroundColor = System.Drawing.Color.White;
            this.olvClarifyView.Location = new System.Drawing.Point(0, 0);
            this.olvClarifyView.MultiSelect = false;
            this.olvClarifyView.Name = "olvClarifyView";
            this.olvClarifyView.OwnerDraw = true;
            this.olvClarifyView.RowHeight = 50;
            this.olvClarifyView.ShowGroups = false;
            this.olvClarifyView.ShowSortIndicators = false;
            this.olvClarifyView.Size = new System.Drawing.Size(892, 148);
            this.olvClarifyView.TabIndex = 83;
            this.olvClarifyView.UnfocusedHighlightForegroundColor = System.Drawing.Color.RoyalBlue;
            this.olvClarifyView.UseAlternatingBackColors = true;
            this.olvClarifyView.UseCompatibleStateImageBehavior = false;
            this.olvClarifyView.View = System.Windows.Forms.View.Details;
            this.olvClarifyView.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvClarifyView_CellClick);
            // 
            // columnHeader2
            // 
            this.columnHeader2.CellPadding = null;
            this.columnHeader2.MaximumWidth = 0;
            this.columnHeader2.MinimumWidth = 0;
            this.columnHeader2.Width = 0;
            // 
            // olvPackName
            // 
            this.olvPackName.AspectName = "PackName";
            this.olvPackName.CellPadding = null;
            this.olvPackName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvPackName.Hyperlink = true;
            this.olvPackName.Text = "包组名称";
            this.olvPackName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvPackName.Width = 180;
            // 
            // olvClaCode
            // 
            this.olvClaCode.AspectName = "Code";
            this.olvClaCode.CellPadding = null;
            this.olvClaCode.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvClaCode.Text = "澄清编号";
            this.olvClaCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvClaCode.Width = 180;
            // 
            // olvTitle
            // 
            this.olvTitle.AspectName = "ClarifyTitle";
            this.olvTitle.CellPadding = null;
            this.olvTitle.FillsFreeSpace = true;
            this.olvTitle.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvTitle.MinimumWidth = 220;
            this.olvTitle.Text = "澄清主题";
            this.olvTitle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvTitle.Width = 385;
            // 
            // olvClaType
            // 
            this.olvClaType.AspectName = "ClarifyType";
            this.olvClaType.CellPadding = null;
            this.olvClaType.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvClaType.Text = "澄清类别";
            this.olvClaType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvClaType.Width = 100;
            // 
            // olvCreatTime
            // 
            this.olvCreatTime.AspectName = "CreatTime";
            this.olvCreatTime.AspectToStringFormat = "";
            this.olvCreatTime.CellPadding = null;
            this.olvCreatTime.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvCreatTime.Text = "发布时间";
            this.olvCreatTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvCreatTime.Width = 150;
            // 
            // olvReceiptStatus
            // 
            this.olvReceiptStatus.AspectName = "ReceiptStatus";
            this.olvReceiptStatus.AspectToStringFormat = "";
            this.olvReceiptStatus.CellPadding = null;
            this.olvReceiptStatus.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvReceiptStatus.Text = "回执状态";
            this.olvReceiptStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvReceiptStatus.Width = 100;
            // 
            // olvOper
            // 
            this.olvOper.CellPadding = null;
            this.olvOper.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvOper.Renderer = this.olvClarifyRender;
            this.olvOper.Text = "操作";
            this.olvOper.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvOper.Width = 150;
            // 
            // olvClarifyRender
            // 
            this.olvClarifyRender.CellVerticalAlignment = new System.Nullable<System.Drawing.StringAlignment>(System.Drawing.StringAlignment.Center);
            this.olvClarifyRender.ImageList = this.OperImageList;
            this.olvClarifyRender.Offset = new System.Drawing.Size(3, 0);
            // 
            // pnlShowData
            // 
            this.pnlShowData.Controls.Add(this.panBidFileClarify);
            this.pnlShowData.Controls.Add(this.pnlClarify);
            this.pnlShowData.Controls.Add(this.pnlObjection);
            this.pnlShowData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlShowData.Location = new System.Drawing.Point(0, 74);
            this.pnlShowData.Name = "pnlShowData";
            this.pnlShowData.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.pnlShowData.Size = new System.Drawing.Size(912, 563);
            this.pnlShowData.TabIndex = 84;
            // 
            // panBidFileClarify
            // 
            this.panBidFileClarify.Controls.Add(this.olvBidFile);
            this.panBidFileClarify.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panBidFileClarify.Location = new System.Drawing.Point(17, 406);
            this.panBidFileClarify.Name = "panBidFileClarify";
            this.panBidFileClarify.Size = new System.Drawing.Size(892, 148);
            this.panBidFileClarify.TabIndex = 85;
            // 
            // olvBidFile
            // 
            this.olvBidFile.AllowSelectNullItem = false;
            this.olvBidFile.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.olvBidFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvBidFile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn1,
            this.bidPackName,
            this.bidCode,
            this.bidTiele,
            this.bidObjectionType,
            this.bidLastAnswerTime,
            this.bidCreationTime,
            this.bidRecoveryStatus,
            this.bidOper});
            this.olvBidFile.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvBidFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvBidFile.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvBidFile.FullRowSelect = true;
            this.olvBidFile.GridLineStyle.HasBottomLine = false;
            this.olvBidFile.GridLineStyle.HasLeftLine = false;
            this.olvBidFile.GridLineStyle.HasRightLine = false;
            this.olvBidFile.GridLineStyle.HasTopLine = false;
            this.olvBidFile.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvBidFile.HeaderFormatStyle = this.headerFormatStyle1;
            this.olvBidFile.HeaderMaximumHeight = 35;
            this.olvBidFile.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvBidFile.HideSelection = false;
            this.olvBidFile.HighlightBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.olvBidFile.HighlightForegroundColor = System.Drawing.Color.White;
            this.olvBidFile.Location = new System.Drawing.Point(0, 0);
            this.olvBidFile.MultiSelect = false;
            this.olvBidFile.Name = "olvBidFile";
            this.olvBidFile.OwnerDraw = true;
            this.olvBidFile.RowHeight = 50;
            this.olvBidFile.SelectedColumnTint = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.olvBidFile.ShowGroups = false;
            this.olvBidFile.ShowSortIndicators = false;
            this.olvBidFile.Size = new System.Drawing.Size(892, 148);
            this.olvBidFile.TabIndex = 85;
            this.olvBidFile.UnfocusedHighlightForegroundColor = System.Drawing.Color.RoyalBlue;
            this.olvBidFile.UseAlternatingBackColors = true;
            this.olvBidFile.UseCompatibleStateImageBehavior = false;
            this.olvBidFile.View = System.Windows.Forms.View.Details;
            this.olvBidFile.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvBidFile_CellClick);
            // 
            // olvColumn1
            // 
            this.olvColumn1.CellPadding = null;
            this.olvColumn1.MaximumWidth = 0;
            this.olvColumn1.MinimumWidth = 0;
            this.olvColumn1.Width = 0;
            // 
            // bidPackName
            // 
            this.bidPackName.AspectName = "PackName";
            this.bidPackName.CellPadding = null;
            this.bidPackName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.bidPackName.Hyperlink = true;
            this.bidPackName.Text = "包组名称";
            this.bidPackName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.bidPackName.Width = 180;
            // 
            // bidCode
            // 
            this.bidCode.AspectName = "Code";
            this.bidCode.CellPadding = null;
            this.bidCode.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.bidCode.Text = "编号";
            this.bidCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.bidCode.Width = 180;
            // 
            // bidTiele
            // 
            this.bidTiele.AspectName = "Title";
            this.bidTiele.CellPadding = null;
            this.bidTiele.FillsFreeSpace = true;
            this.bidTiele.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.bidTiele.MinimumWidth = 220;
            this.bidTiele.Text = "主题";
            this.bidTiele.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.bidTiele.Width = 400;
            // 
            // bidObjectionType
            // 
            this.bidObjectionType.AspectName = "ObjectionType";
            this.bidObjectionType.CellPadding = null;
            this.bidObjectionType.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.bidObjectionType.Text = "类型";
            this.bidObjectionType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.bidObjectionType.Width = 100;
            // 
            // bidLastAnswerTime
            // 
            this.bidLastAnswerTime.AspectName = "LastAnswerTime";
            this.bidLastAnswerTime.AspectToStringFormat = "";
            this.bidLastAnswerTime.CellPadding = null;
            this.bidLastAnswerTime.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.bidLastAnswerTime.Text = "回复截止时间";
            this.bidLastAnswerTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.bidLastAnswerTime.Width = 150;
            // 
            // bidCreationTime
            // 
            this.bidCreationTime.AspectName = "CreationTime";
            this.bidCreationTime.AspectToStringFormat = "";
            this.bidCreationTime.CellPadding = null;
            this.bidCreationTime.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.bidCreationTime.Text = "提出时间";
            this.bidCreationTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.bidCreationTime.Width = 150;
            // 
            // bidRecoveryStatus
            // 
            this.bidRecoveryStatus.AspectName = "RecoveryStatus";
            this.bidRecoveryStatus.CellPadding = null;
            this.bidRecoveryStatus.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.bidRecoveryStatus.Text = "状态";
            this.bidRecoveryStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.bidRecoveryStatus.Width = 100;
            // 
            // bidOper
            // 
            this.bidOper.CellPadding = null;
            this.bidOper.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.bidOper.Renderer = this.bidFileRender;
            this.bidOper.Text = "操作";
            this.bidOper.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.bidOper.Width = 150;
            // 
            // bidFileRender
            // 
            this.bidFileRender.CellVerticalAlignment = new System.Nullable<System.Drawing.StringAlignment>(System.Drawing.StringAlignment.Center);
            this.bidFileRender.ImageList = this.OperImageList;
            this.bidFileRender.Offset = new System.Drawing.Size(3, 0);
            // 
            // pnlClarify
            // 
            this.pnlClarify.Controls.Add(this.olvClarifyView);
            this.pnlClarify.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlClarify.Location = new System.Drawing.Point(14, 70);
            this.pnlClarify.Name = "pnlClarify";
            this.pnlClarify.Size = new System.Drawing.Size(892, 148);
            this.pnlClarify.TabIndex = 85;
            // 
            // pnlObjection
            // 
            this.pnlObjection.Controls.Add(this.olvObjectionList);
            this.pnlObjection.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.pnlObjection.Location = new System.Drawing.Point(14, 236);
            this.pnlObjection.Name = "pnlObjection";
            this.pnlObjection.Size = new System.Drawing.Size(892, 152);
            this.pnlObjection.TabIndex = 85;
            // 
            // panelEx1
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.RoyalBlue;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.labBidFileClarify);
            this.panelEx1.Controls.Add(this.lblClarify);
            this.panelEx1.Controls.Add(this.lblObjection);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx1.Size = new System.Drawing.Size(912, 40);
            this.panelEx1.TabIndex = 94;
            // 
            // labBidFileClarify
            // 
            this.labBidFileClarify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labBidFileClarify.Dock = System.Windows.Forms.DockStyle.Left;
            this.labBidFileClarify.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.labBidFileClarify.ForeColor = System.Drawing.Color.Black;
            this.labBidFileClarify.Location = new System.Drawing.Point(229, 0);
            this.labBidFileClarify.MinimumSize = new System.Drawing.Size(100, 0);
            this.labBidFileClarify.Name = "labBidFileClarify";
            this.labBidFileClarify.Size = new System.Drawing.Size(129, 39);
            this.labBidFileClarify.TabIndex = 3;
            this.labBidFileClarify.Text = "投标文件澄清";
            this.labBidFileClarify.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labBidFileClarify.Click += new System.EventHandler(this.labBidFileClarify_Click);
            this.labBidFileClarify.Paint += new System.Windows.Forms.PaintEventHandler(this.lblObjection_Paint);
            // 
            // lblClarify
            // 
            this.lblClarify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClarify.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblClarify.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblClarify.ForeColor = System.Drawing.Color.Black;
            this.lblClarify.Location = new System.Drawing.Point(100, 0);
            this.lblClarify.MinimumSize = new System.Drawing.Size(100, 0);
            this.lblClarify.Name = "lblClarify";
            this.lblClarify.Size = new System.Drawing.Size(129, 39);
            this.lblClarify.TabIndex = 2;
            this.lblClarify.Text = "招标人澄清";
            this.lblClarify.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblClarify.Click += new System.EventHandler(this.lblClarify_Click);
            this.lblClarify.Paint += new System.Windows.Forms.PaintEventHandler(this.lblObjection_Paint);
            // 
            // lblObjection
            // 
            this.lblObjection.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblObjection.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblObjection.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblObjection.ForeColor = System.Drawing.Color.Black;
            this.lblObjection.Location = new System.Drawing.Point(0, 0);
            this.lblObjection.Name = "lblObjection";
            this.lblObjection.Size = new System.Drawing.Size(100, 39);
            this.lblObjection.TabIndex = 1;
            this.lblObjection.Text = "我的提问";
            this.lblObjection.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblObjection.Click += new System.EventHandler(this.lblObjection_Click);
            this.lblObjection.Paint += new System.Windows.Forms.PaintEventHandler(this.lblObjection_Paint);
            // 
            // olvColumn11
            // 
            this.olvColumn11.AspectName = "ReceiptStatus";
            this.olvColumn11.AspectToStringFormat = "";
            this.olvColumn11.CellPadding = null;
            this.olvColumn11.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn11.Text = "回执状态";
            this.olvColumn11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn11.Width = 150;
            // 
            // olvColumn12
            // 
            this.olvColumn12.AspectName = "ReceiptStatus";
            this.olvColumn12.AspectToStringFormat = "";
            this.olvColumn12.CellPadding = null;
            this.olvColumn12.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn12.Text = "回执状态";
            this.olvColumn12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn12.Width = 150;
            // 
            // olvColumn13
            // 
            this.olvColumn13.AspectName = "ReceiptStatus";
            this.olvColumn13.AspectToStringFormat = "";
            this.olvColumn13.CellPadding = null;
            this.olvColumn13.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn13.Text = "回执状态";
            this.olvColumn13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn13.Width = 150;
            // 
            // olvColumn10
            // 
            this.olvColumn10.CellPadding = null;
            this.olvColumn10.FillsFreeSpace = true;
            this.olvColumn10.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn10.Text = "操作";
            this.olvColumn10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn10.Width = 150;
            // 
            // cmsPackInfoName
            // 
            this.cmsPackInfoName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsPackInfoName.Name = "cmsOfBulletinType";
            this.cmsPackInfoName.Size = new System.Drawing.Size(153, 26);
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.Location = new System.Drawing.Point(75, 1);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 32);
            this.label1.TabIndex = 100;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Click += new System.EventHandler(this.labPackInfo_Click);
            // 
            // labPackInfo
            // 
            this.labPackInfo.AutoEllipsis = true;
            this.labPackInfo.AutoSize = true;
            this.labPackInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labPackInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labPackInfo.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labPackInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labPackInfo.Location = new System.Drawing.Point(10, 7);
            this.labPackInfo.Margin = new System.Windows.Forms.Padding(0);
            this.labPackInfo.Name = "labPackInfo";
            this.labPackInfo.Size = new System.Drawing.Size(65, 20);
            this.labPackInfo.TabIndex = 99;
            this.labPackInfo.Text = "所有标段";
            this.labPackInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labPackInfo.Click += new System.EventHandler(this.labPackInfo_Click);
            // 
            // panelEx2
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx2.Controls.Add(this.label1);
            this.panelEx2.Controls.Add(this.labPackInfo);
            this.panelEx2.Controls.Add(this.CreatObjectionBTN);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Location = new System.Drawing.Point(0, 40);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.panelEx2.Size = new System.Drawing.Size(912, 34);
            this.panelEx2.TabIndex = 101;
            // 
            // FrmObjectionClarify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelLoading);
            this.Controls.Add(this.pnlShowData);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panelEx1);
            this.Name = "FrmObjectionClarify";
            this.Size = new System.Drawing.Size(912, 637);
            this.Load += new System.EventHandler(this.FrmObjectionClarify_Load);
            ((System.ComponentModel.ISupportInitialize)(this.olvObjectionList)).EndInit();
            this.panelLoading.ResumeLayout(false);
            this.panelLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvClarifyView)).EndInit();
            this.pnlShowData.ResumeLayout(false);
            this.panBidFileClarify.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvBidFile)).EndInit();
            this.pnlClarify.ResumeLayout(false);
            this.pnlObjection.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private ObjectListView olvObjectionList;
        private OLVColumn colPackName;
        private OLVColumn colCreateTime;
        private OLVColumn colStatus;
        private Panel panelLoading;
        private Label lblLoading;
        private Button CreatObjectionBTN;
        private ObjectListView olvClarifyView;
        private OLVColumn olvPackName;
        private OLVColumn olvReceiptStatus;
        private OLVColumn olvCreatTime;
        private OLVColumn columnHeader1;
        private OLVColumn columnHeader2;
        private OLVColumn olvOper;
        private Panel pnlShowData;
        private Panel pnlObjection;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Label lblClarify;
        private Label lblObjection;
        private Panel pnlClarify;
        private HeaderFormatStyle headerFormatStyle1;
        private OLVColumn colCode;
        private OLVColumn colObjectionTitle;
        private OLVColumn colType;
        private OLVColumn colOper;
        private OLVColumn olvClaCode;
        private OLVColumn olvTitle;
        private OLVColumn olvClaType;
        private FlagRendererEx olvOperRender;
        private System.Windows.Forms.ImageList OperImageList;
        private FlagRendererEx olvClarifyRender;
        private Label labBidFileClarify;
        private Panel panBidFileClarify;
        private OLVColumn olvColumn11;
        private OLVColumn olvColumn12;
        private OLVColumn olvColumn13;
        private OLVColumn olvColumn10;
        private ObjectListView olvBidFile;
        private OLVColumn olvColumn1;
        private OLVColumn bidPackName;
        private OLVColumn bidCode;
        private OLVColumn bidTiele;
        private OLVColumn bidObjectionType;
        private OLVColumn bidCreationTime;
        private OLVColumn bidLastAnswerTime;
        private OLVColumn bidRecoveryStatus;
        private OLVColumn bidOper;
        private FlagRendererEx bidFileRender;
        private System.Windows.Forms.ContextMenuStrip cmsPackInfoName;
        private System.Windows.Forms.Label labPackInfo;
        private System.Windows.Forms.Label label1;
        private Comm.Controls.VCL.PanelEx panelEx2;
    }
}
