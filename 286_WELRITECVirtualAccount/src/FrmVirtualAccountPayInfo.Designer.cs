namespace WELRITEC.VirtualAccount
{
    partial class FrmVirtualAccountPayInfo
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmVirtualAccountPayInfo));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.panelMain = new Comm.Controls.VCL.PanelEx();
            this.pnlBiddingNoData = new Comm.Controls.VCL.PanelEx();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.olvVirtualAccountPayInfo = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle1 = new ObjectListViewEx.HeaderFormatStyle();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.describedTaskRendererEx1 = new ObjectListViewEx.DescribedTaskRendererEx();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.lblRefresh = new System.Windows.Forms.Label();
            this.lblSetInvoce = new System.Windows.Forms.Label();
            this.lblExport = new System.Windows.Forms.Label();
            this.lblHint = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panelMain.SuspendLayout();
            this.pnlBiddingNoData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvVirtualAccountPayInfo)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.AutoSize = true;
            this.panelMain.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelMain.BorderRenderStyle = tBorderRenderStyle1;
            this.panelMain.Controls.Add(this.pnlBiddingNoData);
            this.panelMain.Controls.Add(this.olvVirtualAccountPayInfo);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 42);
            this.panelMain.Name = "panelMain";
            this.panelMain.Padding = new System.Windows.Forms.Padding(1);
            this.panelMain.Size = new System.Drawing.Size(1136, 465);
            this.panelMain.TabIndex = 1;
            // 
            // pnlBiddingNoData
            // 
            this.pnlBiddingNoData.Anchor = System.Windows.Forms.AnchorStyles.None;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlBiddingNoData.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlBiddingNoData.Controls.Add(this.pictureBox2);
            this.pnlBiddingNoData.Controls.Add(this.label2);
            this.pnlBiddingNoData.Location = new System.Drawing.Point(468, 174);
            this.pnlBiddingNoData.Name = "pnlBiddingNoData";
            this.pnlBiddingNoData.Size = new System.Drawing.Size(200, 117);
            this.pnlBiddingNoData.TabIndex = 106;
            this.pnlBiddingNoData.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::WELRITEC.VirtualAccount.Properties.Resources.nodata;
            this.pictureBox2.Location = new System.Drawing.Point(66, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(68, 68);
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.Location = new System.Drawing.Point(72, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "没有数据!";
            // 
            // olvVirtualAccountPayInfo
            // 
            this.olvVirtualAccountPayInfo.AllowSelectNullItem = false;
            this.olvVirtualAccountPayInfo.AlternateRowBackColor = System.Drawing.Color.White;
            this.olvVirtualAccountPayInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvVirtualAccountPayInfo.CellEditUseWholeCell = false;
            this.olvVirtualAccountPayInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvVirtualAccountPayInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvVirtualAccountPayInfo.FullRowSelect = true;
            this.olvVirtualAccountPayInfo.GridLineStyle.HasBottomLine = false;
            this.olvVirtualAccountPayInfo.GridLineStyle.HasLeftLine = false;
            this.olvVirtualAccountPayInfo.GridLineStyle.HasRightLine = false;
            this.olvVirtualAccountPayInfo.GridLineStyle.HasTopLine = false;
            this.olvVirtualAccountPayInfo.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvVirtualAccountPayInfo.HeaderFormatStyle = this.headerFormatStyle1;
            this.olvVirtualAccountPayInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvVirtualAccountPayInfo.HideSelection = false;
            this.olvVirtualAccountPayInfo.Location = new System.Drawing.Point(1, 1);
            this.olvVirtualAccountPayInfo.Name = "olvVirtualAccountPayInfo";
            this.olvVirtualAccountPayInfo.RowHeight = 50;
            this.olvVirtualAccountPayInfo.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(241)))), ((int)(((byte)(251)))));
            this.olvVirtualAccountPayInfo.SelectedForeColor = System.Drawing.Color.RoyalBlue;
            this.olvVirtualAccountPayInfo.Size = new System.Drawing.Size(1134, 463);
            this.olvVirtualAccountPayInfo.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.olvVirtualAccountPayInfo.TabIndex = 2;
            this.olvVirtualAccountPayInfo.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(241)))), ((int)(((byte)(251)))));
            this.olvVirtualAccountPayInfo.UnfocusedSelectedForeColor = System.Drawing.Color.RoyalBlue;
            this.olvVirtualAccountPayInfo.UseAlternatingBackColors = true;
            this.olvVirtualAccountPayInfo.UseCellFormatEvents = true;
            this.olvVirtualAccountPayInfo.UseCompatibleStateImageBehavior = false;
            this.olvVirtualAccountPayInfo.View = System.Windows.Forms.View.Details;
            this.olvVirtualAccountPayInfo.AboutToCreateGroups += new System.EventHandler<ObjectListViewEx.CreateGroupsEventArgs>(this.olvVirtualAccountPayInfo_AboutToCreateGroups);
            this.olvVirtualAccountPayInfo.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvVirtualAccountPayInfo_CellClick);
            this.olvVirtualAccountPayInfo.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvVirtualAccountPayInfo_CellOver);
            this.olvVirtualAccountPayInfo.GroupTaskClicked += new System.EventHandler<ObjectListViewEx.GroupTaskClickedEventArgs>(this.OlvVirtualAccountPayInfo_GroupTaskClicked);
            // 
            // headerFormatStyle1
            // 
            this.headerFormatStyle1.Hot = headerStateStyle1;
            this.headerFormatStyle1.Normal = headerStateStyle2;
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "courier.png");
            this.imageList1.Images.SetKeyName(1, "kaipiao.png");
            this.imageList1.Images.SetKeyName(2, "kaipiaozhong.png");
            this.imageList1.Images.SetKeyName(3, "yikaipiao.png");
            // 
            // describedTaskRendererEx1
            // 
            this.describedTaskRendererEx1.CanWrap = true;
            this.describedTaskRendererEx1.CellPadding = new System.Drawing.Rectangle(5, 5, 0, 0);
            this.describedTaskRendererEx1.CellVerticalAlignment = System.Drawing.StringAlignment.Center;
            this.describedTaskRendererEx1.DescriptionAspectName = "";
            this.describedTaskRendererEx1.DescriptionColor = System.Drawing.SystemColors.WindowText;
            this.describedTaskRendererEx1.DescriptionFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.describedTaskRendererEx1.DescriptionSpacing = 6;
            this.describedTaskRendererEx1.MinorDescriptionAspectName = "";
            this.describedTaskRendererEx1.Offset = new System.Drawing.Size(3, 3);
            this.describedTaskRendererEx1.Spacing = 0;
            this.describedTaskRendererEx1.TitleFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.describedTaskRendererEx1.UseGdiTextRendering = false;
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx1.Controls.Add(this.lblRefresh);
            this.panelEx1.Controls.Add(this.lblSetInvoce);
            this.panelEx1.Controls.Add(this.lblExport);
            this.panelEx1.Controls.Add(this.lblHint);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1136, 42);
            this.panelEx1.TabIndex = 4;
            // 
            // lblRefresh
            // 
            this.lblRefresh.AutoEllipsis = true;
            this.lblRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefresh.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRefresh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblRefresh.Image = global::WELRITEC.VirtualAccount.Properties.Resources.refresh;
            this.lblRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRefresh.Location = new System.Drawing.Point(110, 13);
            this.lblRefresh.Name = "lblRefresh";
            this.lblRefresh.Size = new System.Drawing.Size(54, 17);
            this.lblRefresh.TabIndex = 78;
            this.lblRefresh.Text = "刷新";
            this.lblRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRefresh.Click += new System.EventHandler(this.LblRefresh_Click);
            // 
            // lblSetInvoce
            // 
            this.lblSetInvoce.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSetInvoce.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSetInvoce.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblSetInvoce.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblSetInvoce.Image = global::WELRITEC.VirtualAccount.Properties.Resources.setInvoce;
            this.lblSetInvoce.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSetInvoce.Location = new System.Drawing.Point(933, 8);
            this.lblSetInvoce.Name = "lblSetInvoce";
            this.lblSetInvoce.Padding = new System.Windows.Forms.Padding(5, 0, 12, 0);
            this.lblSetInvoce.Size = new System.Drawing.Size(124, 28);
            this.lblSetInvoce.TabIndex = 77;
            this.lblSetInvoce.Text = "设置开票信息";
            this.lblSetInvoce.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSetInvoce.Click += new System.EventHandler(this.LblSetInvoce_Click);
            // 
            // lblExport
            // 
            this.lblExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblExport.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblExport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.lblExport.Image = global::WELRITEC.VirtualAccount.Properties.Resources.Export;
            this.lblExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblExport.Location = new System.Drawing.Point(1056, 8);
            this.lblExport.Name = "lblExport";
            this.lblExport.Padding = new System.Windows.Forms.Padding(5, 0, 12, 0);
            this.lblExport.Size = new System.Drawing.Size(75, 28);
            this.lblExport.TabIndex = 76;
            this.lblExport.Text = "导出";
            this.lblExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // lblHint
            // 
            this.lblHint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHint.AutoEllipsis = true;
            this.lblHint.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblHint.ForeColor = System.Drawing.Color.Red;
            this.lblHint.Location = new System.Drawing.Point(178, 11);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(749, 20);
            this.lblHint.TabIndex = 3;
            this.lblHint.Text = "1、设置开票信息后显示虚拟账号。2、请确认缴费账户名称，打款金额与虚拟账户标注金额一致，如不一致，系统将自动退还打款金额。";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(7, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 19);
            this.label1.TabIndex = 3;
            this.label1.Text = "虚拟账号信息";
            // 
            // FrmVirtualAccountPayInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1136, 507);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmVirtualAccountPayInfo";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "虚拟账号信息";
            this.Load += new System.EventHandler(this.FrmVirtualAccountPayInfo_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmVirtualAccountPayInfo_Paint);
            this.panelMain.ResumeLayout(false);
            this.pnlBiddingNoData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvVirtualAccountPayInfo)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Comm.Controls.VCL.PanelEx panelMain;
        private ObjectListViewEx.ObjectListView olvVirtualAccountPayInfo;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
        private System.Windows.Forms.ImageList imageList1;
        private ObjectListViewEx.DescribedTaskRendererEx describedTaskRendererEx1;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblExport;
        private System.Windows.Forms.Label lblHint;
        private System.Windows.Forms.Label lblSetInvoce;
        private System.Windows.Forms.Label lblRefresh;
        private Comm.Controls.VCL.PanelEx pnlBiddingNoData;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label2;
    }
}
