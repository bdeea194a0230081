namespace WELRITEC.BidQualification.View
{
    partial class PerformanceFrm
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            this.QuaProvePanel = new System.Windows.Forms.Panel();
            this.panelEmp = new System.Windows.Forms.Panel();
            this.panelImp = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.labAdd = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labImport = new System.Windows.Forms.Label();
            this.labHint = new System.Windows.Forms.Label();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.FLPpanel = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.objectListView2 = new ObjectListViewEx.ObjectListView();
            this.clmSortNo = new ObjectListViewEx.OLVColumn();
            this.headerFormatStyle1 = new ObjectListViewEx.HeaderFormatStyle();
            this.panelAtt = new System.Windows.Forms.Panel();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabContract = new System.Windows.Forms.TabPage();
            this.attachmentFLP = new System.Windows.Forms.FlowLayoutPanel();
            this.tabAcceptance = new System.Windows.Forms.TabPage();
            this.flpAcceptance = new System.Windows.Forms.FlowLayoutPanel();
            this.panelGoodsTitle = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labReselect = new System.Windows.Forms.Label();
            this.labDeleteGoods = new System.Windows.Forms.Label();
            this.labAddGoods = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.pnlSignUpSummary = new Comm.Controls.VCL.PanelRound();
            this.labMemo = new System.Windows.Forms.Label();
            this.labMore = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Refre = new System.Windows.Forms.Button();
            this.Add = new System.Windows.Forms.Button();
            this.quaNamelb = new System.Windows.Forms.Label();
            this.none = new ObjectListViewEx.OLVColumn();
            this.chkNoContent = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.QuaProvePanel.SuspendLayout();
            this.panelEmp.SuspendLayout();
            this.panelImp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.FLPpanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectListView2)).BeginInit();
            this.panelAtt.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabContract.SuspendLayout();
            this.tabAcceptance.SuspendLayout();
            this.panelGoodsTitle.SuspendLayout();
            this.pnlSignUpSummary.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // QuaProvePanel
            // 
            this.QuaProvePanel.AutoScroll = true;
            this.QuaProvePanel.Controls.Add(this.panelEmp);
            this.QuaProvePanel.Controls.Add(this.FLPpanel);
            this.QuaProvePanel.Controls.Add(this.panel1);
            this.QuaProvePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QuaProvePanel.Location = new System.Drawing.Point(0, 0);
            this.QuaProvePanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.QuaProvePanel.Name = "QuaProvePanel";
            this.QuaProvePanel.Size = new System.Drawing.Size(1132, 722);
            this.QuaProvePanel.TabIndex = 1;
            // 
            // panelEmp
            // 
            this.panelEmp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelEmp.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelEmp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panelEmp.Controls.Add(this.panelImp);
            this.panelEmp.Location = new System.Drawing.Point(242, 268);
            this.panelEmp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEmp.Name = "panelEmp";
            this.panelEmp.Size = new System.Drawing.Size(620, 202);
            this.panelEmp.TabIndex = 4;
            // 
            // panelImp
            // 
            this.panelImp.Controls.Add(this.chkNoContent);
            this.panelImp.Controls.Add(this.label4);
            this.panelImp.Controls.Add(this.label1);
            this.panelImp.Controls.Add(this.labAdd);
            this.panelImp.Controls.Add(this.label8);
            this.panelImp.Controls.Add(this.labImport);
            this.panelImp.Controls.Add(this.labHint);
            this.panelImp.Controls.Add(this.picImage);
            this.panelImp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelImp.Location = new System.Drawing.Point(0, 0);
            this.panelImp.Name = "panelImp";
            this.panelImp.Size = new System.Drawing.Size(620, 202);
            this.panelImp.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label1.Location = new System.Drawing.Point(406, 130);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 25);
            this.label1.TabIndex = 28;
            this.label1.Text = "数据";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labAdd
            // 
            this.labAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labAdd.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labAdd.ForeColor = System.Drawing.Color.FromArgb(52, 133, 249);
            this.labAdd.Location = new System.Drawing.Point(370, 130);
            this.labAdd.Name = "labAdd";
            this.labAdd.Size = new System.Drawing.Size(43, 25);
            this.labAdd.TabIndex = 27;
            this.labAdd.Text = "添加";
            this.labAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labAdd.Click += new System.EventHandler(this.Add_Click);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label8.Location = new System.Drawing.Point(349, 130);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(22, 25);
            this.label8.TabIndex = 26;
            this.label8.Text = "或";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labImport
            // 
            this.labImport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labImport.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labImport.ForeColor = System.Drawing.Color.FromArgb(52, 133, 249);
            this.labImport.Location = new System.Drawing.Point(314, 130);
            this.labImport.Name = "labImport";
            this.labImport.Size = new System.Drawing.Size(43, 25);
            this.labImport.TabIndex = 25;
            this.labImport.Text = "引用";
            this.labImport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labImport.Click += new System.EventHandler(this.Refre_Click);
            // 
            // labHint
            // 
            this.labHint.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labHint.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labHint.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.labHint.Location = new System.Drawing.Point(132, 130);
            this.labHint.Margin = new System.Windows.Forms.Padding(0);
            this.labHint.Name = "labHint";
            this.labHint.Size = new System.Drawing.Size(188, 25);
            this.labHint.TabIndex = 24;
            this.labHint.Text = "暂无数据，您可以点击";
            this.labHint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // picImage
            // 
            this.picImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picImage.Image = global::WELRITEC.BidQualification.Properties.Resources.NoFiles;
            this.picImage.Location = new System.Drawing.Point(230, 4);
            this.picImage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(152, 125);
            this.picImage.TabIndex = 0;
            this.picImage.TabStop = false;
            // 
            // FLPpanel
            // 
            this.FLPpanel.AutoScroll = true;
            this.FLPpanel.Controls.Add(this.panel2);
            this.FLPpanel.Controls.Add(this.pnlSignUpSummary);
            this.FLPpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FLPpanel.Location = new System.Drawing.Point(0, 35);
            this.FLPpanel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.FLPpanel.Name = "FLPpanel";
            this.FLPpanel.Size = new System.Drawing.Size(1132, 687);
            this.FLPpanel.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Controls.Add(this.panelEx1);
            this.panel2.Controls.Add(this.panelAtt);
            this.panel2.Controls.Add(this.panelGoodsTitle);
            this.panel2.Controls.Add(this.tabControl1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 39);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1132, 648);
            this.panel2.TabIndex = 123;
            // 
            // panelEx1
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.objectListView2);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panelEx1.Size = new System.Drawing.Size(1132, 263);
            this.panelEx1.TabIndex = 99;
            // 
            // objectListView2
            // 
            this.objectListView2.AllColumns.Add(this.clmSortNo);
            this.objectListView2.AllowSelectNullItem = false;
            this.objectListView2.AlternateRowBackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.objectListView2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.objectListView2.CellEditUseWholeCell = false;
            this.objectListView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmSortNo});
            this.objectListView2.Cursor = System.Windows.Forms.Cursors.Default;
            this.objectListView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objectListView2.EmptyListMsg = "请添加同类业绩";
            this.objectListView2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.objectListView2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.objectListView2.FullRowSelect = true;
            this.objectListView2.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(225, 225, 225);
            this.objectListView2.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.objectListView2.HeaderFormatStyle = this.headerFormatStyle1;
            this.objectListView2.HeaderMaximumHeight = 35;
            this.objectListView2.HeaderMinimumHeight = 35;
            this.objectListView2.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.objectListView2.HideSelection = false;
            this.objectListView2.Location = new System.Drawing.Point(2, 3);
            this.objectListView2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.objectListView2.MultiSelect = false;
            this.objectListView2.Name = "objectListView2";
            this.objectListView2.RowHeight = 30;
            this.objectListView2.SelectedBackColor = System.Drawing.Color.FromArgb(238, 242, 243);
            this.objectListView2.SelectedForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.objectListView2.ShowGroups = false;
            this.objectListView2.ShowItemToolTips = true;
            this.objectListView2.Size = new System.Drawing.Size(1128, 257);
            this.objectListView2.TabIndex = 96;
            this.objectListView2.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(238, 242, 243);
            this.objectListView2.UnfocusedSelectedForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.objectListView2.UseAlternatingBackColors = true;
            this.objectListView2.UseCompatibleStateImageBehavior = false;
            this.objectListView2.UseHotControls = false;
            this.objectListView2.View = System.Windows.Forms.View.Details;
            this.objectListView2.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.objectListView2_CellClick);
            this.objectListView2.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.objectListView2_CellOver);
            this.objectListView2.ItemsChanged += new System.EventHandler<ObjectListViewEx.ItemsChangedEventArgs>(this.objectListView2_ItemsChanged);
            this.objectListView2.SelectedIndexChanged += new System.EventHandler(this.objectListView2_SelectedIndexChanged);
            // 
            // clmSortNo
            // 
            this.clmSortNo.AspectName = "SortNo";
            this.clmSortNo.ForeColor = System.Drawing.Color.Empty;
            this.clmSortNo.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmSortNo.Text = "序号";
            this.clmSortNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmSortNo.Width = 50;
            // 
            // headerFormatStyle1
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            headerStateStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.headerFormatStyle1.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            headerStateStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.headerFormatStyle1.Normal = headerStateStyle2;
            headerStateStyle3.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            headerStateStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // panelAtt
            // 
            this.panelAtt.AutoScroll = true;
            this.panelAtt.Controls.Add(this.tabControl2);
            this.panelAtt.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelAtt.Location = new System.Drawing.Point(0, 263);
            this.panelAtt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelAtt.Name = "panelAtt";
            this.panelAtt.Padding = new System.Windows.Forms.Padding(2, 14, 2, 3);
            this.panelAtt.Size = new System.Drawing.Size(1132, 132);
            this.panelAtt.TabIndex = 98;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabContract);
            this.tabControl2.Controls.Add(this.tabAcceptance);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(2, 14);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(1128, 115);
            this.tabControl2.TabIndex = 98;
            // 
            // tabContract
            // 
            this.tabContract.Controls.Add(this.attachmentFLP);
            this.tabContract.Location = new System.Drawing.Point(4, 26);
            this.tabContract.Name = "tabContract";
            this.tabContract.Padding = new System.Windows.Forms.Padding(3);
            this.tabContract.Size = new System.Drawing.Size(1120, 85);
            this.tabContract.TabIndex = 0;
            this.tabContract.Text = "合同附件";
            this.tabContract.UseVisualStyleBackColor = true;
            // 
            // attachmentFLP
            // 
            this.attachmentFLP.AutoScroll = true;
            this.attachmentFLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.attachmentFLP.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.attachmentFLP.Location = new System.Drawing.Point(3, 3);
            this.attachmentFLP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.attachmentFLP.Name = "attachmentFLP";
            this.attachmentFLP.Padding = new System.Windows.Forms.Padding(23, 0, 0, 0);
            this.attachmentFLP.Size = new System.Drawing.Size(1114, 79);
            this.attachmentFLP.TabIndex = 42;
            this.attachmentFLP.WrapContents = false;
            // 
            // tabAcceptance
            // 
            this.tabAcceptance.Controls.Add(this.flpAcceptance);
            this.tabAcceptance.Location = new System.Drawing.Point(4, 26);
            this.tabAcceptance.Name = "tabAcceptance";
            this.tabAcceptance.Padding = new System.Windows.Forms.Padding(3);
            this.tabAcceptance.Size = new System.Drawing.Size(1120, 85);
            this.tabAcceptance.TabIndex = 1;
            this.tabAcceptance.Text = "验收附件";
            this.tabAcceptance.UseVisualStyleBackColor = true;
            // 
            // flpAcceptance
            // 
            this.flpAcceptance.AutoScroll = true;
            this.flpAcceptance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpAcceptance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.flpAcceptance.Location = new System.Drawing.Point(3, 3);
            this.flpAcceptance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.flpAcceptance.Name = "flpAcceptance";
            this.flpAcceptance.Padding = new System.Windows.Forms.Padding(23, 0, 0, 0);
            this.flpAcceptance.Size = new System.Drawing.Size(1114, 79);
            this.flpAcceptance.TabIndex = 43;
            this.flpAcceptance.WrapContents = false;
            // 
            // panelGoodsTitle
            // 
            this.panelGoodsTitle.Controls.Add(this.label3);
            this.panelGoodsTitle.Controls.Add(this.label2);
            this.panelGoodsTitle.Controls.Add(this.labReselect);
            this.panelGoodsTitle.Controls.Add(this.labDeleteGoods);
            this.panelGoodsTitle.Controls.Add(this.labAddGoods);
            this.panelGoodsTitle.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelGoodsTitle.Location = new System.Drawing.Point(0, 395);
            this.panelGoodsTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelGoodsTitle.Name = "panelGoodsTitle";
            this.panelGoodsTitle.Size = new System.Drawing.Size(1132, 63);
            this.panelGoodsTitle.TabIndex = 126;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(12, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(369, 34);
            this.label3.TabIndex = 109;
            this.label3.Text = "多个产品时，取各产品明细总和少的产品进行算分。例：该指标响应的所有业绩中A产品明细总和为100，B产品明细总和为50，系统使用B产品明细总和50算分。";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(1, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(123, 22);
            this.label2.TabIndex = 100;
            this.label2.Text = "  同类货物供货量：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labReselect
            // 
            this.labReselect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labReselect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labReselect.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labReselect.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labReselect.Image = global::WELRITEC.BidQualification.Properties.Resources.reSelect;
            this.labReselect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labReselect.Location = new System.Drawing.Point(1008, 3);
            this.labReselect.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labReselect.Name = "labReselect";
            this.labReselect.Size = new System.Drawing.Size(113, 21);
            this.labReselect.TabIndex = 107;
            this.labReselect.Text = "重新选中货物";
            this.labReselect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labReselect.Click += new System.EventHandler(this.labReSelect_Click);
            // 
            // labDeleteGoods
            // 
            this.labDeleteGoods.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labDeleteGoods.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labDeleteGoods.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labDeleteGoods.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labDeleteGoods.Image = global::WELRITEC.BidQualification.Properties.Resources.deleteBlue;
            this.labDeleteGoods.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labDeleteGoods.Location = new System.Drawing.Point(941, 3);
            this.labDeleteGoods.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labDeleteGoods.Name = "labDeleteGoods";
            this.labDeleteGoods.Size = new System.Drawing.Size(59, 21);
            this.labDeleteGoods.TabIndex = 106;
            this.labDeleteGoods.Text = "删除";
            this.labDeleteGoods.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labDeleteGoods.Click += new System.EventHandler(this.picRemove_Click);
            // 
            // labAddGoods
            // 
            this.labAddGoods.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labAddGoods.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labAddGoods.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labAddGoods.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labAddGoods.Image = global::WELRITEC.BidQualification.Properties.Resources.addBlue;
            this.labAddGoods.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labAddGoods.Location = new System.Drawing.Point(876, 3);
            this.labAddGoods.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labAddGoods.Name = "labAddGoods";
            this.labAddGoods.Size = new System.Drawing.Size(56, 21);
            this.labAddGoods.TabIndex = 105;
            this.labAddGoods.Text = "添加";
            this.labAddGoods.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labAddGoods.Click += new System.EventHandler(this.picAdd_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabControl1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tabControl1.Location = new System.Drawing.Point(0, 458);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new System.Drawing.Point(10, 5);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1132, 190);
            this.tabControl1.TabIndex = 108;
            // 
            // pnlSignUpSummary
            // 
            this.pnlSignUpSummary.BackColor = System.Drawing.Color.Transparent;
            this.pnlSignUpSummary.BorderColor = System.Drawing.Color.Gold;
            this.pnlSignUpSummary.BorderLineWidth = 1;
            this.pnlSignUpSummary.Controls.Add(this.labMemo);
            this.pnlSignUpSummary.Controls.Add(this.labMore);
            this.pnlSignUpSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSignUpSummary.Location = new System.Drawing.Point(0, 0);
            this.pnlSignUpSummary.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlSignUpSummary.Name = "pnlSignUpSummary";
            this.pnlSignUpSummary.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.pnlSignUpSummary.RoundBackColor = System.Drawing.Color.FromArgb(255, 255, 225);
            this.pnlSignUpSummary.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.All;
            this.pnlSignUpSummary.RoundPadding = new System.Windows.Forms.Padding(1, 0, 2, 0);
            this.pnlSignUpSummary.Size = new System.Drawing.Size(1132, 39);
            this.pnlSignUpSummary.TabIndex = 125;
            // 
            // labMemo
            // 
            this.labMemo.AutoEllipsis = true;
            this.labMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labMemo.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.labMemo.Location = new System.Drawing.Point(7, 0);
            this.labMemo.Name = "labMemo";
            this.labMemo.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.labMemo.Size = new System.Drawing.Size(1076, 39);
            this.labMemo.TabIndex = 0;
            this.labMemo.Text = "评审内容";
            this.labMemo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labMore
            // 
            this.labMore.AutoEllipsis = true;
            this.labMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labMore.Dock = System.Windows.Forms.DockStyle.Right;
            this.labMore.ForeColor = System.Drawing.Color.FromArgb(0, 122, 255);
            this.labMore.Image = global::WELRITEC.BidQualification.Properties.Resources.Qua_ShowMoreMemo;
            this.labMore.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labMore.Location = new System.Drawing.Point(1083, 0);
            this.labMore.Name = "labMore";
            this.labMore.Size = new System.Drawing.Size(49, 39);
            this.labMore.TabIndex = 1;
            this.labMore.Text = "更多";
            this.labMore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labMore.Click += new System.EventHandler(this.labMore_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.Add);
            this.panel1.Controls.Add(this.Refre);
            this.panel1.Controls.Add(this.quaNamelb);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1132, 35);
            this.panel1.TabIndex = 3;
            this.panel1.Visible = false;
            // 
            // Refre
            // 
            this.Refre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Refre.Dock = System.Windows.Forms.DockStyle.Right;
            this.Refre.FlatAppearance.BorderSize = 0;
            this.Refre.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Refre.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Refre.ForeColor = System.Drawing.Color.Black;
            this.Refre.Image = global::WELRITEC.BidQualification.Properties.Resources.Qua_Refrence;
            this.Refre.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Refre.Location = new System.Drawing.Point(1068, 0);
            this.Refre.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Refre.Name = "Refre";
            this.Refre.Size = new System.Drawing.Size(64, 35);
            this.Refre.TabIndex = 3;
            this.Refre.Text = "引用";
            this.Refre.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Refre.UseVisualStyleBackColor = true;
            this.Refre.Click += new System.EventHandler(this.Refre_Click);
            // 
            // Add
            // 
            this.Add.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Add.Dock = System.Windows.Forms.DockStyle.Right;
            this.Add.FlatAppearance.BorderSize = 0;
            this.Add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Add.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.Add.ForeColor = System.Drawing.Color.Black;
            this.Add.Image = global::WELRITEC.BidQualification.Properties.Resources.Qua_Add;
            this.Add.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Add.Location = new System.Drawing.Point(1004, 0);
            this.Add.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Add.Name = "Add";
            this.Add.Size = new System.Drawing.Size(64, 35);
            this.Add.TabIndex = 2;
            this.Add.Text = "添加";
            this.Add.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Add.UseVisualStyleBackColor = true;
            this.Add.Click += new System.EventHandler(this.Add_Click);
            // 
            // quaNamelb
            // 
            this.quaNamelb.Dock = System.Windows.Forms.DockStyle.Left;
            this.quaNamelb.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.quaNamelb.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.quaNamelb.Location = new System.Drawing.Point(0, 0);
            this.quaNamelb.Name = "quaNamelb";
            this.quaNamelb.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.quaNamelb.Size = new System.Drawing.Size(297, 35);
            this.quaNamelb.TabIndex = 0;
            this.quaNamelb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // none
            // 
            this.none.DisplayIndex = 0;
            this.none.ForeColor = System.Drawing.Color.Empty;
            this.none.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.none.MaximumWidth = 0;
            this.none.MinimumWidth = 0;
            this.none.Text = "选择";
            this.none.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.none.Width = 0;
            // 
            // chkNoContent
            // 
            this.chkNoContent.AutoSize = true;
            this.chkNoContent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkNoContent.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.chkNoContent.ForeColor = System.Drawing.Color.FromArgb(52, 133, 249);
            this.chkNoContent.Location = new System.Drawing.Point(388, 166);
            this.chkNoContent.Name = "chkNoContent";
            this.chkNoContent.Size = new System.Drawing.Size(45, 25);
            this.chkNoContent.TabIndex = 39;
            this.chkNoContent.Text = "无";
            this.chkNoContent.UseVisualStyleBackColor = true;
            this.chkNoContent.CheckedChanged += new System.EventHandler(this.chkNoContent_CheckedChanged);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label4.Location = new System.Drawing.Point(132, 164);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(265, 25);
            this.label4.TabIndex = 38;
            this.label4.Text = "如您不响应该章节内容可以选择：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PerformanceFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1132, 722);
            this.Controls.Add(this.QuaProvePanel);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "PerformanceFrm";
            this.Text = "QuaProveFrm";
            this.Load += new System.EventHandler(this.PerformanceFrm_Load);
            this.SizeChanged += new System.EventHandler(this.PerformanceFrm_SizeChanged);
            this.QuaProvePanel.ResumeLayout(false);
            this.panelEmp.ResumeLayout(false);
            this.panelImp.ResumeLayout(false);
            this.panelImp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.FLPpanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.objectListView2)).EndInit();
            this.panelAtt.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabContract.ResumeLayout(false);
            this.tabAcceptance.ResumeLayout(false);
            this.panelGoodsTitle.ResumeLayout(false);
            this.pnlSignUpSummary.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel QuaProvePanel;
        private System.Windows.Forms.Button Add;
        private System.Windows.Forms.Label quaNamelb;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button Refre;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
        private System.Windows.Forms.Panel FLPpanel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panelAtt;
        private System.Windows.Forms.FlowLayoutPanel attachmentFLP;
        private Comm.Controls.VCL.PanelRound pnlSignUpSummary;
        private System.Windows.Forms.Label labMemo;
        private System.Windows.Forms.Label labMore;
        private ObjectListViewEx.ObjectListView objectListView2;
        private ObjectListViewEx.OLVColumn clmSortNo;
        private ObjectListViewEx.OLVColumn none;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Panel panelEmp;
        private System.Windows.Forms.Panel panelImp;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labAdd;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label labImport;
        private System.Windows.Forms.Label labHint;
        private System.Windows.Forms.PictureBox picImage;
        private System.Windows.Forms.Panel panelGoodsTitle;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labReselect;
        private System.Windows.Forms.Label labDeleteGoods;
        private System.Windows.Forms.Label labAddGoods;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabContract;
        private System.Windows.Forms.TabPage tabAcceptance;
        private System.Windows.Forms.FlowLayoutPanel flpAcceptance;
        private System.Windows.Forms.CheckBox chkNoContent;
        private System.Windows.Forms.Label label4;
    }
}
