namespace WELRITEC.BillProject
{
    partial class Frm_BillMainNew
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_BillMainNew));
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            this.ProjectTreeView = new System.Windows.Forms.TreeView();
            this.treeviewStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.InputToolStrip = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ViewPanel = new System.Windows.Forms.Panel();
            this.BillOLV = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle1 = new ObjectListViewEx.HeaderFormatStyle();
            this.pnl_Scale = new System.Windows.Forms.Panel();
            this.lbl_Scale = new System.Windows.Forms.Label();
            this.RichBoxPanel = new System.Windows.Forms.Panel();
            this.RichBox = new System.Windows.Forms.RichTextBox();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.saveBTN = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.importSummaryBtn = new System.Windows.Forms.ToolStripButton();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblRed = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lblControlTotalPrice = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblBidTotalPrice = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblExceedCount = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlDetailInfo = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlNavition = new System.Windows.Forms.Panel();
            this.treeviewStrip.SuspendLayout();
            this.ViewPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BillOLV)).BeginInit();
            this.pnl_Scale.SuspendLayout();
            this.RichBoxPanel.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlDetailInfo.SuspendLayout();
            this.pnlNavition.SuspendLayout();
            this.SuspendLayout();
            // 
            // ProjectTreeView
            // 
            this.ProjectTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ProjectTreeView.ContextMenuStrip = this.treeviewStrip;
            this.ProjectTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProjectTreeView.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ProjectTreeView.HideSelection = false;
            this.ProjectTreeView.ImageIndex = 1;
            this.ProjectTreeView.ImageList = this.imageList1;
            this.ProjectTreeView.LineColor = System.Drawing.Color.LightGray;
            this.ProjectTreeView.Location = new System.Drawing.Point(0, 0);
            this.ProjectTreeView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ProjectTreeView.Name = "ProjectTreeView";
            this.ProjectTreeView.SelectedImageIndex = 1;
            this.ProjectTreeView.Size = new System.Drawing.Size(200, 975);
            this.ProjectTreeView.StateImageList = this.imageList1;
            this.ProjectTreeView.TabIndex = 2;
            this.ProjectTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.ProjectTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ProjectTreeView_MouseDown);
            // 
            // treeviewStrip
            // 
            this.treeviewStrip.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.treeviewStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.InputToolStrip});
            this.treeviewStrip.Name = "treeviewStrip";
            this.treeviewStrip.Size = new System.Drawing.Size(221, 26);
            // 
            // InputToolStrip
            // 
            this.InputToolStrip.Name = "InputToolStrip";
            this.InputToolStrip.Size = new System.Drawing.Size(220, 22);
            this.InputToolStrip.Text = "导入单位工程清单计价文件";
            this.InputToolStrip.Click += new System.EventHandler(this.InputToolStrip_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "tick16.png");
            this.imageList1.Images.SetKeyName(1, "building-hedgeall.png");
            this.imageList1.Images.SetKeyName(2, "building-old.png");
            this.imageList1.Images.SetKeyName(3, "box.png");
            this.imageList1.Images.SetKeyName(4, "box1.png");
            this.imageList1.Images.SetKeyName(5, "698567-icon-55-document-text-16.png");
            this.imageList1.Images.SetKeyName(6, "block.png");
            this.imageList1.Images.SetKeyName(7, "block--exclamation.png");
            // 
            // ViewPanel
            // 
            this.ViewPanel.Controls.Add(this.BillOLV);
            this.ViewPanel.Controls.Add(this.pnl_Scale);
            this.ViewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ViewPanel.Location = new System.Drawing.Point(0, 0);
            this.ViewPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ViewPanel.Name = "ViewPanel";
            this.ViewPanel.Size = new System.Drawing.Size(1034, 975);
            this.ViewPanel.TabIndex = 4;
            this.ViewPanel.Visible = false;
            this.ViewPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ViewPanel_Paint);
            // 
            // BillOLV
            // 
            this.BillOLV.AllowSelectNullItem = false;
            this.BillOLV.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.BillOLV.CellEditActivation = ObjectListViewEx.ObjectListView.CellEditActivateMode.SingleClick;
            this.BillOLV.CellEditUseWholeCell = false;
            this.BillOLV.Cursor = System.Windows.Forms.Cursors.Default;
            this.BillOLV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BillOLV.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.BillOLV.FullRowSelect = true;
            this.BillOLV.HeaderFormatStyle = this.headerFormatStyle1;
            this.BillOLV.HideSelection = false;
            this.BillOLV.Location = new System.Drawing.Point(0, 30);
            this.BillOLV.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BillOLV.Name = "BillOLV";
            this.BillOLV.RowHeight = 25;
            this.BillOLV.ShowGroups = false;
            this.BillOLV.ShowItemToolTips = true;
            this.BillOLV.Size = new System.Drawing.Size(1034, 945);
            this.BillOLV.TabIndex = 3;
            this.BillOLV.UseCompatibleStateImageBehavior = false;
            this.BillOLV.View = System.Windows.Forms.View.Details;
            this.BillOLV.CellEditFinishing += new ObjectListViewEx.CellEditEventHandler(this.objectListView1_CellEditFinished);
            this.BillOLV.CellEditStarting += new ObjectListViewEx.CellEditEventHandler(this.BillOLV_CellEditStarting);
            // 
            // headerFormatStyle1
            // 
            this.headerFormatStyle1.Hot = headerStateStyle1;
            this.headerFormatStyle1.Normal = headerStateStyle2;
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // pnl_Scale
            // 
            this.pnl_Scale.Controls.Add(this.lbl_Scale);
            this.pnl_Scale.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Scale.Location = new System.Drawing.Point(0, 0);
            this.pnl_Scale.Name = "pnl_Scale";
            this.pnl_Scale.Size = new System.Drawing.Size(1034, 30);
            this.pnl_Scale.TabIndex = 7;
            // 
            // lbl_Scale
            // 
            this.lbl_Scale.AutoSize = true;
            this.lbl_Scale.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lbl_Scale.Location = new System.Drawing.Point(17, 9);
            this.lbl_Scale.Name = "lbl_Scale";
            this.lbl_Scale.Size = new System.Drawing.Size(82, 14);
            this.lbl_Scale.TabIndex = 6;
            this.lbl_Scale.Text = "建筑面积：";
            // 
            // RichBoxPanel
            // 
            this.RichBoxPanel.Controls.Add(this.RichBox);
            this.RichBoxPanel.Controls.Add(this.toolStrip2);
            this.RichBoxPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RichBoxPanel.Location = new System.Drawing.Point(0, 0);
            this.RichBoxPanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RichBoxPanel.Name = "RichBoxPanel";
            this.RichBoxPanel.Size = new System.Drawing.Size(1034, 975);
            this.RichBoxPanel.TabIndex = 5;
            this.RichBoxPanel.Visible = false;
            this.RichBoxPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ViewPanel_Paint);
            // 
            // RichBox
            // 
            this.RichBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RichBox.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.RichBox.Location = new System.Drawing.Point(0, 30);
            this.RichBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.RichBox.Name = "RichBox";
            this.RichBox.Size = new System.Drawing.Size(1034, 945);
            this.RichBox.TabIndex = 0;
            this.RichBox.Text = "";
            // 
            // toolStrip2
            // 
            this.toolStrip2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveBTN});
            this.toolStrip2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.ShowItemToolTips = false;
            this.toolStrip2.Size = new System.Drawing.Size(1034, 30);
            this.toolStrip2.TabIndex = 5;
            this.toolStrip2.Text = "toolStrip2";
            this.toolStrip2.VisibleChanged += new System.EventHandler(this.toolStrip2_VisibleChanged);
            // 
            // saveBTN
            // 
            this.saveBTN.AutoSize = false;
            this.saveBTN.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.saveBTN.ForeColor = System.Drawing.Color.DodgerBlue;
            this.saveBTN.Image = global::WELRITEC.BillProject.Properties.Resources.Save;
            this.saveBTN.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveBTN.Name = "saveBTN";
            this.saveBTN.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.saveBTN.Size = new System.Drawing.Size(60, 27);
            this.saveBTN.Text = "保存";
            this.saveBTN.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.saveBTN.Click += new System.EventHandler(this.saveBTN_Click);
            this.saveBTN.MouseEnter += new System.EventHandler(this.importExcelBTN_MouseEnter);
            this.saveBTN.MouseLeave += new System.EventHandler(this.importExcelBTN_MouseLeave);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importSummaryBtn});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.ShowItemToolTips = false;
            this.toolStrip1.Size = new System.Drawing.Size(1235, 40);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // importSummaryBtn
            // 
            this.importSummaryBtn.AutoSize = false;
            this.importSummaryBtn.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.importSummaryBtn.ForeColor = System.Drawing.Color.DodgerBlue;
            this.importSummaryBtn.Image = global::WELRITEC.BillProject.Properties.Resources.Input;
            this.importSummaryBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.importSummaryBtn.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.importSummaryBtn.Name = "importSummaryBtn";
            this.importSummaryBtn.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.importSummaryBtn.Size = new System.Drawing.Size(175, 25);
            this.importSummaryBtn.Text = "导入单位工程清单计价文件";
            this.importSummaryBtn.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.importSummaryBtn.Click += new System.EventHandler(this.importSummaryBtn_Click);
            this.importSummaryBtn.MouseEnter += new System.EventHandler(this.importExcelBTN_MouseEnter);
            this.importSummaryBtn.MouseLeave += new System.EventHandler(this.importExcelBTN_MouseLeave);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer2.Panel1.Controls.Add(this.pictureBox2);
            this.splitContainer2.Panel1.Controls.Add(this.panel1);
            this.splitContainer2.Panel1.Controls.Add(this.lblRed);
            this.splitContainer2.Panel1.Controls.Add(this.pictureBox1);
            this.splitContainer2.Panel1.Controls.Add(this.label7);
            this.splitContainer2.Panel1.Controls.Add(this.lblControlTotalPrice);
            this.splitContainer2.Panel1.Controls.Add(this.label5);
            this.splitContainer2.Panel1.Controls.Add(this.lblBidTotalPrice);
            this.splitContainer2.Panel1.Controls.Add(this.label3);
            this.splitContainer2.Panel1.Controls.Add(this.toolStrip1);
            this.splitContainer2.Panel1.Controls.Add(this.lblExceedCount);
            this.splitContainer2.Panel1.Controls.Add(this.label2);
            this.splitContainer2.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.pnlDetailInfo);
            this.splitContainer2.Panel2.Controls.Add(this.splitter1);
            this.splitContainer2.Panel2.Controls.Add(this.pnlNavition);
            this.splitContainer2.Size = new System.Drawing.Size(1235, 1016);
            this.splitContainer2.SplitterDistance = 40;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 1;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = global::WELRITEC.BillProject.Properties.Resources.exceeded;
            this.pictureBox2.Location = new System.Drawing.Point(282, 16);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(16, 19);
            this.pictureBox2.TabIndex = 14;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(223)))), ((int)(((byte)(215)))));
            this.panel1.Location = new System.Drawing.Point(941, 12);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(16, 19);
            this.panel1.TabIndex = 5;
            // 
            // lblRed
            // 
            this.lblRed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRed.AutoSize = true;
            this.lblRed.BackColor = System.Drawing.Color.Transparent;
            this.lblRed.Location = new System.Drawing.Point(963, 15);
            this.lblRed.Name = "lblRed";
            this.lblRed.Size = new System.Drawing.Size(68, 17);
            this.lblRed.TabIndex = 2;
            this.lblRed.Text = "超过了限价";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::WELRITEC.BillProject.Properties.Resources.exceeded;
            this.pictureBox1.Location = new System.Drawing.Point(1060, 12);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 19);
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(1082, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(104, 17);
            this.label7.TabIndex = 12;
            this.label7.Text = "有超过限价的数据";
            // 
            // lblControlTotalPrice
            // 
            this.lblControlTotalPrice.AutoSize = true;
            this.lblControlTotalPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblControlTotalPrice.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblControlTotalPrice.ForeColor = System.Drawing.Color.Black;
            this.lblControlTotalPrice.Location = new System.Drawing.Point(561, 16);
            this.lblControlTotalPrice.Name = "lblControlTotalPrice";
            this.lblControlTotalPrice.Size = new System.Drawing.Size(15, 14);
            this.lblControlTotalPrice.TabIndex = 11;
            this.lblControlTotalPrice.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(480, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(75, 14);
            this.label5.TabIndex = 10;
            this.label5.Text = "控制总价:";
            // 
            // lblBidTotalPrice
            // 
            this.lblBidTotalPrice.AutoSize = true;
            this.lblBidTotalPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblBidTotalPrice.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblBidTotalPrice.ForeColor = System.Drawing.Color.Black;
            this.lblBidTotalPrice.Location = new System.Drawing.Point(385, 16);
            this.lblBidTotalPrice.Name = "lblBidTotalPrice";
            this.lblBidTotalPrice.Size = new System.Drawing.Size(15, 14);
            this.lblBidTotalPrice.TabIndex = 9;
            this.lblBidTotalPrice.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(304, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 14);
            this.label3.TabIndex = 6;
            this.label3.Text = "投标总价:";
            // 
            // lblExceedCount
            // 
            this.lblExceedCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblExceedCount.AutoSize = true;
            this.lblExceedCount.BackColor = System.Drawing.Color.Transparent;
            this.lblExceedCount.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblExceedCount.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblExceedCount.Location = new System.Drawing.Point(816, 13);
            this.lblExceedCount.Name = "lblExceedCount";
            this.lblExceedCount.Size = new System.Drawing.Size(17, 16);
            this.lblExceedCount.TabIndex = 8;
            this.lblExceedCount.Text = "0";
            this.lblExceedCount.Visible = false;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(775, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 17);
            this.label2.TabIndex = 7;
            this.label2.Text = "共有";
            this.label2.Visible = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(853, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 17);
            this.label1.TabIndex = 6;
            this.label1.Text = "条清单超过了限价";
            this.label1.Visible = false;
            // 
            // pnlDetailInfo
            // 
            this.pnlDetailInfo.Controls.Add(this.ViewPanel);
            this.pnlDetailInfo.Controls.Add(this.RichBoxPanel);
            this.pnlDetailInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDetailInfo.Location = new System.Drawing.Point(201, 0);
            this.pnlDetailInfo.Name = "pnlDetailInfo";
            this.pnlDetailInfo.Size = new System.Drawing.Size(1034, 975);
            this.pnlDetailInfo.TabIndex = 3;
            this.pnlDetailInfo.Paint += new System.Windows.Forms.PaintEventHandler(this.ViewPanel_Paint);
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(200, 0);
            this.splitter1.Margin = new System.Windows.Forms.Padding(0);
            this.splitter1.MinSize = 180;
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1, 975);
            this.splitter1.TabIndex = 11;
            this.splitter1.TabStop = false;
            // 
            // pnlNavition
            // 
            this.pnlNavition.Controls.Add(this.ProjectTreeView);
            this.pnlNavition.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlNavition.Location = new System.Drawing.Point(0, 0);
            this.pnlNavition.Name = "pnlNavition";
            this.pnlNavition.Size = new System.Drawing.Size(200, 975);
            this.pnlNavition.TabIndex = 3;
            this.pnlNavition.Paint += new System.Windows.Forms.PaintEventHandler(this.ViewPanel_Paint);
            // 
            // Frm_BillMainNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1235, 1016);
            this.Controls.Add(this.splitContainer2);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Frm_BillMainNew";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Activated += new System.EventHandler(this.Frm_BillMainNew_Activated);
            this.treeviewStrip.ResumeLayout(false);
            this.ViewPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BillOLV)).EndInit();
            this.pnl_Scale.ResumeLayout(false);
            this.pnl_Scale.PerformLayout();
            this.RichBoxPanel.ResumeLayout(false);
            this.RichBoxPanel.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlDetailInfo.ResumeLayout(false);
            this.pnlNavition.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.TreeView ProjectTreeView;
        private ObjectListViewEx.ObjectListView BillOLV;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel RichBoxPanel;
        private System.Windows.Forms.RichTextBox RichBox;
        private System.Windows.Forms.Panel ViewPanel;
        private System.Windows.Forms.ToolStripButton importSummaryBtn;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton saveBTN;
        private System.Windows.Forms.ContextMenuStrip treeviewStrip;
        private System.Windows.Forms.ToolStripMenuItem InputToolStrip;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblRed;
        private System.Windows.Forms.Label lblExceedCount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblControlTotalPrice;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblBidTotalPrice;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel pnl_Scale;
        private System.Windows.Forms.Label lbl_Scale;
        private System.Windows.Forms.Panel pnlNavition;
        private System.Windows.Forms.Panel pnlDetailInfo;
        private System.Windows.Forms.Splitter splitter1;
    }
}
