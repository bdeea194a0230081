using SkinForm.FormUI;

namespace WELRITEC.QualificationCondition.Views
{
    partial class FrmQualificationConditionList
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmQualificationConditionList));
            this.pnlExBack = new Comm.Controls.VCL.PanelEx();
            this.pnlExContext = new Comm.Controls.VCL.PanelEx();
            this.olvQualificationConditionList = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.GridMain = new Comm.Controls.VCL.PanelEx();
            this.lblDownloadExcel = new System.Windows.Forms.Label();
            this.lblImportExcel = new System.Windows.Forms.Label();
            this.lblImportTemplate = new System.Windows.Forms.Label();
            this.lblImportFromFile = new System.Windows.Forms.Label();
            this.lblExport = new System.Windows.Forms.Label();
            this.lblDelete = new System.Windows.Forms.Label();
            this.lblModify = new System.Windows.Forms.Label();
            this.lblAdd = new System.Windows.Forms.Label();
            this.lblDown = new System.Windows.Forms.Label();
            this.lblUp = new System.Windows.Forms.Label();
            this.pnlExBack.SuspendLayout();
            this.pnlExContext.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvQualificationConditionList)).BeginInit();
            this.GridMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlExBack
            // 
            this.pnlExBack.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineWidth = 1F;
            this.pnlExBack.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlExBack.Controls.Add(this.pnlExContext);
            this.pnlExBack.Controls.Add(this.GridMain);
            this.pnlExBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExBack.Location = new System.Drawing.Point(1, 30);
            this.pnlExBack.Name = "pnlExBack";
            this.pnlExBack.Size = new System.Drawing.Size(914, 303);
            this.pnlExBack.TabIndex = 21;
            // 
            // pnlExContext
            // 
            this.pnlExContext.AutoScroll = true;
            this.pnlExContext.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlExContext.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlExContext.Controls.Add(this.olvQualificationConditionList);
            this.pnlExContext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExContext.Location = new System.Drawing.Point(0, 40);
            this.pnlExContext.Name = "pnlExContext";
            this.pnlExContext.Size = new System.Drawing.Size(914, 263);
            this.pnlExContext.TabIndex = 1;
            // 
            // olvQualificationConditionList
            // 
            this.olvQualificationConditionList.AllowSelectNullItem = false;
            this.olvQualificationConditionList.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(249)))), ((int)(((byte)(252)))));
            this.olvQualificationConditionList.BackColor = System.Drawing.Color.White;
            this.olvQualificationConditionList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvQualificationConditionList.CellEditUseWholeCell = false;
            this.olvQualificationConditionList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvQualificationConditionList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvQualificationConditionList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvQualificationConditionList.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.olvQualificationConditionList.FullRowSelect = true;
            this.olvQualificationConditionList.GridLineStyle.HasTopLine = false;
            this.olvQualificationConditionList.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(230)))), ((int)(((byte)(236)))));
            this.olvQualificationConditionList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvQualificationConditionList.HeaderMaximumHeight = 32;
            this.olvQualificationConditionList.HeaderMinimumHeight = 32;
            this.olvQualificationConditionList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvQualificationConditionList.HeaderWordWrap = true;
            this.olvQualificationConditionList.HideSelection = false;
            this.olvQualificationConditionList.Location = new System.Drawing.Point(0, 0);
            this.olvQualificationConditionList.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.olvQualificationConditionList.MultiSelect = false;
            this.olvQualificationConditionList.Name = "olvQualificationConditionList";
            this.olvQualificationConditionList.RowHeight = 65;
            this.olvQualificationConditionList.SelectColumnsOnRightClick = false;
            this.olvQualificationConditionList.SelectColumnsOnRightClickBehaviour = ObjectListViewEx.ObjectListView.ColumnSelectBehaviour.None;
            this.olvQualificationConditionList.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(236)))), ((int)(((byte)(230)))));
            this.olvQualificationConditionList.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.olvQualificationConditionList.ShowGroups = false;
            this.olvQualificationConditionList.ShowSortIndicators = false;
            this.olvQualificationConditionList.Size = new System.Drawing.Size(914, 263);
            this.olvQualificationConditionList.TabIndex = 143;
            this.olvQualificationConditionList.TabStop = false;
            this.olvQualificationConditionList.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(236)))), ((int)(((byte)(230)))));
            this.olvQualificationConditionList.UnfocusedSelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.olvQualificationConditionList.UseAlternatingBackColors = true;
            this.olvQualificationConditionList.UseCompatibleStateImageBehavior = false;
            this.olvQualificationConditionList.UseHotItem = true;
            this.olvQualificationConditionList.View = System.Windows.Forms.View.Details;
            this.olvQualificationConditionList.SelectedIndexChanged += new System.EventHandler(this.olvQualificationConditionList_SelectedIndexChanged);
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            headerStateStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // GridMain
            // 
            this.GridMain.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            this.GridMain.BorderRenderStyle = tBorderRenderStyle3;
            this.GridMain.Controls.Add(this.lblDownloadExcel);
            this.GridMain.Controls.Add(this.lblImportExcel);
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
            this.GridMain.Size = new System.Drawing.Size(914, 40);
            this.GridMain.TabIndex = 0;
            // 
            // lblDownloadExcel
            // 
            this.lblDownloadExcel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDownloadExcel.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblDownloadExcel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDownloadExcel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblDownloadExcel.Image = global::WELRITEC.QualificationCondition.Properties.Resources.excel;
            this.lblDownloadExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDownloadExcel.Location = new System.Drawing.Point(375, 0);
            this.lblDownloadExcel.Name = "lblDownloadExcel";
            this.lblDownloadExcel.Size = new System.Drawing.Size(104, 39);
            this.lblDownloadExcel.TabIndex = 47;
            this.lblDownloadExcel.Text = "下载Excel模板";
            this.lblDownloadExcel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDownloadExcel.Click += new System.EventHandler(this.lblDownloadExcel_Click);
            // 
            // lblImportExcel
            // 
            this.lblImportExcel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImportExcel.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblImportExcel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblImportExcel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblImportExcel.Image = global::WELRITEC.QualificationCondition.Properties.Resources.excelcopy;
            this.lblImportExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblImportExcel.Location = new System.Drawing.Point(479, 0);
            this.lblImportExcel.Name = "lblImportExcel";
            this.lblImportExcel.Size = new System.Drawing.Size(89, 39);
            this.lblImportExcel.TabIndex = 46;
            this.lblImportExcel.Text = "从Excel导入";
            this.lblImportExcel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblImportExcel.Click += new System.EventHandler(this.lblImportExcel_Click);
            // 
            // lblImportTemplate
            // 
            this.lblImportTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImportTemplate.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblImportTemplate.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblImportTemplate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblImportTemplate.Image = global::WELRITEC.QualificationCondition.Properties.Resources.importLocal;
            this.lblImportTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblImportTemplate.Location = new System.Drawing.Point(568, 0);
            this.lblImportTemplate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblImportTemplate.Name = "lblImportTemplate";
            this.lblImportTemplate.Size = new System.Drawing.Size(168, 39);
            this.lblImportTemplate.TabIndex = 42;
            this.lblImportTemplate.Text = "导入素材库资格条件模板";
            this.lblImportTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblImportTemplate.Click += new System.EventHandler(this.lblImportTemplate_Click);
            // 
            // lblImportFromFile
            // 
            this.lblImportFromFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImportFromFile.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblImportFromFile.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblImportFromFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblImportFromFile.Image = global::WELRITEC.QualificationCondition.Properties.Resources.daoru;
            this.lblImportFromFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblImportFromFile.Location = new System.Drawing.Point(736, 0);
            this.lblImportFromFile.Name = "lblImportFromFile";
            this.lblImportFromFile.Size = new System.Drawing.Size(128, 39);
            this.lblImportFromFile.TabIndex = 32;
            this.lblImportFromFile.Text = "导入本地资格条件";
            this.lblImportFromFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblImportFromFile.Click += new System.EventHandler(this.lblImportFromFile_Click);
            // 
            // lblExport
            // 
            this.lblExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblExport.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblExport.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblExport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblExport.Image = global::WELRITEC.QualificationCondition.Properties.Resources.daochu__1_;
            this.lblExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblExport.Location = new System.Drawing.Point(864, 0);
            this.lblExport.Name = "lblExport";
            this.lblExport.Size = new System.Drawing.Size(50, 39);
            this.lblExport.TabIndex = 33;
            this.lblExport.Text = "导出";
            this.lblExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblExport.Click += new System.EventHandler(this.lblExport_Click);
            // 
            // lblDelete
            // 
            this.lblDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDelete.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDelete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblDelete.Image = global::WELRITEC.QualificationCondition.Properties.Resources.remove;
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
            this.lblModify.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblModify.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblModify.Image = global::WELRITEC.QualificationCondition.Properties.Resources.edit;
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
            this.lblAdd.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAdd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblAdd.Image = global::WELRITEC.QualificationCondition.Properties.Resources.add;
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
            this.lblDown.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblDown.Image = global::WELRITEC.QualificationCondition.Properties.Resources.down;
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
            this.lblUp.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblUp.Image = global::WELRITEC.QualificationCondition.Properties.Resources.up;
            this.lblUp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUp.Location = new System.Drawing.Point(0, 10);
            this.lblUp.Name = "lblUp";
            this.lblUp.Size = new System.Drawing.Size(49, 19);
            this.lblUp.TabIndex = 28;
            this.lblUp.Text = "上移";
            this.lblUp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUp.Click += new System.EventHandler(this.lblUp_Click);
            // 
            // FrmQualificationConditionList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(916, 335);
            this.Controls.Add(this.pnlExBack);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FrmQualificationConditionList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "资格条件";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmQualificationConditionList_FormClosing);
            this.pnlExBack.ResumeLayout(false);
            this.pnlExContext.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvQualificationConditionList)).EndInit();
            this.GridMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
