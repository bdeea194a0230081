namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    partial class FrmBidderContainer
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

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlExMain = new Comm.Controls.VCL.PanelEx();
            this.pnlContent = new Comm.Controls.VCL.PanelEx();
            this.pnlExPackage = new Comm.Controls.VCL.PanelEx();
            this.tlvBidSectionList = new ObjectListViewEx.TreeListView();
            this.colBidSection = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.colOperate = ((ObjectListViewEx.OLVColumn)(new ObjectListViewEx.OLVColumn()));
            this.panelPartTwoHeader = new Comm.Controls.VCL.PanelEx();
            this.button3 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlExMain.SuspendLayout();
            this.pnlExPackage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlvBidSectionList)).BeginInit();
            this.panelPartTwoHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlExMain
            // 
            this.pnlExMain.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle1.LineWidth = 0.5F;
            this.pnlExMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlExMain.Controls.Add(this.pnlContent);
            this.pnlExMain.Controls.Add(this.pnlExPackage);
            this.pnlExMain.Controls.Add(this.panelPartTwoHeader);
            this.pnlExMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExMain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.pnlExMain.Location = new System.Drawing.Point(0, 0);
            this.pnlExMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExMain.Name = "pnlExMain";
            this.pnlExMain.Size = new System.Drawing.Size(771, 392);
            this.pnlExMain.TabIndex = 118;
            // 
            // pnlContent
            // 
            this.pnlContent.AutoScroll = true;
            this.pnlContent.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle2.LineWidth = 0.5F;
            this.pnlContent.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.pnlContent.Location = new System.Drawing.Point(190, 42);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new System.Windows.Forms.Padding(1);
            this.pnlContent.Size = new System.Drawing.Size(581, 350);
            this.pnlContent.TabIndex = 120;
            // 
            // pnlExPackage
            // 
            this.pnlExPackage.AutoScroll = true;
            this.pnlExPackage.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle3.LineWidth = 0.5F;
            this.pnlExPackage.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlExPackage.Controls.Add(this.tlvBidSectionList);
            this.pnlExPackage.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlExPackage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.pnlExPackage.Location = new System.Drawing.Point(0, 42);
            this.pnlExPackage.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExPackage.Name = "pnlExPackage";
            this.pnlExPackage.Padding = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.pnlExPackage.Size = new System.Drawing.Size(190, 350);
            this.pnlExPackage.TabIndex = 119;
            // 
            // tlvBidSectionList
            // 
            this.tlvBidSectionList.AllowSelectNullItem = false;
            this.tlvBidSectionList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlvBidSectionList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colBidSection,
            this.colOperate});
            this.tlvBidSectionList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlvBidSectionList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.tlvBidSectionList.FullRowSelect = true;
            this.tlvBidSectionList.GridLineStyle.HasLeftLine = false;
            this.tlvBidSectionList.GridLineStyle.HasRightLine = false;
            this.tlvBidSectionList.GridLineStyle.HasTopLine = false;
            this.tlvBidSectionList.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.tlvBidSectionList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.tlvBidSectionList.HeaderUsesThemes = false;
            this.tlvBidSectionList.HighlightForegroundColor = System.Drawing.Color.Blue;
            this.tlvBidSectionList.Location = new System.Drawing.Point(1, 1);
            this.tlvBidSectionList.MultiSelect = false;
            this.tlvBidSectionList.Name = "tlvBidSectionList";
            this.tlvBidSectionList.OwnerDraw = true;
            this.tlvBidSectionList.RowHeight = 28;
            this.tlvBidSectionList.ShowGroups = false;
            this.tlvBidSectionList.Size = new System.Drawing.Size(189, 349);
            this.tlvBidSectionList.TabIndex = 0;
            this.tlvBidSectionList.UseCompatibleStateImageBehavior = false;
            this.tlvBidSectionList.UseFilterIndicator = true;
            this.tlvBidSectionList.UseFiltering = true;
            this.tlvBidSectionList.UseTranslucentSelection = true;
            this.tlvBidSectionList.View = System.Windows.Forms.View.Details;
            this.tlvBidSectionList.VirtualMode = true;
            this.tlvBidSectionList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.tlvBidSectionList_CellClick);
            this.tlvBidSectionList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.tlvBidSectionList_CellOver);
            this.tlvBidSectionList.SelectedIndexChanged += new System.EventHandler(this.tlvBidSectionList_SelectedIndexChanged);
            // 
            // colBidSection
            // 
            this.colBidSection.AspectName = "BidSectionName";
            this.colBidSection.CellPadding = null;
            this.colBidSection.FillsFreeSpace = true;
            this.colBidSection.Text = "标段（包）列表";
            this.colBidSection.Width = 108;
            // 
            // colOperate
            // 
            this.colOperate.CellPadding = null;
            this.colOperate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colOperate.Text = "操作";
            this.colOperate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colOperate.Width = 40;
            // 
            // panelPartTwoHeader
            // 
            this.panelPartTwoHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 0.5F;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelPartTwoHeader.BorderRenderStyle = tBorderRenderStyle4;
            this.panelPartTwoHeader.Controls.Add(this.button3);
            this.panelPartTwoHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPartTwoHeader.Location = new System.Drawing.Point(0, 0);
            this.panelPartTwoHeader.Margin = new System.Windows.Forms.Padding(4);
            this.panelPartTwoHeader.Name = "panelPartTwoHeader";
            this.panelPartTwoHeader.Size = new System.Drawing.Size(771, 42);
            this.panelPartTwoHeader.TabIndex = 128;
            this.panelPartTwoHeader.TabStop = true;
            // 
            // button3
            // 
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.button3.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.button3.Location = new System.Drawing.Point(10, 7);
            this.button3.Margin = new System.Windows.Forms.Padding(4);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(300, 27);
            this.button3.TabIndex = 0;
            this.button3.TabStop = false;
            this.button3.Text = "2、投标人及中标人信息";
            this.button3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button3.UseVisualStyleBackColor = true;
            // 
            // FrmBidderContainer
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(771, 392);
            this.Controls.Add(this.pnlExMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmBidderContainer";
            this.Text = "FrmCreateCandidateForPackage";
            this.pnlExMain.ResumeLayout(false);
            this.pnlExPackage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlvBidSectionList)).EndInit();
            this.panelPartTwoHeader.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private Comm.Controls.VCL.PanelEx pnlExMain;
        private Comm.Controls.VCL.PanelEx pnlContent;
        private Comm.Controls.VCL.PanelEx pnlExPackage;
        private Comm.Controls.VCL.PanelEx panelPartTwoHeader;
        private System.Windows.Forms.Button button3;
        private ObjectListViewEx.TreeListView tlvBidSectionList;
        private ObjectListViewEx.OLVColumn colBidSection;
        private ObjectListViewEx.OLVColumn colOperate;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
