using Comm.Controls.VCL;
using ObjectListViewEx;

namespace WELRITEC.BidResponseV2.View.Controls
{
    partial class FrmBidDetails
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelExBiddFileList = new PanelEx();
            this.panBottom = new System.Windows.Forms.Panel();
            this.btnBid = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.picBack = new System.Windows.Forms.PictureBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.saveDigitalEnvelopFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.fastOlvBiddingList = new ObjectListViewEx.FastObjectListView();
            this.olvBidInfo = new ObjectListViewEx.OLVColumn();
            this.olvReceipt = new ObjectListViewEx.OLVColumn();
            this.headerFormatStyle1 = new ObjectListViewEx.HeaderFormatStyle();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).BeginInit();
            this.panelExBiddFileList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fastOlvBiddingList)).BeginInit();
            this.panBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            this.pnlTop.Controls.Add(this.label1);
            this.pnlTop.Controls.Add(this.picBack);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(900, 40);
            this.pnlTop.TabIndex = 19;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(42, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 19);
            this.label1.TabIndex = 4;
            this.label1.Text = "投标详情";
            // 
            // picBack
            // 
            this.picBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picBack.Image = global::WELRITEC.BidResponseV2.Properties.Resources.back1;
            this.picBack.Location = new System.Drawing.Point(12, 8);
            this.picBack.Name = "picBack";
            this.picBack.Size = new System.Drawing.Size(24, 24);
            this.picBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBack.TabIndex = 3;
            this.picBack.TabStop = false;
            this.picBack.Click += new System.EventHandler(this.picBack_Click);
            // 
            // panelExBiddFileList
            // 
            TBorderRenderStyle borderRenderStyle1 = new TBorderRenderStyle();
            borderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(240, 240, 240);
            borderRenderStyle1.LineWidth = 1F;
            borderRenderStyle1.ShowLeftLine = false;
            borderRenderStyle1.ShowRightLine = false;
            this.panelExBiddFileList.BorderRenderStyle = borderRenderStyle1;
            this.panelExBiddFileList.Controls.Add(this.fastOlvBiddingList);
            this.panelExBiddFileList.Controls.Add(this.panBottom);
            this.panelExBiddFileList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExBiddFileList.Location = new System.Drawing.Point(0, 40);
            this.panelExBiddFileList.Name = "panelExBiddFileList";
            this.panelExBiddFileList.Size = new System.Drawing.Size(900, 560);
            this.panelExBiddFileList.TabIndex = 8;
            // 
            // fastOlvBiddingList
            // 
            this.fastOlvBiddingList.AllColumns.Add(this.olvBidInfo);
            this.fastOlvBiddingList.AllColumns.Add(this.olvReceipt);
            this.fastOlvBiddingList.AllowSelectNullItem = false;
            this.fastOlvBiddingList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fastOlvBiddingList.CellEditUseWholeCell = false;
            this.fastOlvBiddingList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvBidInfo,
            this.olvReceipt});
            this.fastOlvBiddingList.Cursor = System.Windows.Forms.Cursors.Default;
            this.fastOlvBiddingList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fastOlvBiddingList.EmptyListMsg = "没有数据！";
            this.fastOlvBiddingList.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.fastOlvBiddingList.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.fastOlvBiddingList.FullRowSelect = true;
            this.fastOlvBiddingList.GridLineStyle.HasLeftLine = false;
            this.fastOlvBiddingList.GridLineStyle.HasRightLine = false;
            this.fastOlvBiddingList.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.fastOlvBiddingList.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.fastOlvBiddingList.HeaderFormatStyle = this.headerFormatStyle1;
            this.fastOlvBiddingList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.fastOlvBiddingList.HideSelection = false;
            this.fastOlvBiddingList.Location = new System.Drawing.Point(0, 0);
            this.fastOlvBiddingList.Name = "fastOlvBiddingList";
            this.fastOlvBiddingList.RowHeight = 50;
            this.fastOlvBiddingList.SelectedBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.fastOlvBiddingList.SelectedForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.fastOlvBiddingList.ShowGroups = false;
            this.fastOlvBiddingList.Size = new System.Drawing.Size(900, 510);
            this.fastOlvBiddingList.TabIndex = 8;
            this.fastOlvBiddingList.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.fastOlvBiddingList.UnfocusedSelectedForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.fastOlvBiddingList.UseCompatibleStateImageBehavior = false;
            this.fastOlvBiddingList.UseHotItem = true;
            this.fastOlvBiddingList.View = System.Windows.Forms.View.Details;
            this.fastOlvBiddingList.VirtualMode = true;
            this.fastOlvBiddingList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.fastOlvBiddingList_CellClick);
            this.fastOlvBiddingList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.fastOlvBiddingList_CellOver);
            // 
            // olvBidInfo
            // 
            this.olvBidInfo.FillsFreeSpace = true;
            this.olvBidInfo.ForeColor = System.Drawing.Color.Empty;
            this.olvBidInfo.Text = "投标详情信息";
            // 
            // olvReceipt
            // 
            this.olvReceipt.ForeColor = System.Drawing.Color.Empty;
            this.olvReceipt.Text = "操作";
            this.olvReceipt.Width = 140;
            // 
            // headerFormatStyle1
            // 
            HeaderStateStyle headerStateStyle1 = new HeaderStateStyle();
            headerStateStyle1.BackColor = System.Drawing.Color.White;
            headerStateStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.headerFormatStyle1.Hot = headerStateStyle1;
            HeaderStateStyle headerStateStyle2 = new HeaderStateStyle();
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            headerStateStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            headerStateStyle2.FrameWidth = 0.25F;
            this.headerFormatStyle1.Normal = headerStateStyle2;
            HeaderStateStyle headerStateStyle3 = new HeaderStateStyle();
            headerStateStyle3.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            headerStateStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.btnBid);
            this.panBottom.Controls.Add(this.btnClose);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 510);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(900, 50);
            this.panBottom.TabIndex = 7;
            this.panBottom.Visible = false;
            // 
            // btnBid
            // 
            this.btnBid.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnBid.BackColor = System.Drawing.Color.FromArgb(0, 153, 255);
            this.btnBid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBid.FlatAppearance.BorderSize = 0;
            this.btnBid.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBid.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBid.ForeColor = System.Drawing.Color.White;
            this.btnBid.Location = new System.Drawing.Point(353, 10);
            this.btnBid.Name = "btnBid";
            this.btnBid.Size = new System.Drawing.Size(90, 30);
            this.btnBid.TabIndex = 33;
            this.btnBid.Text = "在线投标";
            this.btnBid.UseVisualStyleBackColor = false;
            this.btnBid.Click += new System.EventHandler(this.btnBid_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnClose.BackColor = System.Drawing.Color.Gray;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(449, 10);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 30);
            this.btnClose.TabIndex = 32;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // saveDigitalEnvelopFileDialog
            // 
            this.saveDigitalEnvelopFileDialog.DefaultExt = "bde";
            // 
            // FrmBidDetails
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.panelExBiddFileList);
            this.Controls.Add(this.pnlTop);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "FrmBidDetails";
            this.Text = "投标详情";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Shown += new System.EventHandler(this.FrmBidDetails_Shown);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).EndInit();
            this.panelExBiddFileList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fastOlvBiddingList)).EndInit();
            this.panBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private PanelEx panelExBiddFileList;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.SaveFileDialog saveDigitalEnvelopFileDialog;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panBottom;
        private System.Windows.Forms.Button btnBid;
        private System.Windows.Forms.Button btnClose;
        private ObjectListViewEx.FastObjectListView fastOlvBiddingList;
        private ObjectListViewEx.OLVColumn olvBidInfo;
        private ObjectListViewEx.OLVColumn olvReceipt;
        public ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
        private System.Windows.Forms.PictureBox picBack;
        private System.Windows.Forms.Label label1;
    }
}
