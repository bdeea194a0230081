using Comm.Controls.VCL;
using WELRITEC.FormBase.Controls;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.BiddingDocumentInfoV2.SimilarSubjectMetter.View.Controls
{
    partial class FrmSimilarSubjectMetter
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSimilarSubjectMetter));
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.pnlBidding = new Comm.Controls.VCL.PanelEx();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.fastOlvBiddingList = new ObjectListViewEx.FastObjectListView();
            this.olvColPackCode = new ObjectListViewEx.OLVColumn();
            this.olvColProjectManger = new ObjectListViewEx.OLVColumn();
            this.olvColTenderName = new ObjectListViewEx.OLVColumn();
            this.olvColBulletinName = new ObjectListViewEx.OLVColumn();
            this.olvColOpera = new ObjectListViewEx.OLVColumn();
            this.hotItemStyle1 = new ObjectListViewEx.HotItemStyle();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.ctrlSearch = new WELRITEC.FormBase.Controls.CtrlSearch();
            this.lblBack = new System.Windows.Forms.Label();
            this.ctrlPaging = new WELRITEC.FormBase.Controls.Paging.CtrlPaging();
            this.lblRefresh = new System.Windows.Forms.Label();
            this.treeRendererCategory = new ObjectListViewEx.TreeRendererEx();
            this.imgOper = new System.Windows.Forms.ImageList(this.components);
            this.ttInfo = new System.Windows.Forms.ToolTip(this.components);
            this.pnlSubMess = new Comm.Controls.VCL.PanelEx();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblUrl = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.panelEx1.SuspendLayout();
            this.pnlBidding.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fastOlvBiddingList)).BeginInit();
            this.panelEx4.SuspendLayout();
            this.pnlSubMess.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle1;
            this.panelEx1.Controls.Add(this.pnlBidding);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1020, 601);
            this.panelEx1.TabIndex = 0;
            this.panelEx1.Visible = false;
            // 
            // pnlBidding
            // 
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlBidding.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlBidding.Controls.Add(this.pnlMain);
            this.pnlBidding.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBidding.Location = new System.Drawing.Point(0, 0);
            this.pnlBidding.Name = "pnlBidding";
            this.pnlBidding.Size = new System.Drawing.Size(1020, 601);
            this.pnlBidding.TabIndex = 5;
            // 
            // pnlMain
            // 
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlMain.Controls.Add(this.fastOlvBiddingList);
            this.pnlMain.Controls.Add(this.panelEx4);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.pnlMain.Size = new System.Drawing.Size(1020, 601);
            this.pnlMain.TabIndex = 3;
            // 
            // fastOlvBiddingList
            // 
            this.fastOlvBiddingList.AllColumns.Add(this.olvColPackCode);
            this.fastOlvBiddingList.AllColumns.Add(this.olvColProjectManger);
            this.fastOlvBiddingList.AllColumns.Add(this.olvColTenderName);
            this.fastOlvBiddingList.AllColumns.Add(this.olvColBulletinName);
            this.fastOlvBiddingList.AllColumns.Add(this.olvColOpera);
            this.fastOlvBiddingList.AllowSelectNullItem = false;
            this.fastOlvBiddingList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fastOlvBiddingList.CellEditUseWholeCell = false;
            this.fastOlvBiddingList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColPackCode,
            this.olvColProjectManger,
            this.olvColTenderName,
            this.olvColBulletinName,
            this.olvColOpera});
            this.fastOlvBiddingList.Cursor = System.Windows.Forms.Cursors.Default;
            this.fastOlvBiddingList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fastOlvBiddingList.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.fastOlvBiddingList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.fastOlvBiddingList.FullRowSelect = true;
            this.fastOlvBiddingList.GridLineStyle.HasLeftLine = false;
            this.fastOlvBiddingList.GridLineStyle.HasRightLine = false;
            this.fastOlvBiddingList.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.fastOlvBiddingList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.fastOlvBiddingList.HideSelection = false;
            this.fastOlvBiddingList.HotItemStyle = this.hotItemStyle1;
            this.fastOlvBiddingList.Location = new System.Drawing.Point(1, 42);
            this.fastOlvBiddingList.Name = "fastOlvBiddingList";
            this.fastOlvBiddingList.RowHeight = 65;
            this.fastOlvBiddingList.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.fastOlvBiddingList.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.fastOlvBiddingList.ShowGroups = false;
            this.fastOlvBiddingList.Size = new System.Drawing.Size(1019, 559);
            this.fastOlvBiddingList.TabIndex = 1;
            this.fastOlvBiddingList.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.fastOlvBiddingList.UnfocusedSelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.fastOlvBiddingList.UseCellFormatEvents = true;
            this.fastOlvBiddingList.UseCompatibleStateImageBehavior = false;
            this.fastOlvBiddingList.UseHotItem = true;
            this.fastOlvBiddingList.View = System.Windows.Forms.View.Details;
            this.fastOlvBiddingList.VirtualMode = true;
            this.fastOlvBiddingList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.fastOlvBiddingList_CellClick);
            this.fastOlvBiddingList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.fastOlvBiddingList_CellOver);
            this.fastOlvBiddingList.FormatCell += new System.EventHandler<ObjectListViewEx.FormatCellEventArgs>(this.fastOlvBiddingList_FormatCell);
            this.fastOlvBiddingList.ItemMouseHover += new System.Windows.Forms.ListViewItemMouseHoverEventHandler(this.fastOlvBiddingList_ItemMouseHover);
            // 
            // olvColPackCode
            // 
            this.olvColPackCode.AspectName = "PackNo";
            this.olvColPackCode.FillsFreeSpace = true;
            this.olvColPackCode.ForeColor = System.Drawing.Color.Empty;
            this.olvColPackCode.Text = "标段编号";
            this.olvColPackCode.Width = 200;
            // 
            // olvColProjectManger
            // 
            this.olvColProjectManger.AspectName = "ProjectManger";
            this.olvColProjectManger.ForeColor = System.Drawing.Color.Empty;
            this.olvColProjectManger.Text = "项目经理";
            this.olvColProjectManger.Width = 200;
            // 
            // olvColTenderName
            // 
            this.olvColTenderName.AspectName = "TenderName";
            this.olvColTenderName.ForeColor = System.Drawing.Color.Empty;
            this.olvColTenderName.Text = "项目名称";
            this.olvColTenderName.Width = 300;
            this.olvColTenderName.WordWrap = true;
            // 
            // olvColBulletinName
            // 
            this.olvColBulletinName.AspectName = "BulletinName";
            this.olvColBulletinName.FillsFreeSpace = true;
            this.olvColBulletinName.ForeColor = System.Drawing.Color.Empty;
            this.olvColBulletinName.Text = "公告名称";
            // 
            // olvColOpera
            // 
            this.olvColOpera.AspectName = "";
            this.olvColOpera.ForeColor = System.Drawing.Color.Empty;
            this.olvColOpera.Text = "操作";
            this.olvColOpera.Width = 90;
            // 
            // hotItemStyle1
            // 
            this.hotItemStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.hotItemStyle1.ForeColor = System.Drawing.Color.Black;
            // 
            // panelEx4
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx4.Controls.Add(this.ctrlSearch);
            this.panelEx4.Controls.Add(this.lblBack);
            this.panelEx4.Controls.Add(this.ctrlPaging);
            this.panelEx4.Controls.Add(this.lblRefresh);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx4.Location = new System.Drawing.Point(1, 1);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(1019, 41);
            this.panelEx4.TabIndex = 5;
            // 
            // ctrlSearch
            // 
            this.ctrlSearch.BackColor = System.Drawing.Color.White;
            this.ctrlSearch.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlSearch.Location = new System.Drawing.Point(155, 4);
            this.ctrlSearch.Name = "ctrlSearch";
            this.ctrlSearch.Padding = new System.Windows.Forms.Padding(1);
            this.ctrlSearch.Size = new System.Drawing.Size(271, 33);
            this.ctrlSearch.TabIndex = 15;
            // 
            // lblBack
            // 
            this.lblBack.AutoEllipsis = true;
            this.lblBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBack.Image = global::WELRITEC.BiddingDocumentInfoV2.Properties.Resources.backsmall;
            this.lblBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBack.Location = new System.Drawing.Point(6, 11);
            this.lblBack.Name = "lblBack";
            this.lblBack.Size = new System.Drawing.Size(54, 20);
            this.lblBack.TabIndex = 11;
            this.lblBack.Text = "返回";
            this.lblBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBack.Visible = false;
            this.lblBack.VisibleChanged += new System.EventHandler(this.picBack_VisibleChanged);
            this.lblBack.Click += new System.EventHandler(this.lblBack_Click);
            // 
            // ctrlPaging
            // 
            this.ctrlPaging.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlPaging.BackColor = System.Drawing.Color.White;
            this.ctrlPaging.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlPaging.Location = new System.Drawing.Point(744, 8);
            this.ctrlPaging.Name = "ctrlPaging";
            this.ctrlPaging.Size = new System.Drawing.Size(252, 24);
            this.ctrlPaging.TabIndex = 10;
            // 
            // lblRefresh
            // 
            this.lblRefresh.AutoEllipsis = true;
            this.lblRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRefresh.Image = global::WELRITEC.BiddingDocumentInfoV2.Properties.Resources.refresh;
            this.lblRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRefresh.Location = new System.Drawing.Point(6, 12);
            this.lblRefresh.Name = "lblRefresh";
            this.lblRefresh.Size = new System.Drawing.Size(54, 17);
            this.lblRefresh.TabIndex = 3;
            this.lblRefresh.Text = "刷新";
            this.lblRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRefresh.Click += new System.EventHandler(this.lblRefresh_Click);
            // 
            // treeRendererCategory
            // 
            this.treeRendererCategory.FillTwoBackColor = true;
            this.treeRendererCategory.IsShowGlyphs = false;
            this.treeRendererCategory.IsShowLines = false;
            this.treeRendererCategory.LittleRectangleBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(67)))), ((int)(((byte)(133)))));
            this.treeRendererCategory.LittleRectangleWidth = 5;
            this.treeRendererCategory.Offset = new System.Drawing.Size(3, 0);
            this.treeRendererCategory.UseTriangles = false;
            // 
            // imgOper
            // 
            this.imgOper.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgOper.ImageStream")));
            this.imgOper.TransparentColor = System.Drawing.Color.Transparent;
            this.imgOper.Images.SetKeyName(0, "enter.png");
            // 
            // pnlSubMess
            // 
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlSubMess.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlSubMess.Controls.Add(this.label3);
            this.pnlSubMess.Controls.Add(this.label2);
            this.pnlSubMess.Controls.Add(this.lblUrl);
            this.pnlSubMess.Controls.Add(this.label1);
            this.pnlSubMess.Location = new System.Drawing.Point(0, 65);
            this.pnlSubMess.Name = "pnlSubMess";
            this.pnlSubMess.Size = new System.Drawing.Size(542, 96);
            this.pnlSubMess.TabIndex = 6;
            this.pnlSubMess.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label3.Location = new System.Drawing.Point(12, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(518, 60);
            this.label3.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(317, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "去订阅";
            this.label2.Visible = false;
            // 
            // lblUrl
            // 
            this.lblUrl.AutoSize = true;
            this.lblUrl.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblUrl.Location = new System.Drawing.Point(97, 70);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Size = new System.Drawing.Size(80, 19);
            this.lblUrl.TabIndex = 1;
            this.lblUrl.TabStop = true;
            this.lblUrl.Text = "linkLabel1";
            this.lblUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblUrl_LinkClicked);
            this.lblUrl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblUrl_MouseDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label1.Location = new System.Drawing.Point(12, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "地址如下：";
            // 
            // FrmSimilarSubjectMetter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1020, 601);
            this.Controls.Add(this.pnlSubMess);
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSimilarSubjectMetter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmTenderInfoList";
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.SizeChanged += new System.EventHandler(this.FrmMain_SizeChanged);
            this.panelEx1.ResumeLayout(false);
            this.pnlBidding.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fastOlvBiddingList)).EndInit();
            this.panelEx4.ResumeLayout(false);
            this.pnlSubMess.ResumeLayout(false);
            this.pnlSubMess.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion
        private PanelEx panelEx1;
        private PanelEx pnlMain;
        private FastObjectListView fastOlvBiddingList;
        private OLVColumn olvColPackCode;
        private OLVColumn olvColProjectManger;
        private OLVColumn olvColTenderName;
        private OLVColumn olvColOpera;
        private TreeRendererEx treeRendererCategory;
        private ImageList imgOper;
        private HotItemStyle hotItemStyle1;
        private PanelEx pnlBidding;
        private WELRITEC.FormBase.Controls.Paging.CtrlPaging ctrlPaging;
        private ToolTip ttInfo;
        private Label lblRefresh;
        private OLVColumn olvColBulletinName;
        private PanelEx panelEx4;
        private PanelEx pnlSubMess;
        private Label label3;
        private Label label2;
        private LinkLabel lblUrl;
        private Label label1;
        private Label lblBack;
        private CtrlSearch ctrlSearch;
    }
}
