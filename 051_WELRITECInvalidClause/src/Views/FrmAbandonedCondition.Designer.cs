using Comm.Controls.VCL;
namespace WELRITEC.InvalidClause.Views
{
    partial class FrmAbandonedCondition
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
        #region WindowsForm 设计器生成的代码

        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAbandonedCondition));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlExContext = new Comm.Controls.VCL.PanelEx();
            this.pnlExGrid = new Comm.Controls.VCL.PanelEx();
            this.olvAbandonedConditonList = new ObjectListViewEx.ObjectListView();
            this.pnlExBack = new Comm.Controls.VCL.PanelEx();
            this.pnlEmpty = new System.Windows.Forms.Panel();
            this.picEmptyFile = new System.Windows.Forms.PictureBox();
            this.lblEmptyFile1 = new System.Windows.Forms.Label();
            this.GridMain = new Comm.Controls.VCL.PanelEx();
            this.lblImportTemplate = new System.Windows.Forms.Label();
            this.lblImportFromFile = new System.Windows.Forms.Label();
            this.lblExport = new System.Windows.Forms.Label();
            this.lblDelete = new System.Windows.Forms.Label();
            this.lblModify = new System.Windows.Forms.Label();
            this.lblAdd = new System.Windows.Forms.Label();
            this.lblDown = new System.Windows.Forms.Label();
            this.lblUp = new System.Windows.Forms.Label();
            this.asynchLoaderImportQD = new Comm.Controls.Asynchronous.AsynchLoader();
            this.hotItemStyle1 = new ObjectListViewEx.HotItemStyle();
            this.pnlExContext.SuspendLayout();
            this.pnlExGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvAbandonedConditonList)).BeginInit();
            this.pnlExBack.SuspendLayout();
            this.pnlEmpty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEmptyFile)).BeginInit();
            this.GridMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlExContext
            // 
            this.pnlExContext.AutoScroll = true;
            this.pnlExContext.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlExContext.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlExContext.Controls.Add(this.pnlExGrid);
            this.pnlExContext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExContext.Location = new System.Drawing.Point(0, 40);
            this.pnlExContext.Name = "pnlExContext";
            this.pnlExContext.Size = new System.Drawing.Size(968, 555);
            this.pnlExContext.TabIndex = 1;
            // 
            // pnlExGrid
            // 
            this.pnlExGrid.BackColor = System.Drawing.SystemColors.Window;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle2.LineWidth = 0F;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlExGrid.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlExGrid.Controls.Add(this.olvAbandonedConditonList);
            this.pnlExGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExGrid.Location = new System.Drawing.Point(0, 0);
            this.pnlExGrid.Name = "pnlExGrid";
            this.pnlExGrid.Size = new System.Drawing.Size(968, 555);
            this.pnlExGrid.TabIndex = 84;
            // 
            // olvAbandonedConditonList
            // 
            this.olvAbandonedConditonList.AllowSelectNullItem = true;
            this.olvAbandonedConditonList.AlternateRowBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.olvAbandonedConditonList.BackColor = System.Drawing.SystemColors.Window;
            this.olvAbandonedConditonList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvAbandonedConditonList.CellPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.olvAbandonedConditonList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvAbandonedConditonList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvAbandonedConditonList.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvAbandonedConditonList.FullRowSelect = true;
            this.olvAbandonedConditonList.GridLineStyle.HasLeftLine = false;
            this.olvAbandonedConditonList.GridLineStyle.HasRightLine = false;
            this.olvAbandonedConditonList.GridLineStyle.HasTopLine = false;
            this.olvAbandonedConditonList.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvAbandonedConditonList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.olvAbandonedConditonList.HighlightForegroundColor = System.Drawing.Color.White;
            this.olvAbandonedConditonList.Location = new System.Drawing.Point(0, 0);
            this.olvAbandonedConditonList.MultiSelect = false;
            this.olvAbandonedConditonList.Name = "olvAbandonedConditonList";
            this.olvAbandonedConditonList.OwnerDraw = true;
            this.olvAbandonedConditonList.RowHeight = 30;
            this.olvAbandonedConditonList.ShowGroups = false;
            this.olvAbandonedConditonList.ShowHeaderInAllViews = false;
            this.olvAbandonedConditonList.Size = new System.Drawing.Size(968, 555);
            this.olvAbandonedConditonList.TabIndex = 84;
            this.olvAbandonedConditonList.UnfocusedHighlightBackgroundColor = System.Drawing.Color.White;
            this.olvAbandonedConditonList.UnfocusedHighlightForegroundColor = System.Drawing.Color.FromArgb(2, 87, 152);
            this.olvAbandonedConditonList.UseCompatibleStateImageBehavior = false;
            this.olvAbandonedConditonList.UseHotItem = true;
            this.olvAbandonedConditonList.UseHyperlinks = true;
            this.olvAbandonedConditonList.View = System.Windows.Forms.View.Details;
            // 
            // pnlExBack
            // 
            this.pnlExBack.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineWidth = 1F;
            this.pnlExBack.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlExBack.Controls.Add(this.pnlEmpty);
            this.pnlExBack.Controls.Add(this.pnlExContext);
            this.pnlExBack.Controls.Add(this.GridMain);
            this.pnlExBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExBack.Location = new System.Drawing.Point(0, 0);
            this.pnlExBack.Name = "pnlExBack";
            this.pnlExBack.Size = new System.Drawing.Size(968, 595);
            this.pnlExBack.TabIndex = 20;
            // 
            // pnlEmpty
            // 
            this.pnlEmpty.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlEmpty.Controls.Add(this.picEmptyFile);
            this.pnlEmpty.Controls.Add(this.lblEmptyFile1);
            this.pnlEmpty.Location = new System.Drawing.Point(222, 227);
            this.pnlEmpty.Name = "pnlEmpty";
            this.pnlEmpty.Size = new System.Drawing.Size(525, 100);
            this.pnlEmpty.TabIndex = 24;
            // 
            // picEmptyFile
            // 
            this.picEmptyFile.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picEmptyFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picEmptyFile.Image = ((System.Drawing.Image)(resources.GetObject("picEmptyFile.Image")));
            this.picEmptyFile.Location = new System.Drawing.Point(126, 17);
            this.picEmptyFile.Name = "picEmptyFile";
            this.picEmptyFile.Size = new System.Drawing.Size(64, 64);
            this.picEmptyFile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picEmptyFile.TabIndex = 14;
            this.picEmptyFile.TabStop = false;
            // 
            // lblEmptyFile1
            // 
            this.lblEmptyFile1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblEmptyFile1.AutoSize = true;
            this.lblEmptyFile1.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblEmptyFile1.Font = new System.Drawing.Font("Microsoft YaHei", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEmptyFile1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblEmptyFile1.Location = new System.Drawing.Point(196, 40);
            this.lblEmptyFile1.Name = "lblEmptyFile1";
            this.lblEmptyFile1.Size = new System.Drawing.Size(240, 26);
            this.lblEmptyFile1.TabIndex = 15;
            this.lblEmptyFile1.Text = "您还没有导入废标条款文件";
            // 
            // GridMain
            // 
            this.GridMain.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.GridMain.BorderRenderStyle = tBorderRenderStyle4;
            this.GridMain.Controls.Add(this.lblImportTemplate);
            this.GridMain.Controls.Add(this.lblImportFromFile);
            this.GridMain.Controls.Add(this.lblExport);
            this.GridMain.Controls.Add(this.lblDelete);
            this.GridMain.Controls.Add(this.lblModify);
            this.GridMain.Controls.Add(this.lblAdd);
            this.GridMain.Controls.Add(this.lblDown);
            this.GridMain.Controls.Add(this.lblUp);
            this.GridMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.GridMain.Location = new System.Drawing.Point(0, 0);
            this.GridMain.Name = "GridMain";
            this.GridMain.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.GridMain.Size = new System.Drawing.Size(968, 40);
            this.GridMain.TabIndex = 0;
            // 
            // lblImportTemplate
            // 
            this.lblImportTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImportTemplate.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblImportTemplate.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblImportTemplate.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblImportTemplate.Image = global::WELRITEC.InvalidClause.Properties.Resources.ImportSource_Material;
            this.lblImportTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblImportTemplate.Location = new System.Drawing.Point(570, 0);
            this.lblImportTemplate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblImportTemplate.Name = "lblImportTemplate";
            this.lblImportTemplate.Size = new System.Drawing.Size(168, 39);
            this.lblImportTemplate.TabIndex = 42;
            this.lblImportTemplate.Text = "导入素材库废标条款模板";
            this.lblImportTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblImportTemplate.Click += new System.EventHandler(this.lblImportTemplate_Click);
            // 
            // lblImportFromFile
            // 
            this.lblImportFromFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImportFromFile.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblImportFromFile.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblImportFromFile.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblImportFromFile.Image = global::WELRITEC.InvalidClause.Properties.Resources.importfromfile;
            this.lblImportFromFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblImportFromFile.Location = new System.Drawing.Point(738, 0);
            this.lblImportFromFile.Name = "lblImportFromFile";
            this.lblImportFromFile.Size = new System.Drawing.Size(128, 39);
            this.lblImportFromFile.TabIndex = 32;
            this.lblImportFromFile.Text = "导入本地废标条款";
            this.lblImportFromFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblImportFromFile.Click += new System.EventHandler(this.lblImportFromFile_Click);
            // 
            // lblExport
            // 
            this.lblExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblExport.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblExport.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblExport.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblExport.Image = global::WELRITEC.InvalidClause.Properties.Resources.export;
            this.lblExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblExport.Location = new System.Drawing.Point(866, 0);
            this.lblExport.Name = "lblExport";
            this.lblExport.Size = new System.Drawing.Size(102, 39);
            this.lblExport.TabIndex = 33;
            this.lblExport.Text = "导出废标条款";
            this.lblExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblExport.Click += new System.EventHandler(this.lblExport_Click);
            // 
            // lblDelete
            // 
            this.lblDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDelete.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDelete.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblDelete.Image = global::WELRITEC.InvalidClause.Properties.Resources.delete;
            this.lblDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDelete.Location = new System.Drawing.Point(196, 10);
            this.lblDelete.Name = "lblDelete";
            this.lblDelete.Size = new System.Drawing.Size(49, 19);
            this.lblDelete.TabIndex = 35;
            this.lblDelete.Text = "删除";
            this.lblDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDelete.Click += new System.EventHandler(this.lblDelete_Click);
            // 
            // lblModify
            // 
            this.lblModify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblModify.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblModify.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblModify.Image = global::WELRITEC.InvalidClause.Properties.Resources.modify;
            this.lblModify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblModify.Location = new System.Drawing.Point(147, 10);
            this.lblModify.Name = "lblModify";
            this.lblModify.Size = new System.Drawing.Size(49, 19);
            this.lblModify.TabIndex = 34;
            this.lblModify.Text = "修改";
            this.lblModify.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblModify.Click += new System.EventHandler(this.lblModify_Click);
            // 
            // lblAdd
            // 
            this.lblAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAdd.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAdd.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblAdd.Image = global::WELRITEC.InvalidClause.Properties.Resources.New;
            this.lblAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAdd.Location = new System.Drawing.Point(98, 10);
            this.lblAdd.Name = "lblAdd";
            this.lblAdd.Size = new System.Drawing.Size(49, 19);
            this.lblAdd.TabIndex = 30;
            this.lblAdd.Text = "新增";
            this.lblAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblAdd.Click += new System.EventHandler(this.lblAdd_Click);
            // 
            // lblDown
            // 
            this.lblDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDown.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDown.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblDown.Image = global::WELRITEC.InvalidClause.Properties.Resources.down;
            this.lblDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDown.Location = new System.Drawing.Point(49, 10);
            this.lblDown.Name = "lblDown";
            this.lblDown.Size = new System.Drawing.Size(49, 19);
            this.lblDown.TabIndex = 29;
            this.lblDown.Text = "下移";
            this.lblDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDown.Click += new System.EventHandler(this.lblDown_Click);
            // 
            // lblUp
            // 
            this.lblUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUp.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUp.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblUp.Image = global::WELRITEC.InvalidClause.Properties.Resources.up;
            this.lblUp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUp.Location = new System.Drawing.Point(0, 10);
            this.lblUp.Name = "lblUp";
            this.lblUp.Size = new System.Drawing.Size(49, 19);
            this.lblUp.TabIndex = 28;
            this.lblUp.Text = "上移";
            this.lblUp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUp.Click += new System.EventHandler(this.lblUp_Click);
            // 
            // asynchLoaderImportQD
            // 
            this.asynchLoaderImportQD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.asynchLoaderImportQD.IsShowButton = false;
            this.asynchLoaderImportQD.IsShowInCenter = false;
            this.asynchLoaderImportQD.ISShowLodding = true;
            this.asynchLoaderImportQD.IsShowWindow = true;
            this.asynchLoaderImportQD.LoadingInfo = "正在导入清单，请稍等...";
            this.asynchLoaderImportQD.Location = new System.Drawing.Point(289, 156);
            this.asynchLoaderImportQD.Name = "asynchLoaderImportQD";
            this.asynchLoaderImportQD.Size = new System.Drawing.Size(384, 102);
            this.asynchLoaderImportQD.TabIndex = 21;
            this.asynchLoaderImportQD.Visible = false;
            // 
            // hotItemStyle1
            // 
            this.hotItemStyle1.ForeColor = System.Drawing.Color.RoyalBlue;
            // 
            // FrmAbandonedCondition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(968, 595);
            this.Controls.Add(this.pnlExBack);
            this.Controls.Add(this.asynchLoaderImportQD);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14F);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "FrmAbandonedCondition";
            this.Text = "废标条款";
            this.pnlExContext.ResumeLayout(false);
            this.pnlExGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvAbandonedConditonList)).EndInit();
            this.pnlExBack.ResumeLayout(false);
            this.pnlEmpty.ResumeLayout(false);
            this.pnlEmpty.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEmptyFile)).EndInit();
            this.GridMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private PanelEx pnlExContext;
        private PanelEx pnlExBack;
        private System.Windows.Forms.Panel pnlEmpty;
        private System.Windows.Forms.PictureBox picEmptyFile;
        private System.Windows.Forms.Label lblEmptyFile1;
        private PanelEx GridMain;
        private Comm.Controls.Asynchronous.AsynchLoader asynchLoaderImportQD;
        private System.Windows.Forms.Label lblDown;
        private System.Windows.Forms.Label lblUp;
        private System.Windows.Forms.Label lblAdd;
        private System.Windows.Forms.Label lblExport;
        private System.Windows.Forms.Label lblImportFromFile;
        private PanelEx pnlExGrid;
        public ObjectListViewEx.ObjectListView olvAbandonedConditonList;
        private ObjectListViewEx.HotItemStyle hotItemStyle1;
        private System.Windows.Forms.Label lblDelete;
        private System.Windows.Forms.Label lblModify;
        private System.Windows.Forms.Label lblImportTemplate;
    }
}
