namespace WELRITEC.GeneralFileMaker
{
    partial class FrmEdit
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

        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlTop = new Comm.Controls.VCL.PanelEx();
            this.btnLockAndUnlockDoc = new System.Windows.Forms.Button();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.asynchUpdateDataItemToDoc = new Comm.Controls.Asynchronous.AsynchLoader();
            this.officeEditor = new Comm.Controls.Office.ExOffice();
            this.pnlSuppliersList = new Comm.Controls.VCL.PanelEx();
            this.olvSuppliersList = new ObjectListViewEx.ObjectListView();
            this.pnlTop.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.pnlSuppliersList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvSuppliersList)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlTop.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlTop.Controls.Add(this.btnLockAndUnlockDoc);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlTop.Size = new System.Drawing.Size(902, 40);
            this.pnlTop.TabIndex = 14;
            // 
            // btnLockAndUnlockDoc
            // 
            this.btnLockAndUnlockDoc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnLockAndUnlockDoc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLockAndUnlockDoc.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnLockAndUnlockDoc.FlatAppearance.BorderSize = 0;
            this.btnLockAndUnlockDoc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnLockAndUnlockDoc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(218)))), ((int)(((byte)(218)))));
            this.btnLockAndUnlockDoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLockAndUnlockDoc.ForeColor = System.Drawing.Color.Black;
            this.btnLockAndUnlockDoc.Image = global::WELRITEC.GeneralFileMaker.Properties.Resources.un_locked;
            this.btnLockAndUnlockDoc.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLockAndUnlockDoc.Location = new System.Drawing.Point(792, 0);
            this.btnLockAndUnlockDoc.Name = "btnLockAndUnlockDoc";
            this.btnLockAndUnlockDoc.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.btnLockAndUnlockDoc.Size = new System.Drawing.Size(110, 39);
            this.btnLockAndUnlockDoc.TabIndex = 5;
            this.btnLockAndUnlockDoc.TabStop = false;
            this.btnLockAndUnlockDoc.Text = "解锁文档";
            this.btnLockAndUnlockDoc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnLockAndUnlockDoc.UseVisualStyleBackColor = true;
            this.btnLockAndUnlockDoc.Click += new System.EventHandler(this.btnLockAndUnlockDoc_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(131)))), ((int)(((byte)(131)))), ((int)(((byte)(131)))));
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlMain.Controls.Add(this.asynchUpdateDataItemToDoc);
            this.pnlMain.Controls.Add(this.officeEditor);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(238, 40);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(1);
            this.pnlMain.Size = new System.Drawing.Size(664, 489);
            this.pnlMain.TabIndex = 15;
            // 
            // asynchUpdateDataItemToDoc
            // 
            this.asynchUpdateDataItemToDoc.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.asynchUpdateDataItemToDoc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.asynchUpdateDataItemToDoc.IsShowButton = false;
            this.asynchUpdateDataItemToDoc.IsShowInCenter = false;
            this.asynchUpdateDataItemToDoc.ISShowLodding = true;
            this.asynchUpdateDataItemToDoc.IsShowWindow = true;
            this.asynchUpdateDataItemToDoc.LoadingInfo = "正在复制书签，请稍候...";
            this.asynchUpdateDataItemToDoc.Location = new System.Drawing.Point(144, 179);
            this.asynchUpdateDataItemToDoc.Name = "asynchUpdateDataItemToDoc";
            this.asynchUpdateDataItemToDoc.Size = new System.Drawing.Size(391, 107);
            this.asynchUpdateDataItemToDoc.TabIndex = 14;
            this.asynchUpdateDataItemToDoc.Visible = false;
            // 
            // officeEditor
            // 
            this.officeEditor.Caption = "Office Framer Control";
            this.officeEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.officeEditor.Location = new System.Drawing.Point(1, 1);
            this.officeEditor.Margin = new System.Windows.Forms.Padding(0);
            this.officeEditor.MenuBar = false;
            this.officeEditor.Name = "officeEditor";
            this.officeEditor.SelectionEnd = 0;
            this.officeEditor.SelectionStart = 0;
            this.officeEditor.Size = new System.Drawing.Size(662, 487);
            this.officeEditor.TabIndex = 12;
            this.officeEditor.Titlebar = false;
            this.officeEditor.Toolbars = true;
            // 
            // pnlSuppliersList
            // 
            this.pnlSuppliersList.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowBottomLine = false;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            this.pnlSuppliersList.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlSuppliersList.Controls.Add(this.olvSuppliersList);
            this.pnlSuppliersList.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSuppliersList.Location = new System.Drawing.Point(0, 40);
            this.pnlSuppliersList.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSuppliersList.Name = "pnlSuppliersList";
            this.pnlSuppliersList.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.pnlSuppliersList.Size = new System.Drawing.Size(238, 489);
            this.pnlSuppliersList.TabIndex = 16;
            this.pnlSuppliersList.Visible = false;
            // 
            // olvSuppliersList
            // 
            this.olvSuppliersList.AllowSelectNullItem = false;
            this.olvSuppliersList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvSuppliersList.CellEditActivation = ObjectListViewEx.ObjectListView.CellEditActivateMode.SingleClick;
            this.olvSuppliersList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvSuppliersList.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.olvSuppliersList.FullRowSelect = true;
            this.olvSuppliersList.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.olvSuppliersList.HeaderMaximumHeight = 40;
            this.olvSuppliersList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvSuppliersList.HeaderUsesThemes = false;
            this.olvSuppliersList.HideSelection = false;
            this.olvSuppliersList.HighlightBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(123)))), ((int)(((byte)(202)))));
            this.olvSuppliersList.HighlightForegroundColor = System.Drawing.Color.White;
            this.olvSuppliersList.Location = new System.Drawing.Point(0, 1);
            this.olvSuppliersList.MultiSelect = false;
            this.olvSuppliersList.Name = "olvSuppliersList";
            this.olvSuppliersList.OwnerDraw = true;
            this.olvSuppliersList.RowHeight = 32;
            this.olvSuppliersList.SelectColumnsOnRightClick = false;
            this.olvSuppliersList.SelectColumnsOnRightClickBehaviour = ObjectListViewEx.ObjectListView.ColumnSelectBehaviour.None;
            this.olvSuppliersList.ShowGroups = false;
            this.olvSuppliersList.ShowSortIndicators = false;
            this.olvSuppliersList.Size = new System.Drawing.Size(238, 488);
            this.olvSuppliersList.TabIndex = 1;
            this.olvSuppliersList.UnfocusedHighlightBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(123)))), ((int)(((byte)(202)))));
            this.olvSuppliersList.UnfocusedHighlightForegroundColor = System.Drawing.Color.White;
            this.olvSuppliersList.UseCompatibleStateImageBehavior = false;
            this.olvSuppliersList.View = System.Windows.Forms.View.Details;
            this.olvSuppliersList.SelectedIndexChanged += new System.EventHandler(this.olvSuppliersList_SelectedIndexChanged);
            // 
            // FrmEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(902, 529);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlSuppliersList);
            this.Controls.Add(this.pnlTop);
            this.Name = "FrmEdit";
            this.Text = "编辑内容";
            this.SizeChanged += new System.EventHandler(this.FrmEdit_SizeChanged);
            this.pnlTop.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.pnlSuppliersList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvSuppliersList)).EndInit();
            this.ResumeLayout(false);

        }

        private Comm.Controls.VCL.PanelEx pnlTop;
        private System.Windows.Forms.Button btnLockAndUnlockDoc;
        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.Office.ExOffice officeEditor;
        private Comm.Controls.Asynchronous.AsynchLoader asynchUpdateDataItemToDoc;
        private Comm.Controls.VCL.PanelEx pnlSuppliersList;
        private ObjectListViewEx.ObjectListView olvSuppliersList;
    }
}
