namespace WELRITEC.BidLibrary.View
{
    partial class FrmDealPerformance
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDealPerformance));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            this.pnl_Main = new System.Windows.Forms.Panel();
            this.panelLoading = new System.Windows.Forms.Panel();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.lblLoading = new System.Windows.Forms.Label();
            this.pnl_Button = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnCreate = new System.Windows.Forms.Button();
            this.pnl_Body = new System.Windows.Forms.Panel();
            this.pnl_UploadFiles = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabContract = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panelPicturebox = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBoxAdd = new System.Windows.Forms.PictureBox();
            this.tabAcceptance = new System.Windows.Forms.TabPage();
            this.flpAcceptance = new System.Windows.Forms.FlowLayoutPanel();
            this.panAcceptance = new System.Windows.Forms.Panel();
            this.labAcceptance = new System.Windows.Forms.Label();
            this.picAcceptance = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.labInfo = new System.Windows.Forms.Label();
            this.labFormat = new System.Windows.Forms.Label();
            this.pnl_GoodsDetail = new System.Windows.Forms.Panel();
            this.pnl_GoodsView = new Comm.Controls.VCL.PanelEx();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.girdGoodsDetail = new ObjectListViewEx.ObjectListView();
            this.olvSortNo = new ObjectListViewEx.OLVColumn();
            this.olvGoodsName = new ObjectListViewEx.OLVColumn();
            this.olvGoodsUnit = new ObjectListViewEx.OLVColumn();
            this.olvGoodsQuantity = new ObjectListViewEx.OLVColumn();
            this.pnl_GoodsCountSet = new Comm.Controls.VCL.PanelEx();
            this.picAdd = new System.Windows.Forms.PictureBox();
            this.picRemove = new System.Windows.Forms.PictureBox();
            this.labShow = new System.Windows.Forms.Label();
            this.pnl_Input = new System.Windows.Forms.Panel();
            this.pnl_Title = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labTitle = new System.Windows.Forms.Label();
            this.olvColumn1 = new ObjectListViewEx.OLVColumn();
            this.headerFormatStyle1 = new ObjectListViewEx.HeaderFormatStyle();
            this.pnl_Main.SuspendLayout();
            this.panelLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            this.pnl_Button.SuspendLayout();
            this.pnl_Body.SuspendLayout();
            this.pnl_UploadFiles.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabContract.SuspendLayout();
            this.flowLayoutPanel.SuspendLayout();
            this.panelPicturebox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAdd)).BeginInit();
            this.tabAcceptance.SuspendLayout();
            this.flpAcceptance.SuspendLayout();
            this.panAcceptance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAcceptance)).BeginInit();
            this.pnl_GoodsDetail.SuspendLayout();
            this.pnl_GoodsView.SuspendLayout();
            this.panelEx3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.girdGoodsDetail)).BeginInit();
            this.pnl_GoodsCountSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRemove)).BeginInit();
            this.pnl_Title.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_Main
            // 
            this.pnl_Main.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_Main.Controls.Add(this.panelLoading);
            this.pnl_Main.Controls.Add(this.pnl_Button);
            this.pnl_Main.Controls.Add(this.pnl_Body);
            this.pnl_Main.Controls.Add(this.pnl_Title);
            this.pnl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Main.Location = new System.Drawing.Point(0, 0);
            this.pnl_Main.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl_Main.Name = "pnl_Main";
            this.pnl_Main.Size = new System.Drawing.Size(740, 644);
            this.pnl_Main.TabIndex = 59;
            // 
            // panelLoading
            // 
            this.panelLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelLoading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(99)))), ((int)(((byte)(99)))), ((int)(((byte)(99)))));
            this.panelLoading.Controls.Add(this.pictureBox10);
            this.panelLoading.Controls.Add(this.lblLoading);
            this.panelLoading.Location = new System.Drawing.Point(162, 333);
            this.panelLoading.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new System.Drawing.Size(395, 108);
            this.panelLoading.TabIndex = 99;
            this.panelLoading.Visible = false;
            // 
            // pictureBox10
            // 
            this.pictureBox10.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox10.Image")));
            this.pictureBox10.Location = new System.Drawing.Point(173, 15);
            this.pictureBox10.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(35, 35);
            this.pictureBox10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox10.TabIndex = 25;
            this.pictureBox10.TabStop = false;
            // 
            // lblLoading
            // 
            this.lblLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblLoading.AutoSize = true;
            this.lblLoading.BackColor = System.Drawing.Color.Transparent;
            this.lblLoading.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblLoading.ForeColor = System.Drawing.Color.White;
            this.lblLoading.Location = new System.Drawing.Point(44, 54);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(301, 20);
            this.lblLoading.TabIndex = 23;
            this.lblLoading.Text = "文件比较大,压缩需要一定时间，请您耐心等侯...";
            // 
            // pnl_Button
            // 
            this.pnl_Button.Controls.Add(this.btnCancel);
            this.pnl_Button.Controls.Add(this.btnCreate);
            this.pnl_Button.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Button.Location = new System.Drawing.Point(0, 589);
            this.pnl_Button.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl_Button.Name = "pnl_Button";
            this.pnl_Button.Size = new System.Drawing.Size(738, 53);
            this.pnl_Button.TabIndex = 105;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.btnCancel.Location = new System.Drawing.Point(373, 11);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 30);
            this.btnCancel.TabIndex = 107;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnCreate
            // 
            this.btnCreate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.btnCreate.FlatAppearance.BorderSize = 0;
            this.btnCreate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCreate.ForeColor = System.Drawing.Color.White;
            this.btnCreate.Location = new System.Drawing.Point(265, 11);
            this.btnCreate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(100, 30);
            this.btnCreate.TabIndex = 106;
            this.btnCreate.Text = "提交";
            this.btnCreate.UseVisualStyleBackColor = false;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // pnl_Body
            // 
            this.pnl_Body.Controls.Add(this.pnl_GoodsDetail);
            this.pnl_Body.Controls.Add(this.pnl_UploadFiles);
            this.pnl_Body.Controls.Add(this.pnl_Input);
            this.pnl_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Body.Location = new System.Drawing.Point(0, 30);
            this.pnl_Body.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl_Body.Name = "pnl_Body";
            this.pnl_Body.Size = new System.Drawing.Size(738, 612);
            this.pnl_Body.TabIndex = 104;
            // 
            // pnl_UploadFiles
            // 
            this.pnl_UploadFiles.Controls.Add(this.tabControl1);
            this.pnl_UploadFiles.Controls.Add(this.label3);
            this.pnl_UploadFiles.Controls.Add(this.labInfo);
            this.pnl_UploadFiles.Controls.Add(this.labFormat);
            this.pnl_UploadFiles.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_UploadFiles.Location = new System.Drawing.Point(0, 240);
            this.pnl_UploadFiles.Name = "pnl_UploadFiles";
            this.pnl_UploadFiles.Size = new System.Drawing.Size(738, 146);
            this.pnl_UploadFiles.TabIndex = 4;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabContract);
            this.tabControl1.Controls.Add(this.tabAcceptance);
            this.tabControl1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tabControl1.Location = new System.Drawing.Point(120, 4);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(560, 125);
            this.tabControl1.TabIndex = 116;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabContract
            // 
            this.tabContract.Controls.Add(this.flowLayoutPanel);
            this.tabContract.Location = new System.Drawing.Point(4, 26);
            this.tabContract.Name = "tabContract";
            this.tabContract.Padding = new System.Windows.Forms.Padding(3);
            this.tabContract.Size = new System.Drawing.Size(552, 95);
            this.tabContract.TabIndex = 0;
            this.tabContract.Text = "合同附件";
            this.tabContract.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.AutoScroll = true;
            this.flowLayoutPanel.Controls.Add(this.panelPicturebox);
            this.flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Padding = new System.Windows.Forms.Padding(1);
            this.flowLayoutPanel.Size = new System.Drawing.Size(550, 95);
            this.flowLayoutPanel.TabIndex = 53;
            this.flowLayoutPanel.WrapContents = false;
            this.flowLayoutPanel.Scroll += new System.Windows.Forms.ScrollEventHandler(this.flowLayoutPanel_Scroll);
            this.flowLayoutPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.flowLayoutPanel_Paint);
            // 
            // panelPicturebox
            // 
            this.panelPicturebox.Controls.Add(this.label2);
            this.panelPicturebox.Controls.Add(this.pictureBoxAdd);
            this.panelPicturebox.Location = new System.Drawing.Point(4, 5);
            this.panelPicturebox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelPicturebox.Name = "panelPicturebox";
            this.panelPicturebox.Size = new System.Drawing.Size(135, 70);
            this.panelPicturebox.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label2.Location = new System.Drawing.Point(61, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 19);
            this.label2.TabIndex = 78;
            this.label2.Text = "添加附件";
            this.label2.Click += new System.EventHandler(this.pictureBoxAdd_Click);
            // 
            // pictureBoxAdd
            // 
            this.pictureBoxAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxAdd.Image = global::WELRITEC.BidLibrary.Properties.Resources.addAttachment;
            this.pictureBoxAdd.Location = new System.Drawing.Point(8, 13);
            this.pictureBoxAdd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBoxAdd.Name = "pictureBoxAdd";
            this.pictureBoxAdd.Size = new System.Drawing.Size(42, 42);
            this.pictureBoxAdd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxAdd.TabIndex = 0;
            this.pictureBoxAdd.TabStop = false;
            this.pictureBoxAdd.Click += new System.EventHandler(this.pictureBoxAdd_Click);
            // 
            // tabAcceptance
            // 
            this.tabAcceptance.Controls.Add(this.flpAcceptance);
            this.tabAcceptance.Location = new System.Drawing.Point(4, 26);
            this.tabAcceptance.Name = "tabAcceptance";
            this.tabAcceptance.Size = new System.Drawing.Size(552, 95);
            this.tabAcceptance.TabIndex = 1;
            this.tabAcceptance.Text = "验收附件";
            this.tabAcceptance.UseVisualStyleBackColor = true;
            // 
            // flpAcceptance
            // 
            this.flpAcceptance.AutoScroll = true;
            this.flpAcceptance.Controls.Add(this.panAcceptance);
            this.flpAcceptance.Location = new System.Drawing.Point(0, 0);
            this.flpAcceptance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.flpAcceptance.Name = "flpAcceptance";
            this.flpAcceptance.Padding = new System.Windows.Forms.Padding(1);
            this.flpAcceptance.Size = new System.Drawing.Size(550, 95);
            this.flpAcceptance.TabIndex = 54;
            this.flpAcceptance.WrapContents = false;
            // 
            // panAcceptance
            // 
            this.panAcceptance.Controls.Add(this.labAcceptance);
            this.panAcceptance.Controls.Add(this.picAcceptance);
            this.panAcceptance.Location = new System.Drawing.Point(4, 5);
            this.panAcceptance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panAcceptance.Name = "panAcceptance";
            this.panAcceptance.Size = new System.Drawing.Size(135, 70);
            this.panAcceptance.TabIndex = 2;
            // 
            // labAcceptance
            // 
            this.labAcceptance.AutoSize = true;
            this.labAcceptance.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labAcceptance.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labAcceptance.Location = new System.Drawing.Point(61, 23);
            this.labAcceptance.Name = "labAcceptance";
            this.labAcceptance.Size = new System.Drawing.Size(65, 19);
            this.labAcceptance.TabIndex = 78;
            this.labAcceptance.Text = "添加附件";
            this.labAcceptance.Click += new System.EventHandler(this.pictureBoxAdd_Click);
            // 
            // picAcceptance
            // 
            this.picAcceptance.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAcceptance.Image = global::WELRITEC.BidLibrary.Properties.Resources.addAttachment;
            this.picAcceptance.Location = new System.Drawing.Point(8, 13);
            this.picAcceptance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picAcceptance.Name = "picAcceptance";
            this.picAcceptance.Size = new System.Drawing.Size(42, 42);
            this.picAcceptance.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picAcceptance.TabIndex = 0;
            this.picAcceptance.TabStop = false;
            this.picAcceptance.Click += new System.EventHandler(this.pictureBoxAdd_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.Location = new System.Drawing.Point(60, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 17);
            this.label3.TabIndex = 42;
            this.label3.Text = "相关附件";
            this.label3.Visible = false;
            // 
            // labInfo
            // 
            this.labInfo.AutoSize = true;
            this.labInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labInfo.ForeColor = System.Drawing.Color.Red;
            this.labInfo.Location = new System.Drawing.Point(120, 129);
            this.labInfo.Name = "labInfo";
            this.labInfo.Size = new System.Drawing.Size(123, 17);
            this.labInfo.TabIndex = 87;
            this.labInfo.Text = "上传文件不能大于2M";
            // 
            // labFormat
            // 
            this.labFormat.AutoSize = true;
            this.labFormat.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labFormat.ForeColor = System.Drawing.Color.Red;
            this.labFormat.Location = new System.Drawing.Point(120, 146);
            this.labFormat.Name = "labFormat";
            this.labFormat.Size = new System.Drawing.Size(68, 17);
            this.labFormat.TabIndex = 117;
            this.labFormat.Text = "支持的格式";
            this.labFormat.Visible = false;
            // 
            // pnl_GoodsDetail
            // 
            this.pnl_GoodsDetail.Controls.Add(this.pnl_GoodsView);
            this.pnl_GoodsDetail.Controls.Add(this.labShow);
            this.pnl_GoodsDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_GoodsDetail.Location = new System.Drawing.Point(0, 386);
            this.pnl_GoodsDetail.Name = "pnl_GoodsDetail";
            this.pnl_GoodsDetail.Size = new System.Drawing.Size(738, 161);
            this.pnl_GoodsDetail.TabIndex = 102;
            // 
            // pnl_GoodsView
            // 
            this.pnl_GoodsView.AutoSize = true;
            tBorderRenderStyle1.LineWidth = 1F;
            this.pnl_GoodsView.BorderRenderStyle = tBorderRenderStyle1;
            this.pnl_GoodsView.Controls.Add(this.panelEx3);
            this.pnl_GoodsView.Controls.Add(this.pnl_GoodsCountSet);
            this.pnl_GoodsView.Location = new System.Drawing.Point(15, 30);
            this.pnl_GoodsView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl_GoodsView.Name = "pnl_GoodsView";
            this.pnl_GoodsView.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.pnl_GoodsView.Size = new System.Drawing.Size(670, 127);
            this.pnl_GoodsView.TabIndex = 107;
            // 
            // panelEx3
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx3.Controls.Add(this.girdGoodsDetail);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx3.Location = new System.Drawing.Point(35, 3);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(633, 121);
            this.panelEx3.TabIndex = 3;
            // 
            // girdGoodsDetail
            // 
            this.girdGoodsDetail.AllowColumnReorder = true;
            this.girdGoodsDetail.AllowSelectNullItem = false;
            this.girdGoodsDetail.AlternateRowBackColor = System.Drawing.SystemColors.Control;
            this.girdGoodsDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.girdGoodsDetail.CellEditActivation = ObjectListViewEx.ObjectListView.CellEditActivateMode.SingleClick;
            this.girdGoodsDetail.CellEditUseWholeCell = false;
            this.girdGoodsDetail.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvSortNo,
            this.olvGoodsName,
            this.olvGoodsUnit,
            this.olvGoodsQuantity});
            this.girdGoodsDetail.Cursor = System.Windows.Forms.Cursors.Default;
            this.girdGoodsDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.girdGoodsDetail.EmptyListMsgFont = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.girdGoodsDetail.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.girdGoodsDetail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.girdGoodsDetail.FullRowSelect = true;
            this.girdGoodsDetail.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.girdGoodsDetail.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.girdGoodsDetail.HideSelection = false;
            this.girdGoodsDetail.Location = new System.Drawing.Point(0, 0);
            this.girdGoodsDetail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.girdGoodsDetail.Name = "girdGoodsDetail";
            this.girdGoodsDetail.RowHeight = 30;
            this.girdGoodsDetail.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(243)))), ((int)(((byte)(251)))));
            this.girdGoodsDetail.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(154)))), ((int)(((byte)(248)))));
            this.girdGoodsDetail.ShowGroups = false;
            this.girdGoodsDetail.ShowItemToolTips = true;
            this.girdGoodsDetail.Size = new System.Drawing.Size(633, 121);
            this.girdGoodsDetail.TabIndex = 99;
            this.girdGoodsDetail.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.girdGoodsDetail.UnfocusedSelectedForeColor = System.Drawing.Color.Gray;
            this.girdGoodsDetail.UseAlternatingBackColors = true;
            this.girdGoodsDetail.UseCompatibleStateImageBehavior = false;
            this.girdGoodsDetail.View = System.Windows.Forms.View.Details;
            this.girdGoodsDetail.CellEditFinishing += new ObjectListViewEx.CellEditEventHandler(this.girdGoodsDetail_CellEditFinishing);
            this.girdGoodsDetail.CellEditStarting += new ObjectListViewEx.CellEditEventHandler(this.girdGoodsDetail_CellEditStarting);
            // 
            // olvSortNo
            // 
            this.olvSortNo.AspectName = "SortNo";
            this.olvSortNo.ForeColor = System.Drawing.Color.Empty;
            this.olvSortNo.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvSortNo.Text = "序号";
            this.olvSortNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // olvGoodsName
            // 
            this.olvGoodsName.AspectName = "GoodsName";
            this.olvGoodsName.ForeColor = System.Drawing.Color.Empty;
            this.olvGoodsName.Text = "货物名称";
            this.olvGoodsName.Width = 340;
            // 
            // olvGoodsUnit
            // 
            this.olvGoodsUnit.AspectName = "GoodsUnit";
            this.olvGoodsUnit.AspectToStringFormat = "";
            this.olvGoodsUnit.ForeColor = System.Drawing.Color.Empty;
            this.olvGoodsUnit.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvGoodsUnit.Text = "单位";
            this.olvGoodsUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvGoodsUnit.Width = 102;
            // 
            // olvGoodsQuantity
            // 
            this.olvGoodsQuantity.AspectName = "GoodsQuantity";
            this.olvGoodsQuantity.ForeColor = System.Drawing.Color.Empty;
            this.olvGoodsQuantity.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvGoodsQuantity.Text = "数量";
            this.olvGoodsQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvGoodsQuantity.Width = 102;
            // 
            // pnl_GoodsCountSet
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnl_GoodsCountSet.BorderRenderStyle = tBorderRenderStyle3;
            this.pnl_GoodsCountSet.Controls.Add(this.picAdd);
            this.pnl_GoodsCountSet.Controls.Add(this.picRemove);
            this.pnl_GoodsCountSet.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_GoodsCountSet.Location = new System.Drawing.Point(2, 3);
            this.pnl_GoodsCountSet.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_GoodsCountSet.Name = "pnl_GoodsCountSet";
            this.pnl_GoodsCountSet.Size = new System.Drawing.Size(33, 121);
            this.pnl_GoodsCountSet.TabIndex = 2;
            // 
            // picAdd
            // 
            this.picAdd.BackgroundImage = global::WELRITEC.BidLibrary.Properties.Resources.jia;
            this.picAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAdd.Location = new System.Drawing.Point(6, 25);
            this.picAdd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picAdd.Name = "picAdd";
            this.picAdd.Size = new System.Drawing.Size(20, 20);
            this.picAdd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picAdd.TabIndex = 1;
            this.picAdd.TabStop = false;
            this.picAdd.Click += new System.EventHandler(this.picAdd_Click);
            // 
            // picRemove
            // 
            this.picRemove.BackgroundImage = global::WELRITEC.BidLibrary.Properties.Resources.jian;
            this.picRemove.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picRemove.Location = new System.Drawing.Point(6, 58);
            this.picRemove.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picRemove.Name = "picRemove";
            this.picRemove.Size = new System.Drawing.Size(20, 20);
            this.picRemove.TabIndex = 1;
            this.picRemove.TabStop = false;
            this.picRemove.Click += new System.EventHandler(this.picRemove_Click);
            // 
            // labShow
            // 
            this.labShow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labShow.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labShow.Image = global::WELRITEC.BidLibrary.Properties.Resources.BracketRightThin;
            this.labShow.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labShow.Location = new System.Drawing.Point(11, 2);
            this.labShow.Name = "labShow";
            this.labShow.Size = new System.Drawing.Size(127, 28);
            this.labShow.TabIndex = 101;
            this.labShow.Text = "货物清单明细";
            this.labShow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labShow.Click += new System.EventHandler(this.labShow_Click);
            // 
            // pnl_Input
            // 
            this.pnl_Input.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Input.Location = new System.Drawing.Point(0, 0);
            this.pnl_Input.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl_Input.Name = "pnl_Input";
            this.pnl_Input.Size = new System.Drawing.Size(738, 240);
            this.pnl_Input.TabIndex = 106;
            // 
            // pnl_Title
            // 
            this.pnl_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.pnl_Title.Controls.Add(this.pictureBox1);
            this.pnl_Title.Controls.Add(this.labTitle);
            this.pnl_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Title.Location = new System.Drawing.Point(0, 0);
            this.pnl_Title.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl_Title.Name = "pnl_Title";
            this.pnl_Title.Size = new System.Drawing.Size(738, 30);
            this.pnl_Title.TabIndex = 103;
            this.pnl_Title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseDown);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Image = global::WELRITEC.BidLibrary.Properties.Resources.close_01;
            this.pictureBox1.Location = new System.Drawing.Point(702, 2);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(26, 26);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labTitle.ForeColor = System.Drawing.Color.White;
            this.labTitle.Location = new System.Drawing.Point(3, 5);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(65, 20);
            this.labTitle.TabIndex = 0;
            this.labTitle.Text = "添加业绩";
            // 
            // olvColumn1
            // 
            this.olvColumn1.AspectName = "PurchasingUnit";
            this.olvColumn1.FillsFreeSpace = true;
            this.olvColumn1.ForeColor = System.Drawing.Color.Empty;
            this.olvColumn1.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvColumn1.MinimumWidth = 150;
            this.olvColumn1.Text = "采购单位";
            this.olvColumn1.Width = 150;
            // 
            // headerFormatStyle1
            // 
            this.headerFormatStyle1.Hot = headerStateStyle1;
            headerStateStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.headerFormatStyle1.Normal = headerStateStyle2;
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // FrmDealPerformance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(740, 644);
            this.Controls.Add(this.pnl_Main);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDealPerformance";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加业绩";
            this.Load += new System.EventHandler(this.FrmDealPerformance_Load);
            this.pnl_Main.ResumeLayout(false);
            this.panelLoading.ResumeLayout(false);
            this.panelLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            this.pnl_Button.ResumeLayout(false);
            this.pnl_Body.ResumeLayout(false);
            this.pnl_UploadFiles.ResumeLayout(false);
            this.pnl_UploadFiles.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabContract.ResumeLayout(false);
            this.flowLayoutPanel.ResumeLayout(false);
            this.panelPicturebox.ResumeLayout(false);
            this.panelPicturebox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAdd)).EndInit();
            this.tabAcceptance.ResumeLayout(false);
            this.flpAcceptance.ResumeLayout(false);
            this.panAcceptance.ResumeLayout(false);
            this.panAcceptance.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAcceptance)).EndInit();
            this.pnl_GoodsDetail.ResumeLayout(false);
            this.pnl_GoodsDetail.PerformLayout();
            this.pnl_GoodsView.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.girdGoodsDetail)).EndInit();
            this.pnl_GoodsCountSet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRemove)).EndInit();
            this.pnl_Title.ResumeLayout(false);
            this.pnl_Title.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnl_Main;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labTitle;
        private System.Windows.Forms.Panel pnl_Body;
        private System.Windows.Forms.Panel pnl_Button;
        private System.Windows.Forms.Panel pnl_Title;
        private System.Windows.Forms.Panel pnl_Input;
        private System.Windows.Forms.Panel panelLoading;
        private System.Windows.Forms.Label lblLoading;
        private System.Windows.Forms.PictureBox pictureBox10;
        private Comm.Controls.VCL.PanelEx pnl_GoodsView;
        private ObjectListViewEx.OLVColumn olvColumn1;
        private System.Windows.Forms.PictureBox picAdd;
        private System.Windows.Forms.PictureBox picRemove;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.PanelEx pnl_GoodsCountSet;
        private ObjectListViewEx.ObjectListView girdGoodsDetail;
        private ObjectListViewEx.OLVColumn olvSortNo;
        private ObjectListViewEx.OLVColumn olvGoodsName;
        private ObjectListViewEx.OLVColumn olvGoodsUnit;
        private ObjectListViewEx.OLVColumn olvGoodsQuantity;
        private System.Windows.Forms.Label labShow;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
        private System.Windows.Forms.Panel pnl_GoodsDetail;
        private System.Windows.Forms.Panel pnl_UploadFiles;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labInfo;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private System.Windows.Forms.Panel panelPicturebox;
        private System.Windows.Forms.PictureBox pictureBoxAdd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabContract;
        private System.Windows.Forms.TabPage tabAcceptance;
        private System.Windows.Forms.FlowLayoutPanel flpAcceptance;
        private System.Windows.Forms.Panel panAcceptance;
        private System.Windows.Forms.Label labAcceptance;
        private System.Windows.Forms.PictureBox picAcceptance;
        private System.Windows.Forms.Label labFormat;
    }
}
