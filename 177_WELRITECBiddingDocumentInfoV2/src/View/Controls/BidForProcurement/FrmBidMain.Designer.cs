using WELRITEC.FormBase.Controls;
using WELRITEC.FormBase.Controls.Paging;
namespace WELRITEC.BiddingDocumentInfoV2.View.Controls.BidForProcurement
{
    partial class FrmBidMain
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
            Comm.Controls.VCL.TBorderRenderStyle trs_main = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle trs_bidDocument = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle trs_bar_hasBiddingDocument = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle trs_header_bar_hasBiddingDocument = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle trs_biddingdocumentlist = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.flpShowMain = new System.Windows.Forms.FlowLayoutPanel();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.ctrlSearch1 = new WELRITEC.FormBase.Controls.CtrlSearch();
            this.ctrlPaging = new WELRITEC.FormBase.Controls.Paging.CtrlPaging();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblRefresh = new System.Windows.Forms.Label();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.lblName = new System.Windows.Forms.Label();
            this.pnlBiddingDocumentList = new Comm.Controls.VCL.PanelEx();
            this.cmsHasReceive = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmsAll = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsGetOver = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsNoGet = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsTime = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pnlMain.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.cmsHasReceive.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            trs_main.LineWidth = 1F;
            trs_main.ShowBottomLine = false;
            trs_main.ShowLeftLine = false;
            trs_main.ShowRightLine = false;
            trs_main.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = trs_main;
            this.pnlMain.Controls.Add(this.panelEx2);
            this.pnlMain.Controls.Add(this.panelEx4);
            this.pnlMain.Controls.Add(this.panelEx1);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(906, 717);
            this.pnlMain.TabIndex = 2;
            // 
            // panelEx2
            // 
            trs_bidDocument.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            trs_bidDocument.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            trs_bidDocument.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            trs_bidDocument.LineWidth = 1F;
            trs_bidDocument.ShowBottomLine = false;
            trs_bidDocument.ShowLeftLine = false;
            trs_bidDocument.ShowRightLine = false;
            trs_bidDocument.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = trs_bidDocument;
            this.panelEx2.Controls.Add(this.flpShowMain);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(0, 100);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(906, 617);
            this.panelEx2.TabIndex = 109;
            // 
            // flpShowMain
            // 
            this.flpShowMain.AutoScroll = true;
            this.flpShowMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpShowMain.Location = new System.Drawing.Point(0, 0);
            this.flpShowMain.Name = "flpShowMain";
            this.flpShowMain.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.flpShowMain.Size = new System.Drawing.Size(906, 617);
            this.flpShowMain.TabIndex = 1;
            // 
            // panelEx4
            // 
            trs_bar_hasBiddingDocument.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            trs_bar_hasBiddingDocument.LineWidth = 1F;
            trs_bar_hasBiddingDocument.ShowLeftLine = false;
            trs_bar_hasBiddingDocument.ShowRightLine = false;
            this.panelEx4.BorderRenderStyle = trs_bar_hasBiddingDocument;
            this.panelEx4.Controls.Add(this.ctrlSearch1);
            this.panelEx4.Controls.Add(this.ctrlPaging);
            this.panelEx4.Controls.Add(this.lblTime);
            this.panelEx4.Controls.Add(this.lblRefresh);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx4.Location = new System.Drawing.Point(0, 40);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(906, 60);
            this.panelEx4.TabIndex = 106;
            // 
            // ctrlSearch1
            // 
            this.ctrlSearch1.BackColor = System.Drawing.Color.White;
            this.ctrlSearch1.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlSearch1.Location = new System.Drawing.Point(166, 16);
            this.ctrlSearch1.Name = "ctrlSearch1";
            this.ctrlSearch1.Padding = new System.Windows.Forms.Padding(1);
            this.ctrlSearch1.Size = new System.Drawing.Size(271, 30);
            this.ctrlSearch1.TabIndex = 16;
            // 
            // ctrlPaging
            // 
            this.ctrlPaging.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlPaging.BackColor = System.Drawing.Color.White;
            this.ctrlPaging.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlPaging.Location = new System.Drawing.Point(631, 17);
            this.ctrlPaging.Name = "ctrlPaging";
            this.ctrlPaging.Size = new System.Drawing.Size(263, 24);
            this.ctrlPaging.TabIndex = 10;
            this.ctrlPaging.SizeChanged += new System.EventHandler(this.ctrlPaging_SizeChanged);
            // 
            // lblTime
            // 
            this.lblTime.AutoEllipsis = true;
            this.lblTime.Image = global::WELRITEC.BiddingDocumentInfoV2.Properties.Resources.down1;
            this.lblTime.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTime.Location = new System.Drawing.Point(80, 22);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(80, 17);
            this.lblTime.TabIndex = 13;
            this.lblTime.Text = "近一个月";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTime.SizeChanged += new System.EventHandler(this.lblTime_SizeChanged);
            this.lblTime.Click += new System.EventHandler(this.lblTime_Click);
            // 
            // lblRefresh
            // 
            this.lblRefresh.AutoEllipsis = true;
            this.lblRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefresh.Image = global::WELRITEC.BiddingDocumentInfoV2.Properties.Resources.refresh;
            this.lblRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRefresh.Location = new System.Drawing.Point(20, 22);
            this.lblRefresh.Name = "lblRefresh";
            this.lblRefresh.Size = new System.Drawing.Size(54, 17);
            this.lblRefresh.TabIndex = 3;
            this.lblRefresh.Text = "刷新";
            this.lblRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRefresh.Click += new System.EventHandler(this.lblRefresh_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(237)))), ((int)(((byte)(242)))), ((int)(((byte)(246)))));
            trs_header_bar_hasBiddingDocument.LineWidth = 1F;
            trs_header_bar_hasBiddingDocument.ShowBottomLine = false;
            trs_header_bar_hasBiddingDocument.ShowLeftLine = false;
            trs_header_bar_hasBiddingDocument.ShowRightLine = false;
            trs_header_bar_hasBiddingDocument.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = trs_header_bar_hasBiddingDocument;
            this.panelEx1.Controls.Add(this.lblName);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(906, 40);
            this.panelEx1.TabIndex = 107;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblName.Location = new System.Drawing.Point(3, 11);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(65, 19);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "招标文件";
            // 
            // pnlBiddingDocumentList
            // 
            trs_biddingdocumentlist.LineWidth = 1F;
            trs_biddingdocumentlist.ShowBottomLine = false;
            trs_biddingdocumentlist.ShowLeftLine = false;
            trs_biddingdocumentlist.ShowRightLine = false;
            trs_biddingdocumentlist.ShowTopLine = false;
            this.pnlBiddingDocumentList.BorderRenderStyle = trs_biddingdocumentlist;
            this.pnlBiddingDocumentList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBiddingDocumentList.Location = new System.Drawing.Point(0, 0);
            this.pnlBiddingDocumentList.Name = "pnlBiddingDocumentList";
            this.pnlBiddingDocumentList.Size = new System.Drawing.Size(906, 717);
            this.pnlBiddingDocumentList.TabIndex = 0;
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
            // FrmBidMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(906, 717);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlBiddingDocumentList);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmBidMain";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.FrmBidMain_Load);
            this.Shown += new System.EventHandler(this.FrmBidMain_Shown);
            this.pnlMain.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.cmsHasReceive.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlMain;
        private System.Windows.Forms.ContextMenuStrip cmsHasReceive;
        private System.Windows.Forms.ToolStripMenuItem cmsAll;
        private System.Windows.Forms.ToolStripMenuItem cmsGetOver;
        private System.Windows.Forms.ToolStripMenuItem cmsNoGet;
        private System.Windows.Forms.FlowLayoutPanel flpShowMain;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private CtrlPaging ctrlPaging;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblRefresh;
        private Comm.Controls.VCL.PanelEx panelEx1;
        protected System.Windows.Forms.Label lblName;
        private Comm.Controls.VCL.PanelEx pnlBiddingDocumentList;
        private CtrlBiddingDocumentDetail biddingDocumentDetail;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private CtrlSearch ctrlSearch1;
        private System.Windows.Forms.ContextMenuStrip cmsTime;
    }
}
