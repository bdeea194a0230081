namespace WELRITEC.BatchPacksBidOpeningV3.View.Finish
{
    partial class FrmFinishOlv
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFinishOlv));
            this.olvFinishList = new ObjectListViewEx.ObjectListView();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblIcon = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.pnlSplit = new System.Windows.Forms.Panel();
            this.pnlCaption = new System.Windows.Forms.Panel();
            this.lblCaption = new System.Windows.Forms.Label();
            this.pnlLoading = new System.Windows.Forms.Panel();
            this.lblRetry = new System.Windows.Forms.Label();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.lblTip = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.olvFinishList)).BeginInit();
            this.pnlTitle.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.pnlCaption.SuspendLayout();
            this.pnlLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // olvFinishList
            // 
            this.olvFinishList.AllowSelectNullItem = false;
            this.olvFinishList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvFinishList.CellEditActivation = ObjectListViewEx.ObjectListView.CellEditActivateMode.SingleClick;
            this.olvFinishList.CellEditUseWholeCell = false;
            this.olvFinishList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvFinishList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvFinishList.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.olvFinishList.GridLines = true;
            this.olvFinishList.GridLineStyle.HasTopLine = false;
            this.olvFinishList.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(225)))), ((int)(((byte)(238)))));
            this.olvFinishList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvFinishList.HideSelection = false;
            this.olvFinishList.IncludeColumnHeadersInCopy = true;
            this.olvFinishList.Location = new System.Drawing.Point(0, 50);
            this.olvFinishList.Name = "olvFinishList";
            this.olvFinishList.RowHeight = 55;
            this.olvFinishList.SelectColumnsOnRightClickBehaviour = ObjectListViewEx.ObjectListView.ColumnSelectBehaviour.Submenu;
            this.olvFinishList.ShowGroups = false;
            this.olvFinishList.ShowHeaderInAllViews = false;
            this.olvFinishList.ShowImagesOnSubItems = true;
            this.olvFinishList.ShowItemToolTips = true;
            this.olvFinishList.Size = new System.Drawing.Size(948, 462);
            this.olvFinishList.SortGroupItemsByPrimaryColumn = false;
            this.olvFinishList.TabIndex = 0;
            this.olvFinishList.UseCellFormatEvents = true;
            this.olvFinishList.UseCompatibleStateImageBehavior = false;
            this.olvFinishList.View = System.Windows.Forms.View.Details;
            this.olvFinishList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvFinishList_CellOver);
            this.olvFinishList.MouseEnter += new System.EventHandler(this.olvFinishList_MouseHover);
            this.olvFinishList.MouseHover += new System.EventHandler(this.olvFinishList_MouseHover);
            this.olvFinishList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.olvFinishList_MouseHover);
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.Transparent;
            this.pnlTitle.Controls.Add(this.lblIcon);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(1, 26);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(948, 80);
            this.pnlTitle.TabIndex = 8;
            this.pnlTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseDown_1);
            // 
            // lblIcon
            // 
            this.lblIcon.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblIcon.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblIcon.Image = global::WELRITEC.BatchPacksBidOpeningV3.Properties.Resources.finishView;
            this.lblIcon.Location = new System.Drawing.Point(20, 8);
            this.lblIcon.Name = "lblIcon";
            this.lblIcon.Size = new System.Drawing.Size(64, 64);
            this.lblIcon.TabIndex = 9;
            this.lblIcon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft YaHei", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(98, 28);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(843, 24);
            this.lblTitle.TabIndex = 8;
            this.lblTitle.Text = "[编号]名称";
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseDown);
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.pnlSplit);
            this.pnlContent.Controls.Add(this.olvFinishList);
            this.pnlContent.Controls.Add(this.pnlCaption);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(1, 106);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(948, 512);
            this.pnlContent.TabIndex = 36;
            this.pnlContent.Visible = false;
            // 
            // pnlSplit
            // 
            this.pnlSplit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.pnlSplit.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSplit.Location = new System.Drawing.Point(0, 50);
            this.pnlSplit.Name = "pnlSplit";
            this.pnlSplit.Size = new System.Drawing.Size(948, 1);
            this.pnlSplit.TabIndex = 35;
            // 
            // pnlCaption
            // 
            this.pnlCaption.BackColor = System.Drawing.Color.White;
            this.pnlCaption.Controls.Add(this.lblCaption);
            this.pnlCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCaption.Location = new System.Drawing.Point(0, 0);
            this.pnlCaption.Name = "pnlCaption";
            this.pnlCaption.Size = new System.Drawing.Size(948, 50);
            this.pnlCaption.TabIndex = 9;
            // 
            // lblCaption
            // 
            this.lblCaption.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new System.Drawing.Font("Microsoft YaHei", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(406, 13);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(136, 24);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.Text = "开标一览表总表";
            // 
            // pnlLoading
            // 
            this.pnlLoading.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlLoading.Controls.Add(this.lblRetry);
            this.pnlLoading.Controls.Add(this.picLoading);
            this.pnlLoading.Controls.Add(this.lblTip);
            this.pnlLoading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLoading.Location = new System.Drawing.Point(1, 106);
            this.pnlLoading.Name = "pnlLoading";
            this.pnlLoading.Size = new System.Drawing.Size(948, 512);
            this.pnlLoading.TabIndex = 37;
            this.pnlLoading.Visible = false;
            // 
            // lblRetry
            // 
            this.lblRetry.AutoSize = true;
            this.lblRetry.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRetry.Font = new System.Drawing.Font("Microsoft YaHei", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRetry.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblRetry.Location = new System.Drawing.Point(444, 280);
            this.lblRetry.Name = "lblRetry";
            this.lblRetry.Size = new System.Drawing.Size(42, 21);
            this.lblRetry.TabIndex = 20;
            this.lblRetry.Text = "重试";
            this.lblRetry.Visible = false;
            this.lblRetry.Click += new System.EventHandler(this.lblRetry_Click);
            // 
            // picLoading
            // 
            this.picLoading.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoading.Image = global::WELRITEC.BatchPacksBidOpeningV3.Properties.Resources.orangeLoading;
            this.picLoading.Location = new System.Drawing.Point(375, 202);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(203, 26);
            this.picLoading.TabIndex = 34;
            this.picLoading.TabStop = false;
            // 
            // lblTip
            // 
            this.lblTip.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblTip.BackColor = System.Drawing.Color.Transparent;
            this.lblTip.Font = new System.Drawing.Font("Microsoft YaHei", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTip.ForeColor = System.Drawing.Color.Black;
            this.lblTip.Location = new System.Drawing.Point(146, 243);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(659, 25);
            this.lblTip.TabIndex = 33;
            this.lblTip.Text = "正在获取结果数据，请稍等...";
            this.lblTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmFinishOlv
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CaptionHeight = 25;
            this.ClientSize = new System.Drawing.Size(950, 620);
            this.Controls.Add(this.pnlLoading);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlTitle);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsOpenEffect = false;
            this.IsShowSkinSelectBtn = false;
            this.IsShowToolsBtn = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmFinishOlv";
            this.RoundStyle = SkinForm.BaseClass.RoundStyle.None;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查看结果";
            ((System.ComponentModel.ISupportInitialize)(this.olvFinishList)).EndInit();
            this.pnlTitle.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.pnlCaption.ResumeLayout(false);
            this.pnlCaption.PerformLayout();
            this.pnlLoading.ResumeLayout(false);
            this.pnlLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);
        }

        private ObjectListViewEx.ObjectListView olvFinishList;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblIcon;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Panel pnlCaption;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Panel pnlLoading;
        private System.Windows.Forms.Label lblRetry;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.Panel pnlSplit;
    }
}
