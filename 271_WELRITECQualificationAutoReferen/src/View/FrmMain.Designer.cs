using WELRITEC.QualificationAutoReference.Controls;
using WELRITEC.QualificationAutoReference.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Comm.Controls.VCL;
using ObjectListViewEx;

namespace WELRITEC.QualificationAutoReference.View
{
    public partial class FrmMain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            Comm.Controls.VCL.TBorderRenderStyle tbds1 = new TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tbds2 = new TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tbds3 = new TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tbds4 = new TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tbds5 = new TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tbds6 = new TBorderRenderStyle();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labTitle = new System.Windows.Forms.Label();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.pnlRight = new Comm.Controls.VCL.PanelEx();
            this.pnlLeft = new Comm.Controls.VCL.PanelEx();
            this.tlvAutoReference = new ObjectListViewEx.TreeListView();
            this.olvColName = new OLVColumn();
            this.panTop = new Comm.Controls.VCL.PanelEx();
            this.btnStartReference = new Button();
            this.btnConfirm = new Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlFrm = new Comm.Controls.VCL.PanelEx();
            this.treeRenderer1 = new ObjectListViewEx.TreeRendererEx();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlvAutoReference)).BeginInit();
            this.panTop.SuspendLayout();
            this.pnlFrm.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = Color.FromArgb(18, 67, 133);
            this.pnlTitle.Controls.Add(this.pictureBox1);
            this.pnlTitle.Controls.Add(this.labTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlTitle.Location = new Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new Size(800, 32);
            this.pnlTitle.TabIndex = 89;
            this.pnlTitle.MouseDown += new MouseEventHandler(this.panel2_MouseDown);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.pictureBox1.Cursor = Cursors.Hand;
            this.pictureBox1.Image = (Image)(resources.GetObject("pictureBox1.Image"));
            this.pictureBox1.Location = new System.Drawing.Point(766, 2);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(26, 26);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.labTitle.ForeColor = Color.White;
            this.labTitle.Location = new System.Drawing.Point(3, 5);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(93, 20);
            this.labTitle.TabIndex = 0;
            this.labTitle.Text = "自动引用设置";
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            tbds1.LineColor = Color.LightGray;
            tbds1.LineWidth = 1F;
            this.pnlMain.BorderRenderStyle = tbds1;
            this.pnlMain.Controls.Add(this.panelEx5);
            this.pnlMain.Controls.Add(this.panTop);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new Point(0, 32);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(1);
            this.pnlMain.Size = new Size(800, 468);
            this.pnlMain.TabIndex = 166;
            // 
            // panelEx5
            // 
            this.panelEx5.BackColor = Color.FromArgb(244, 247, 250);
            tbds2.LineColor = Color.LightGray;
            tbds2.LineWidth = 1F;
            tbds2.ShowBottomLine = false;
            tbds2.ShowLeftLine = false;
            tbds2.ShowRightLine = false;
            tbds2.ShowTopLine = false;
            this.panelEx5.BorderRenderStyle = tbds2;
            this.panelEx5.Controls.Add(this.pnlRight);
            this.panelEx5.Controls.Add(this.pnlLeft);
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx5.Location = new Point(1, 38);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new Size(798, 429);
            this.panelEx5.TabIndex = 11;
            // 
            // pnlRight
            // 
            this.pnlRight.BackColor = Color.FromArgb(244, 247, 250);
            tbds3.LineColor = Color.LightGray;
            tbds3.LineWidth = 1F;
            tbds3.ShowBottomLine = false;
            tbds3.ShowRightLine = false;
            tbds3.ShowTopLine = false;
            this.pnlRight.BorderRenderStyle = tbds3;
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new Point(203, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Padding = new System.Windows.Forms.Padding(1);
            this.pnlRight.Size = new Size(595, 429);
            this.pnlRight.TabIndex = 2;
            this.pnlRight.Paint += new System.Windows.Forms.PaintEventHandler(this.panelEx1_Paint);
            // 
            // pnlLeft
            // 
            tbds4.LineColor = Color.LightGray;
            tbds4.LineWidth = 1F;
            tbds4.ShowBottomLine = false;
            tbds4.ShowLeftLine = false;
            tbds4.ShowTopLine = false;
            this.pnlLeft.BorderRenderStyle = tbds4;
            this.pnlLeft.Controls.Add(this.tlvAutoReference);
            this.pnlLeft.Cursor = Cursors.Hand;
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.pnlLeft.Size = new Size(203, 429);
            this.pnlLeft.TabIndex = 8;
            // 
            // tlvAutoReference
            // 
            this.tlvAutoReference.AllColumns.Add(this.olvColName);
            this.tlvAutoReference.AllowSelectNullItem = false;
            this.tlvAutoReference.BackColor = Color.FromArgb(244, 247, 250);
            this.tlvAutoReference.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tlvAutoReference.CellEditUseWholeCell = false;
            this.tlvAutoReference.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColName});
            this.tlvAutoReference.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlvAutoReference.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.tlvAutoReference.FullRowSelect = true;
            this.tlvAutoReference.GridLineStyle.HasBottomLine = false;
            this.tlvAutoReference.GridLineStyle.HasLeftLine = false;
            this.tlvAutoReference.GridLineStyle.HasRightLine = false;
            this.tlvAutoReference.GridLineStyle.HasTopLine = false;
            this.tlvAutoReference.GridLineStyle.LineColor = Color.LightGray;
            this.tlvAutoReference.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.tlvAutoReference.HideSelection = false;
            this.tlvAutoReference.IsSimpleDragSource = true;
            this.tlvAutoReference.IsSimpleDropSink = true;
            this.tlvAutoReference.Location = new Point(0, 0);
            this.tlvAutoReference.MultiSelect = false;
            this.tlvAutoReference.Name = "tlvAutoReference";
            this.tlvAutoReference.RowHeight = 35;
            this.tlvAutoReference.SelectedBackColor = Color.FromArgb(214, 230, 250);
            this.tlvAutoReference.SelectedForeColor = Color.Black;
            this.tlvAutoReference.ShowGroups = false;
            this.tlvAutoReference.ShowImagesOnSubItems = true;
            this.tlvAutoReference.Size = new Size(202, 429);
            this.tlvAutoReference.TabIndex = 1;
            this.tlvAutoReference.UnfocusedSelectedBackColor = Color.FromArgb(214, 230, 250);
            this.tlvAutoReference.UnfocusedSelectedForeColor = Color.Black;
            this.tlvAutoReference.UseCellFormatEvents = true;
            this.tlvAutoReference.UseCompatibleStateImageBehavior = false;
            this.tlvAutoReference.View = System.Windows.Forms.View.Details;
            this.tlvAutoReference.VirtualMode = true;
            this.tlvAutoReference.SelectedIndexChanged += new System.EventHandler(this.tlvAutoReference_SelectedIndexChanged);
            // 
            // olvColName
            // 
            this.olvColName.AspectName = "EqName";
            this.olvColName.FillsFreeSpace = true;
            this.olvColName.ForeColor = Color.Empty;
            this.olvColName.Width = 200;
            // 
            // panTop
            // 
            this.panTop.BackColor = Color.FromArgb(244, 247, 250);
            tbds5.LineColor = Color.LightGray;
            tbds5.LineWidth = 1F;
            tbds5.ShowLeftLine = false;
            tbds5.ShowRightLine = false;
            tbds5.ShowTopLine = false;
            this.panTop.BorderRenderStyle = tbds5;
            this.panTop.Controls.Add(this.btnStartReference);
            this.panTop.Controls.Add(this.btnConfirm);
            this.panTop.Controls.Add(this.label1);
            this.panTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTop.Location = new Point(1, 1);
            this.panTop.Name = "panTop";
            this.panTop.Size = new Size(798, 37);
            this.panTop.TabIndex = 3;
            // 
            // btnStartReference
            // 
            this.btnStartReference.Anchor = ((AnchorStyles)((AnchorStyles.Right)));
            this.btnStartReference.BackColor = Color.FromArgb(18, 67, 133);
            this.btnStartReference.Cursor = Cursors.Hand;
            this.btnStartReference.FlatAppearance.BorderSize = 0;
            this.btnStartReference.FlatStyle = FlatStyle.Flat;
            this.btnStartReference.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnStartReference.ForeColor = Color.White;
            this.btnStartReference.Image = WELRITEC.QualificationAutoReference.Properties.Resources.StartAutoReference;
            this.btnStartReference.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnStartReference.Location = new Point(704, 7);
            this.btnStartReference.Name = "btnStartReference";
            this.btnStartReference.Size = new Size(83, 25);
            this.btnStartReference.TabIndex = 5;
            this.btnStartReference.Text = "开始引用";
            this.btnStartReference.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnStartReference.UseVisualStyleBackColor = false;
            this.btnStartReference.Click += new EventHandler(this.button1_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = ((AnchorStyles)((AnchorStyles.Right)));
            this.btnConfirm.BackColor = Color.FromArgb(18, 67, 133);
            this.btnConfirm.Cursor = Cursors.Hand;
            this.btnConfirm.FlatAppearance.BorderSize = 0;
            this.btnConfirm.FlatStyle = FlatStyle.Flat;
            this.btnConfirm.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnConfirm.ForeColor = Color.White;
            this.btnConfirm.Image = WELRITEC.QualificationAutoReference.Properties.Resources.SaveAutoReference;
            this.btnConfirm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfirm.Location = new Point(596, 7);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new Size(83, 25);
            this.btnConfirm.TabIndex = 4;
            this.btnConfirm.Text = "保存设置";
            this.btnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new EventHandler(this.btnConfirm_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label1.Location = new Point(49, 11);
            this.label1.Name = "label1";
            this.label1.Size = new Size(104, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "资质证明文件构成";
            // 
            // pnlFrm
            // 
            tbds6.LineColor = Color.LightGray;
            tbds6.LineWidth = 1F;
            tbds6.ShowTopLine = false;
            this.pnlFrm.BorderRenderStyle = tbds6;
            this.pnlFrm.Controls.Add(this.pnlMain);
            this.pnlFrm.Controls.Add(this.pnlTitle);
            this.pnlFrm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFrm.Location = new Point(0, 0);
            this.pnlFrm.Name = "pnlFrm";
            this.pnlFrm.Size = new Size(800, 500);
            this.pnlFrm.TabIndex = 166;
            // 
            // treeRenderer1
            // 
            this.treeRenderer1.FillTwoBackColor = true;
            this.treeRenderer1.IsShowGlyphs = false;
            this.treeRenderer1.IsShowLines = false;
            this.treeRenderer1.LittleRectangleBackColor = Color.FromArgb(52, 133, 249);
            this.treeRenderer1.LittleRectangleWidth = 5;
            this.treeRenderer1.Offset = new Size(3, 0);
            this.treeRenderer1.UseTriangles = false;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new Size(16, 16);
            this.imageList1.TransparentColor = Color.Transparent;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.ClientSize = new Size(800, 500);
            this.Controls.Add(this.pnlFrm);
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMain";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "自动引用设置";
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.panelEx5.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlvAutoReference)).EndInit();
            this.panTop.ResumeLayout(false);
            this.panTop.PerformLayout();
            this.pnlFrm.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Panel pnlTitle;
        private PictureBox pictureBox1;
        private Label labTitle;
        private PanelEx pnlMain;
        private PanelEx pnlFrm;
        private TreeRendererEx treeRenderer1;
        public TreeListView tlvAutoReference;
        private OLVColumn olvColName;
        private PanelEx pnlRight;
        private PanelEx pnlLeft;
        private ImageList imageList1;
        private PanelEx panTop;
        private Label label1;
        private PanelEx panelEx5;
        private Button btnStartReference;
        private Button btnConfirm;
    }
}
