using WELRITEC.BidFileBaseData.View.Control;
using WELRITEC.SecondPrice.Controls;

namespace WELRITEC.SecondPrice
{
    partial class FrmEdit
    {
        private System.ComponentModel.IContainer components = null;

        public ObjectListViewEx.TreeListView tlv_Navigation;
        private ObjectListViewEx.OLVColumn olvColName;
        private ObjectListViewEx.OLVColumn olvColImportOrDel;
        private System.Windows.Forms.Panel pnl_Edit;
        private System.Windows.Forms.Panel pnl_Top;
        private System.Windows.Forms.Button btnSendReceipt;
        private ObjectListViewEx.TreeRendererEx treeRenderer1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panelBidLoading;
        private System.Windows.Forms.Label lblRemainingTime;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.Label lblFileSize;
        private System.Windows.Forms.Label lblDes;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button btn_PreReference;
        private System.Windows.Forms.Button btnCASignature;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Button btnOtherScan;
        private System.Windows.Forms.Button btnSignature;
        private System.Windows.Forms.ContextMenuStrip cmsScanSignuture;
        private System.Windows.Forms.ToolStripMenuItem tsmiMyself;
        private System.Windows.Forms.ToolStripMenuItem tsmiOtherSign;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.PanelRound panAddAttachment;
        private System.Windows.Forms.PictureBox picAdd;
        private System.Windows.Forms.Label labAdd;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnl_left;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labEndTime;
        private System.Windows.Forms.Label labTitle;
        private ObjectListViewEx.OLVColumn olvColSignatureState;
        private Comm.Controls.VCL.PanelEx pnlZwrQuote;
        private System.Windows.Forms.Button btnZwrQuote;
        private CtrlTipsBox ctrlTipsBox3;
        private CtrlImportFile ctrlImportFile1;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEdit));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.tlv_Navigation = new ObjectListViewEx.TreeListView();
            this.olvColName = new ObjectListViewEx.OLVColumn();
            this.olvColSignatureState = new ObjectListViewEx.OLVColumn();
            this.olvColImportOrDel = new ObjectListViewEx.OLVColumn();
            this.pnl_Edit = new System.Windows.Forms.Panel();
            this.ctrlImportFile1 = new CtrlImportFile();
            this.ctrlTipsBox3 = new CtrlTipsBox();
            this.panelBidLoading = new System.Windows.Forms.Panel();
            this.lblRemainingTime = new System.Windows.Forms.Label();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.lblFileSize = new System.Windows.Forms.Label();
            this.lblDes = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.pnl_Top = new System.Windows.Forms.Panel();
            this.btnSendReceipt = new System.Windows.Forms.Button();
            this.labTitle = new System.Windows.Forms.Label();
            this.labEndTime = new System.Windows.Forms.Label();
            this.btnOtherScan = new System.Windows.Forms.Button();
            this.btnSignature = new System.Windows.Forms.Button();
            this.btn_PreReference = new System.Windows.Forms.Button();
            this.btnCASignature = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.treeRenderer1 = new ObjectListViewEx.TreeRendererEx();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.cmsScanSignuture = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiMyself = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOtherSign = new System.Windows.Forms.ToolStripMenuItem();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.panAddAttachment = new Comm.Controls.VCL.PanelRound();
            this.labAdd = new System.Windows.Forms.Label();
            this.picAdd = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pnl_left = new System.Windows.Forms.Panel();
            this.pnlZwrQuote = new Comm.Controls.VCL.PanelEx();
            this.btnZwrQuote = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.tlv_Navigation)).BeginInit();
            this.pnl_Edit.SuspendLayout();
            this.panelBidLoading.SuspendLayout();
            this.pnl_Top.SuspendLayout();
            this.cmsScanSignuture.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panAddAttachment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pnl_left.SuspendLayout();
            this.pnlZwrQuote.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlv_Navigation
            // 
            this.tlv_Navigation.AllColumns.Add(this.olvColName);
            this.tlv_Navigation.AllColumns.Add(this.olvColSignatureState);
            this.tlv_Navigation.AllColumns.Add(this.olvColImportOrDel);
            this.tlv_Navigation.AllowSelectNullItem = false;
            this.tlv_Navigation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.tlv_Navigation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlv_Navigation.CellEditUseWholeCell = false;
            this.tlv_Navigation.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColName,
            this.olvColSignatureState,
            this.olvColImportOrDel});
            this.tlv_Navigation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlv_Navigation.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tlv_Navigation.FullRowSelect = true;
            this.tlv_Navigation.GridLineStyle.HasBottomLine = false;
            this.tlv_Navigation.GridLineStyle.HasLeftLine = false;
            this.tlv_Navigation.GridLineStyle.HasRightLine = false;
            this.tlv_Navigation.GridLineStyle.HasTopLine = false;
            this.tlv_Navigation.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.tlv_Navigation.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.tlv_Navigation.HideSelection = false;
            this.tlv_Navigation.IsSimpleDragSource = true;
            this.tlv_Navigation.IsSimpleDropSink = true;
            this.tlv_Navigation.Location = new System.Drawing.Point(5, 83);
            this.tlv_Navigation.Margin = new System.Windows.Forms.Padding(4);
            this.tlv_Navigation.MinimumSize = new System.Drawing.Size(220, 693);
            this.tlv_Navigation.MultiSelect = false;
            this.tlv_Navigation.Name = "tlv_Navigation";
            this.tlv_Navigation.RowHeight = 35;
            this.tlv_Navigation.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(230)))), ((int)(((byte)(250)))));
            this.tlv_Navigation.SelectedForeColor = System.Drawing.Color.Black;
            this.tlv_Navigation.ShowGroups = false;
            this.tlv_Navigation.ShowImagesOnSubItems = true;
            this.tlv_Navigation.Size = new System.Drawing.Size(310, 693);
            this.tlv_Navigation.TabIndex = 1;
            this.tlv_Navigation.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(230)))), ((int)(((byte)(250)))));
            this.tlv_Navigation.UnfocusedSelectedForeColor = System.Drawing.Color.Black;
            this.tlv_Navigation.UseCellFormatEvents = true;
            this.tlv_Navigation.UseCompatibleStateImageBehavior = false;
            this.tlv_Navigation.View = System.Windows.Forms.View.Details;
            this.tlv_Navigation.VirtualMode = true;
            this.tlv_Navigation.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.tlv_Navigation_CellClick);
            this.tlv_Navigation.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.tlv_Navigation_CellOver);
            this.tlv_Navigation.CellToolTipShowing += new System.EventHandler<ObjectListViewEx.ToolTipShowingEventArgs>(this.tlv_Navigation_CellToolTipShowing);
            this.tlv_Navigation.FormatCell += new System.EventHandler<ObjectListViewEx.FormatCellEventArgs>(this.tlv_Navigation_FormatCell);
            this.tlv_Navigation.HeaderToolTipShowing += new System.EventHandler<ObjectListViewEx.ToolTipShowingEventArgs>(this.tlv_Navigation_HeaderToolTipShowing);
            this.tlv_Navigation.BeforeSelectedIndexChanged += new ObjectListViewEx.ObjectListView.BeforeSelectedIndexChangeEventHandler(this.tlv_Navigation_BeforeSelectedIndexChanged);
            this.tlv_Navigation.ItemActivate += new System.EventHandler(this.tlv_Navigation_ItemActivate);
            this.tlv_Navigation.SelectedIndexChanged += new System.EventHandler(this.tlv_Navigation_SelectedIndexChanged);
            // 
            // olvColName
            // 
            this.olvColName.AspectName = "Name";
            this.olvColName.FillsFreeSpace = true;
            this.olvColName.ForeColor = System.Drawing.Color.Empty;
            // 
            // olvColSignatureState
            // 
            this.olvColSignatureState.ForeColor = System.Drawing.Color.Empty;
            this.olvColSignatureState.Width = 65;
            // 
            // olvColImportOrDel
            // 
            this.olvColImportOrDel.ForeColor = System.Drawing.Color.Empty;
            this.olvColImportOrDel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pnl_Edit
            // 
            this.pnl_Edit.BackColor = System.Drawing.Color.White;
            this.pnl_Edit.Controls.Add(this.ctrlImportFile1);
            this.pnl_Edit.Controls.Add(this.ctrlTipsBox3);
            this.pnl_Edit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Edit.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnl_Edit.Location = new System.Drawing.Point(321, 84);
            this.pnl_Edit.Margin = new System.Windows.Forms.Padding(4);
            this.pnl_Edit.Name = "pnl_Edit";
            this.pnl_Edit.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.pnl_Edit.Size = new System.Drawing.Size(984, 743);
            this.pnl_Edit.TabIndex = 2;
            // 
            // ctrlImportFile1
            // 
            this.ctrlImportFile1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlImportFile1.Location = new System.Drawing.Point(52, 53);
            this.ctrlImportFile1.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlImportFile1.Name = "ctrlImportFile1";
            this.ctrlImportFile1.Size = new System.Drawing.Size(747, 671);
            this.ctrlImportFile1.TabIndex = 1;
            // 
            // ctrlTipsBox3
            // 
            this.ctrlTipsBox3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ctrlTipsBox3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.ctrlTipsBox3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlTipsBox3.Location = new System.Drawing.Point(211, 328);
            this.ctrlTipsBox3.Name = "ctrlTipsBox3";
            this.ctrlTipsBox3.Size = new System.Drawing.Size(638, 133);
            this.ctrlTipsBox3.TabIndex = 0;
            // 
            // panelBidLoading
            // 
            this.panelBidLoading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.panelBidLoading.Controls.Add(this.lblRemainingTime);
            this.panelBidLoading.Controls.Add(this.lblSpeed);
            this.panelBidLoading.Controls.Add(this.lblFileSize);
            this.panelBidLoading.Controls.Add(this.lblDes);
            this.panelBidLoading.Controls.Add(this.progressBar);
            this.panelBidLoading.Location = new System.Drawing.Point(234, 354);
            this.panelBidLoading.Margin = new System.Windows.Forms.Padding(4);
            this.panelBidLoading.Name = "panelBidLoading";
            this.panelBidLoading.Size = new System.Drawing.Size(638, 106);
            this.panelBidLoading.TabIndex = 109;
            this.panelBidLoading.Visible = false;
            // 
            // lblRemainingTime
            // 
            this.lblRemainingTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRemainingTime.AutoEllipsis = true;
            this.lblRemainingTime.BackColor = System.Drawing.Color.Transparent;
            this.lblRemainingTime.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemainingTime.ForeColor = System.Drawing.Color.White;
            this.lblRemainingTime.Location = new System.Drawing.Point(444, 68);
            this.lblRemainingTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRemainingTime.Name = "lblRemainingTime";
            this.lblRemainingTime.Size = new System.Drawing.Size(190, 20);
            this.lblRemainingTime.TabIndex = 25;
            this.lblRemainingTime.Text = "剩余时间：";
            // 
            // lblSpeed
            // 
            this.lblSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.BackColor = System.Drawing.Color.Transparent;
            this.lblSpeed.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSpeed.ForeColor = System.Drawing.Color.White;
            this.lblSpeed.Location = new System.Drawing.Point(239, 68);
            this.lblSpeed.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(68, 17);
            this.lblSpeed.TabIndex = 25;
            this.lblSpeed.Text = "上传速度：";
            // 
            // lblFileSize
            // 
            this.lblFileSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFileSize.AutoSize = true;
            this.lblFileSize.BackColor = System.Drawing.Color.Transparent;
            this.lblFileSize.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFileSize.ForeColor = System.Drawing.Color.White;
            this.lblFileSize.Location = new System.Drawing.Point(25, 68);
            this.lblFileSize.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFileSize.Name = "lblFileSize";
            this.lblFileSize.Size = new System.Drawing.Size(68, 17);
            this.lblFileSize.TabIndex = 24;
            this.lblFileSize.Text = "文件大小：";
            // 
            // lblDes
            // 
            this.lblDes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDes.AutoEllipsis = true;
            this.lblDes.BackColor = System.Drawing.Color.Transparent;
            this.lblDes.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDes.ForeColor = System.Drawing.Color.White;
            this.lblDes.Location = new System.Drawing.Point(24, 17);
            this.lblDes.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDes.Name = "lblDes";
            this.lblDes.Size = new System.Drawing.Size(584, 20);
            this.lblDes.TabIndex = 23;
            this.lblDes.Text = "正在上传文件...";
            // 
            // progressBar
            // 
            this.progressBar.ForeColor = System.Drawing.Color.RoyalBlue;
            this.progressBar.Location = new System.Drawing.Point(28, 53);
            this.progressBar.Margin = new System.Windows.Forms.Padding(4);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(580, 7);
            this.progressBar.TabIndex = 22;
            // 
            // pnl_Top
            // 
            this.pnl_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(242)))), ((int)(((byte)(250)))));
            this.pnl_Top.Controls.Add(this.btnSendReceipt);
            this.pnl_Top.Controls.Add(this.labTitle);
            this.pnl_Top.Controls.Add(this.labEndTime);
            this.pnl_Top.Controls.Add(this.btnOtherScan);
            this.pnl_Top.Controls.Add(this.btnSignature);
            this.pnl_Top.Controls.Add(this.btn_PreReference);
            this.pnl_Top.Controls.Add(this.btnCASignature);
            this.pnl_Top.Controls.Add(this.label1);
            this.pnl_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Top.Location = new System.Drawing.Point(1, 30);
            this.pnl_Top.Margin = new System.Windows.Forms.Padding(4);
            this.pnl_Top.Name = "pnl_Top";
            this.pnl_Top.Size = new System.Drawing.Size(1304, 54);
            this.pnl_Top.TabIndex = 0;
            // 
            // btnSendReceipt
            // 
            this.btnSendReceipt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSendReceipt.AutoSize = true;
            this.btnSendReceipt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(172)))), ((int)(((byte)(30)))));
            this.btnSendReceipt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSendReceipt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSendReceipt.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnSendReceipt.ForeColor = System.Drawing.Color.White;
            this.btnSendReceipt.Image = global::WELRITEC.SecondPrice.Properties.Resources.UploadPrice;
            this.btnSendReceipt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSendReceipt.Location = new System.Drawing.Point(1178, 8);
            this.btnSendReceipt.Margin = new System.Windows.Forms.Padding(4);
            this.btnSendReceipt.Name = "btnSendReceipt";
            this.btnSendReceipt.Padding = new System.Windows.Forms.Padding(11, 0, 0, 0);
            this.btnSendReceipt.Size = new System.Drawing.Size(116, 39);
            this.btnSendReceipt.TabIndex = 9;
            this.btnSendReceipt.Text = " 上传报价";
            this.btnSendReceipt.UseVisualStyleBackColor = false;
            this.btnSendReceipt.Click += new System.EventHandler(this.btnSendReceipt_Click);
            // 
            // labTitle
            // 
            this.labTitle.AutoEllipsis = true;
            this.labTitle.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labTitle.Location = new System.Drawing.Point(15, 12);
            this.labTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(161, 30);
            this.labTitle.TabIndex = 43;
            this.labTitle.Text = "第十二轮报价";
            this.labTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labEndTime
            // 
            this.labEndTime.AutoSize = true;
            this.labEndTime.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labEndTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.labEndTime.Location = new System.Drawing.Point(278, 18);
            this.labEndTime.Name = "labEndTime";
            this.labEndTime.Size = new System.Drawing.Size(137, 19);
            this.labEndTime.TabIndex = 42;
            this.labEndTime.Text = "2021-12-22 11:10";
            // 
            // btnOtherScan
            // 
            this.btnOtherScan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOtherScan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btnOtherScan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnOtherScan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOtherScan.FlatAppearance.BorderSize = 0;
            this.btnOtherScan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOtherScan.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnOtherScan.ForeColor = System.Drawing.Color.White;
            this.btnOtherScan.Image = global::WELRITEC.SecondPrice.Properties.Resources.down_white;
            this.btnOtherScan.Location = new System.Drawing.Point(1144, 8);
            this.btnOtherScan.Margin = new System.Windows.Forms.Padding(4);
            this.btnOtherScan.Name = "btnOtherScan";
            this.btnOtherScan.Size = new System.Drawing.Size(24, 38);
            this.btnOtherScan.TabIndex = 41;
            this.btnOtherScan.UseVisualStyleBackColor = false;
            this.btnOtherScan.Click += new System.EventHandler(this.btnOtherScan_Click);
            // 
            // btnSignature
            // 
            this.btnSignature.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSignature.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btnSignature.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSignature.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btnSignature.FlatAppearance.BorderSize = 0;
            this.btnSignature.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btnSignature.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(102)))), ((int)(((byte)(0)))));
            this.btnSignature.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSignature.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSignature.ForeColor = System.Drawing.Color.White;
            this.btnSignature.Image = global::WELRITEC.SecondPrice.Properties.Resources.scan;
            this.btnSignature.Location = new System.Drawing.Point(1022, 8);
            this.btnSignature.Margin = new System.Windows.Forms.Padding(4);
            this.btnSignature.Name = "btnSignature";
            this.btnSignature.Size = new System.Drawing.Size(147, 38);
            this.btnSignature.TabIndex = 40;
            this.btnSignature.Text = "  扫码签章";
            this.btnSignature.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSignature.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSignature.UseVisualStyleBackColor = false;
            this.btnSignature.Click += new System.EventHandler(this.btnSignature_Click);
            // 
            // btn_PreReference
            // 
            this.btn_PreReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_PreReference.AutoSize = true;
            this.btn_PreReference.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.btn_PreReference.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_PreReference.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_PreReference.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btn_PreReference.ForeColor = System.Drawing.Color.White;
            this.btn_PreReference.Image = global::WELRITEC.SecondPrice.Properties.Resources.RefrenceLastPrice;
            this.btn_PreReference.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_PreReference.Location = new System.Drawing.Point(733, 7);
            this.btn_PreReference.Margin = new System.Windows.Forms.Padding(4);
            this.btn_PreReference.Name = "btn_PreReference";
            this.btn_PreReference.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.btn_PreReference.Size = new System.Drawing.Size(155, 39);
            this.btn_PreReference.TabIndex = 10;
            this.btn_PreReference.Text = "    引用上一次报价";
            this.btn_PreReference.UseVisualStyleBackColor = false;
            this.btn_PreReference.Visible = false;
            this.btn_PreReference.Click += new System.EventHandler(this.btn_PreReference_Click);
            // 
            // btnCASignature
            // 
            this.btnCASignature.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCASignature.AutoSize = true;
            this.btnCASignature.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.btnCASignature.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCASignature.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCASignature.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnCASignature.ForeColor = System.Drawing.Color.White;
            this.btnCASignature.Image = global::WELRITEC.SecondPrice.Properties.Resources.CASign;
            this.btnCASignature.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCASignature.Location = new System.Drawing.Point(896, 8);
            this.btnCASignature.Margin = new System.Windows.Forms.Padding(4);
            this.btnCASignature.Name = "btnCASignature";
            this.btnCASignature.Padding = new System.Windows.Forms.Padding(11, 0, 0, 0);
            this.btnCASignature.Size = new System.Drawing.Size(116, 39);
            this.btnCASignature.TabIndex = 10;
            this.btnCASignature.Text = "CA签章";
            this.btnCASignature.UseVisualStyleBackColor = false;
            this.btnCASignature.Click += new System.EventHandler(this.btnCASignature_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label1.Location = new System.Drawing.Point(184, 18);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 17);
            this.label1.TabIndex = 8;
            this.label1.Text = "报价截止时间：";
            // 
            // treeRenderer1
            // 
            this.treeRenderer1.FillTwoBackColor = true;
            this.treeRenderer1.IsShowGlyphs = false;
            this.treeRenderer1.IsShowLines = false;
            this.treeRenderer1.LittleRectangleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(133)))), ((int)(((byte)(249)))));
            this.treeRenderer1.LittleRectangleWidth = 5;
            this.treeRenderer1.Offset = new System.Drawing.Size(3, 0);
            this.treeRenderer1.UseTriangles = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "jpg.png");
            this.imageList1.Images.SetKeyName(1, "png.png");
            this.imageList1.Images.SetKeyName(2, "Add.png");
            this.imageList1.Images.SetKeyName(3, "bidFileDelete.png");
            this.imageList1.Images.SetKeyName(4, "Import.png");
            this.imageList1.Images.SetKeyName(5, "Bill.png");
            this.imageList1.Images.SetKeyName(6, "BusinessFile.png");
            this.imageList1.Images.SetKeyName(7, "EconomyFile.png");
            this.imageList1.Images.SetKeyName(8, "TechFile.png");
            this.imageList1.Images.SetKeyName(9, "pdf.png");
            this.imageList1.Images.SetKeyName(10, "doc.png");
            this.imageList1.Images.SetKeyName(11, "excel.png");
            this.imageList1.Images.SetKeyName(12, "addFiles.png");
            this.imageList1.Images.SetKeyName(13, "zip.png");
            this.imageList1.Images.SetKeyName(14, "EnterpriseQualification.png");
            this.imageList1.Images.SetKeyName(15, "bidAttacedTable.png");
            this.imageList1.Images.SetKeyName(16, "TreeCategory.png");
            this.imageList1.Images.SetKeyName(17, "NotImportFile.png");
            this.imageList1.Images.SetKeyName(18, "price.png");
            this.imageList1.Images.SetKeyName(19, "File.png");
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            // 
            // cmsScanSignuture
            // 
            this.cmsScanSignuture.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmsScanSignuture.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmsScanSignuture.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiMyself,
            this.tsmiOtherSign});
            this.cmsScanSignuture.Name = "menuExport";
            this.cmsScanSignuture.Size = new System.Drawing.Size(205, 56);
            // 
            // tsmiMyself
            // 
            this.tsmiMyself.Name = "tsmiMyself";
            this.tsmiMyself.Size = new System.Drawing.Size(204, 26);
            this.tsmiMyself.Text = "加盖公章或本人签字";
            this.tsmiMyself.Click += new System.EventHandler(this.btnSignature_Click);
            // 
            // tsmiOtherSign
            // 
            this.tsmiOtherSign.Name = "tsmiOtherSign";
            this.tsmiOtherSign.Size = new System.Drawing.Size(204, 26);
            this.tsmiOtherSign.Text = "其他人扫码签字";
            this.tsmiOtherSign.Click += new System.EventHandler(this.tsmiOtherSign_Click);
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx3.Controls.Add(this.panAddAttachment);
            this.panelEx3.Controls.Add(this.pictureBox3);
            this.panelEx3.Controls.Add(this.label3);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx3.Location = new System.Drawing.Point(5, 41);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(310, 42);
            this.panelEx3.TabIndex = 110;
            // 
            // panAddAttachment
            // 
            this.panAddAttachment.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.panAddAttachment.BackColor = System.Drawing.SystemColors.Control;
            this.panAddAttachment.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.panAddAttachment.BorderLineWidth = 1;
            this.panAddAttachment.Controls.Add(this.labAdd);
            this.panAddAttachment.Controls.Add(this.picAdd);
            this.panAddAttachment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panAddAttachment.Location = new System.Drawing.Point(181, 5);
            this.panAddAttachment.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panAddAttachment.Name = "panAddAttachment";
            this.panAddAttachment.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.panAddAttachment.RoundBackColor = System.Drawing.SystemColors.Control;
            this.panAddAttachment.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.panAddAttachment.RoundPadding = new System.Windows.Forms.Padding(0);
            this.panAddAttachment.Size = new System.Drawing.Size(121, 31);
            this.panAddAttachment.TabIndex = 125;
            this.panAddAttachment.Click += new System.EventHandler(this.labAdd_Click);
            // 
            // labAdd
            // 
            this.labAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.labAdd.BackColor = System.Drawing.SystemColors.Control;
            this.labAdd.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labAdd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labAdd.Location = new System.Drawing.Point(26, 6);
            this.labAdd.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labAdd.Name = "labAdd";
            this.labAdd.Size = new System.Drawing.Size(88, 18);
            this.labAdd.TabIndex = 2;
            this.labAdd.Text = "点击添加附件";
            this.labAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labAdd.Click += new System.EventHandler(this.labAdd_Click);
            // 
            // picAdd
            // 
            this.picAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.picAdd.BackColor = System.Drawing.SystemColors.Control;
            this.picAdd.Image = global::WELRITEC.SecondPrice.Properties.Resources.addFilesBlack;
            this.picAdd.Location = new System.Drawing.Point(6, 7);
            this.picAdd.Margin = new System.Windows.Forms.Padding(4);
            this.picAdd.Name = "picAdd";
            this.picAdd.Size = new System.Drawing.Size(16, 16);
            this.picAdd.TabIndex = 3;
            this.picAdd.TabStop = false;
            this.picAdd.Click += new System.EventHandler(this.labAdd_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::WELRITEC.SecondPrice.Properties.Resources.TopCategory;
            this.pictureBox3.Location = new System.Drawing.Point(14, 12);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(16, 16);
            this.pictureBox3.TabIndex = 1;
            this.pictureBox3.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label3.Location = new System.Drawing.Point(34, 11);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 17);
            this.label3.TabIndex = 0;
            this.label3.Text = "报价文件构成";
            // 
            // pnl_left
            // 
            this.pnl_left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.pnl_left.Controls.Add(this.tlv_Navigation);
            this.pnl_left.Controls.Add(this.panelEx3);
            this.pnl_left.Controls.Add(this.pnlZwrQuote);
            this.pnl_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_left.Location = new System.Drawing.Point(1, 84);
            this.pnl_left.Margin = new System.Windows.Forms.Padding(4);
            this.pnl_left.Name = "pnl_left";
            this.pnl_left.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.pnl_left.Size = new System.Drawing.Size(320, 743);
            this.pnl_left.TabIndex = 0;
            // 
            // pnlZwrQuote
            // 
            this.pnlZwrQuote.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlZwrQuote.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlZwrQuote.Controls.Add(this.btnZwrQuote);
            this.pnlZwrQuote.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlZwrQuote.Location = new System.Drawing.Point(5, 0);
            this.pnlZwrQuote.Name = "pnlZwrQuote";
            this.pnlZwrQuote.Size = new System.Drawing.Size(310, 41);
            this.pnlZwrQuote.TabIndex = 128;
            this.pnlZwrQuote.Visible = false;
            // 
            // btnZwrQuote
            // 
            this.btnZwrQuote.AutoSize = true;
            this.btnZwrQuote.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.btnZwrQuote.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnZwrQuote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnZwrQuote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnZwrQuote.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnZwrQuote.ForeColor = System.Drawing.Color.White;
            this.btnZwrQuote.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnZwrQuote.Location = new System.Drawing.Point(0, 0);
            this.btnZwrQuote.Margin = new System.Windows.Forms.Padding(4);
            this.btnZwrQuote.Name = "btnZwrQuote";
            this.btnZwrQuote.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.btnZwrQuote.Size = new System.Drawing.Size(310, 41);
            this.btnZwrQuote.TabIndex = 126;
            this.btnZwrQuote.Text = "导出零整比报价模板";
            this.btnZwrQuote.UseVisualStyleBackColor = false;
            this.btnZwrQuote.Click += new System.EventHandler(this.btnZwrQuote_Click);
            // 
            // FrmEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1306, 829);
            this.Controls.Add(this.panelBidLoading);
            this.Controls.Add(this.pnl_Edit);
            this.Controls.Add(this.pnl_left);
            this.Controls.Add(this.pnl_Top);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1225, 829);
            this.Name = "FrmEdit";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "编辑报价";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEdit_FormClosing);
            this.Load += new System.EventHandler(this.FrmEdit_Load);
            this.SizeChanged += new System.EventHandler(this.FrmEdit_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.tlv_Navigation)).EndInit();
            this.pnl_Edit.ResumeLayout(false);
            this.panelBidLoading.ResumeLayout(false);
            this.panelBidLoading.PerformLayout();
            this.pnl_Top.ResumeLayout(false);
            this.pnl_Top.PerformLayout();
            this.cmsScanSignuture.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.panAddAttachment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pnl_left.ResumeLayout(false);
            this.pnlZwrQuote.ResumeLayout(false);
            this.pnlZwrQuote.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
