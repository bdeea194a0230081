using WELRITEC.VirtualAccount.Controls;
namespace WELRITEC.VirtualAccount.Controls
{
    partial class FrmViewGarantee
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmViewGarantee));
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlBidFormatContent = new Comm.Controls.VCL.PanelEx();
            this.GuaranteeFileObjListView = new ObjectListViewEx.TreeListView();
            this.olvDocumentName = new ObjectListViewEx.OLVColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlBidFormatTitle = new Comm.Controls.VCL.PanelEx();
            this.lblTile = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.lblPdfTip = new System.Windows.Forms.Label();
            this.ExportFileLoding = new Comm.Controls.Asynchronous.AsynchLoader();
            this.pnlToolStrip = new Comm.Controls.VCL.PanelEx();
            this.btnExport = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlLeft.SuspendLayout();
            this.pnlBidFormatContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GuaranteeFileObjListView)).BeginInit();
            this.pnlBidFormatTitle.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.pnlBidFormatContent);
            this.pnlLeft.Controls.Add(this.pnlBidFormatTitle);
            this.pnlLeft.Cursor = System.Windows.Forms.Cursors.VSplit;
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(1, 30);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(302, 578);
            this.pnlLeft.TabIndex = 34;
            // 
            // pnlBidFormatContent
            // 
            this.pnlBidFormatContent.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlBidFormatContent.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlBidFormatContent.Controls.Add(this.GuaranteeFileObjListView);
            this.pnlBidFormatContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBidFormatContent.Location = new System.Drawing.Point(0, 40);
            this.pnlBidFormatContent.Name = "pnlBidFormatContent";
            this.pnlBidFormatContent.Padding = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.pnlBidFormatContent.Size = new System.Drawing.Size(302, 538);
            this.pnlBidFormatContent.TabIndex = 1;
            // 
            // GuaranteeFileObjListView
            // 
            this.GuaranteeFileObjListView.AllColumns.Add(this.olvDocumentName);
            this.GuaranteeFileObjListView.AllowSelectNullItem = false;
            this.GuaranteeFileObjListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GuaranteeFileObjListView.CellEditUseWholeCell = false;
            this.GuaranteeFileObjListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvDocumentName});
            this.GuaranteeFileObjListView.Cursor = System.Windows.Forms.Cursors.Default;
            this.GuaranteeFileObjListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GuaranteeFileObjListView.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.GuaranteeFileObjListView.FullRowSelect = true;
            this.GuaranteeFileObjListView.GridLineStyle.HasLeftLine = false;
            this.GuaranteeFileObjListView.GridLineStyle.HasTopLine = false;
            this.GuaranteeFileObjListView.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.GuaranteeFileObjListView.HeaderFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GuaranteeFileObjListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.GuaranteeFileObjListView.HideSelection = false;
            this.GuaranteeFileObjListView.LargeImageList = this.imageList1;
            this.GuaranteeFileObjListView.Location = new System.Drawing.Point(0, 0);
            this.GuaranteeFileObjListView.MultiSelect = false;
            this.GuaranteeFileObjListView.Name = "GuaranteeFileObjListView";
            this.GuaranteeFileObjListView.RowHeight = 38;
            this.GuaranteeFileObjListView.ShowGroups = false;
            this.GuaranteeFileObjListView.ShowImagesOnSubItems = true;
            this.GuaranteeFileObjListView.Size = new System.Drawing.Size(301, 537);
            this.GuaranteeFileObjListView.SmallImageList = this.imageList1;
            this.GuaranteeFileObjListView.TabIndex = 7;
            this.GuaranteeFileObjListView.UnfocusedSelectedBackColor = System.Drawing.SystemColors.ControlLight;
            this.GuaranteeFileObjListView.UnfocusedSelectedForeColor = System.Drawing.Color.Black;
            this.GuaranteeFileObjListView.UseCompatibleStateImageBehavior = false;
            this.GuaranteeFileObjListView.View = System.Windows.Forms.View.Details;
            this.GuaranteeFileObjListView.VirtualMode = true;
            this.GuaranteeFileObjListView.SelectedIndexChanged += new System.EventHandler(this.SignFileObjListView_SelectedIndexChanged);
            // 
            // olvDocumentName
            // 
            this.olvDocumentName.AspectName = "Name";
            this.olvDocumentName.FillsFreeSpace = true;
            this.olvDocumentName.ForeColor = System.Drawing.Color.Empty;
            this.olvDocumentName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvDocumentName.Text = "";
            this.olvDocumentName.Width = 188;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pnlBidFormatTitle
            // 
            this.pnlBidFormatTitle.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlBidFormatTitle.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlBidFormatTitle.Controls.Add(this.lblTile);
            this.pnlBidFormatTitle.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlBidFormatTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBidFormatTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlBidFormatTitle.Name = "pnlBidFormatTitle";
            this.pnlBidFormatTitle.Size = new System.Drawing.Size(302, 40);
            this.pnlBidFormatTitle.TabIndex = 0;
            // 
            // lblTile
            // 
            this.lblTile.AutoSize = true;
            this.lblTile.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblTile.Location = new System.Drawing.Point(10, 12);
            this.lblTile.Name = "lblTile";
            this.lblTile.Size = new System.Drawing.Size(93, 19);
            this.lblTile.TabIndex = 0;
            this.lblTile.Text = "保函文件列表";
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.lblPdfTip);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(305, 70);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(1);
            this.pnlMain.Size = new System.Drawing.Size(689, 538);
            this.pnlMain.TabIndex = 41;
            // 
            // lblPdfTip
            // 
            this.lblPdfTip.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPdfTip.AutoSize = true;
            this.lblPdfTip.BackColor = System.Drawing.Color.Transparent;
            this.lblPdfTip.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPdfTip.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblPdfTip.Location = new System.Drawing.Point(174, 272);
            this.lblPdfTip.Name = "lblPdfTip";
            this.lblPdfTip.Size = new System.Drawing.Size(220, 28);
            this.lblPdfTip.TabIndex = 27;
            this.lblPdfTip.Text = "请安装PDF签章控件！";
            this.lblPdfTip.Visible = false;
            // 
            // ExportFileLoding
            // 
            this.ExportFileLoding.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ExportFileLoding.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ExportFileLoding.IsShowButton = false;
            this.ExportFileLoding.IsShowInCenter = true;
            this.ExportFileLoding.ISShowLodding = true;
            this.ExportFileLoding.IsShowWindow = true;
            this.ExportFileLoding.LoadingInfo = "正在加载保函文件...";
            this.ExportFileLoding.Location = new System.Drawing.Point(307, 225);
            this.ExportFileLoding.Name = "ExportFileLoding";
            this.ExportFileLoding.Size = new System.Drawing.Size(380, 103);
            this.ExportFileLoding.TabIndex = 25;
            this.ExportFileLoding.Visible = false;
            // 
            // pnlToolStrip
            // 
            this.pnlToolStrip.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.pnlToolStrip.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlToolStrip.Controls.Add(this.btnExport);
            this.pnlToolStrip.Controls.Add(this.panel1);
            this.pnlToolStrip.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlToolStrip.Location = new System.Drawing.Point(305, 30);
            this.pnlToolStrip.Name = "pnlToolStrip";
            this.pnlToolStrip.Size = new System.Drawing.Size(689, 40);
            this.pnlToolStrip.TabIndex = 35;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.BackColor = System.Drawing.Color.RoyalBlue;
            this.btnExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExport.FlatAppearance.BorderSize = 0;
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.btnExport.ForeColor = System.Drawing.Color.White;
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExport.Location = new System.Drawing.Point(582, 4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.btnExport.Size = new System.Drawing.Size(98, 32);
            this.btnExport.TabIndex = 32;
            this.btnExport.Text = "导出文件";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LightGray;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(689, 1);
            this.panel1.TabIndex = 30;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(4, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 42;
            this.label1.Text = "保函查看";
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.LightGray;
            this.splitter1.Location = new System.Drawing.Point(303, 30);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(2, 578);
            this.splitter1.TabIndex = 8;
            this.splitter1.TabStop = false;
            // 
            // FrmViewGarantee
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 0.1F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ClientSize = new System.Drawing.Size(995, 610);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ExportFileLoding);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlToolStrip);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlLeft);
            this.EffectTime = 1;
            this.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmViewGarantee";
            this.Radius = 1;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查看保函";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmViewContract_FormClosed);
            this.Load += new System.EventHandler(this.FrmSignContract_Load);
            this.pnlLeft.ResumeLayout(false);
            this.pnlBidFormatContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GuaranteeFileObjListView)).EndInit();
            this.pnlBidFormatTitle.ResumeLayout(false);
            this.pnlBidFormatTitle.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.pnlToolStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlLeft;
        private Comm.Controls.VCL.PanelEx pnlBidFormatContent;
        private System.Windows.Forms.ImageList imageList1;
        private Comm.Controls.VCL.PanelEx pnlBidFormatTitle;
        private Comm.Controls.VCL.PanelEx pnlToolStrip;
        private System.Windows.Forms.Panel pnlMain;
        private Comm.Controls.Asynchronous.AsynchLoader ExportFileLoding;
        private System.Windows.Forms.Label lblTile;
        private ObjectListViewEx.TreeListView GuaranteeFileObjListView;
        private ObjectListViewEx.OLVColumn olvDocumentName;
        private System.Windows.Forms.Label lblPdfTip;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Button btnExport;
    }
}
