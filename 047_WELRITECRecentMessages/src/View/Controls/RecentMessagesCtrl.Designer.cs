namespace WELRITEC.RecentMessages.View.Controls
{
    partial class RecentMessagesCtrl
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecentMessagesCtrl));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlCtrl = new Comm.Controls.VCL.PanelEx();
            this.pnlFormLoading = new Comm.Controls.VCL.PanelRound();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlNoData = new Comm.Controls.VCL.PanelEx();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.olvRecentMessage = new ObjectListViewEx.ObjectListView();
            this.ocnOperate = new ObjectListViewEx.OLVColumn();
            this.ocnTitle = new ObjectListViewEx.OLVColumn();
            this.ocnCreateTime = new ObjectListViewEx.OLVColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlCtrl.SuspendLayout();
            this.pnlFormLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlNoData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvRecentMessage)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlCtrl
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            tBorderRenderStyle1.LineWidth = 1F;
            this.pnlCtrl.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlCtrl.Controls.Add(this.pnlFormLoading);
            this.pnlCtrl.Controls.Add(this.pnlNoData);
            this.pnlCtrl.Controls.Add(this.olvRecentMessage);
            this.pnlCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCtrl.Location = new System.Drawing.Point(0, 0);
            this.pnlCtrl.Name = "pnlCtrl";
            this.pnlCtrl.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.pnlCtrl.Size = new System.Drawing.Size(595, 376);
            this.pnlCtrl.TabIndex = 0;
            // 
            // pnlFormLoading
            // 
            this.pnlFormLoading.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(129)))));
            this.pnlFormLoading.BorderLineWidth = 1;
            this.pnlFormLoading.Controls.Add(this.pictureBox1);
            this.pnlFormLoading.Controls.Add(this.label3);
            this.pnlFormLoading.Location = new System.Drawing.Point(184, 165);
            this.pnlFormLoading.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlFormLoading.Name = "pnlFormLoading";
            this.pnlFormLoading.RoundBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(129)))));
            this.pnlFormLoading.RoundeStyle = Comm.Controls.VCL.PanelRound.RoundStyle.RoundAll;
            this.pnlFormLoading.RoundPadding = new System.Windows.Forms.Padding(0);
            this.pnlFormLoading.Size = new System.Drawing.Size(227, 68);
            this.pnlFormLoading.TabIndex = 4;
            this.pnlFormLoading.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.ErrorImage")));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(16, 18);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(129)))));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(76, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 17);
            this.label3.TabIndex = 3;
            this.label3.Text = "加载数据中...";
            // 
            // pnlNoData
            // 
            this.pnlNoData.BackColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.Transparent;
            tBorderRenderStyle2.LineWidth = 1F;
            this.pnlNoData.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlNoData.Controls.Add(this.label4);
            this.pnlNoData.Controls.Add(this.pictureBox3);
            this.pnlNoData.Location = new System.Drawing.Point(246, 139);
            this.pnlNoData.Name = "pnlNoData";
            this.pnlNoData.Size = new System.Drawing.Size(103, 114);
            this.pnlNoData.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 89);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 17);
            this.label4.TabIndex = 3;
            this.label4.Text = "没有数据！";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(17, 13);
            this.pictureBox3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(68, 68);
            this.pictureBox3.TabIndex = 1;
            this.pictureBox3.TabStop = false;
            // 
            // olvRecentMessage
            // 
            this.olvRecentMessage.AllColumns.Add(this.ocnOperate);
            this.olvRecentMessage.AllColumns.Add(this.ocnTitle);
            this.olvRecentMessage.AllColumns.Add(this.ocnCreateTime);
            this.olvRecentMessage.AllowSelectNullItem = false;
            this.olvRecentMessage.BackColor = System.Drawing.Color.White;
            this.olvRecentMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvRecentMessage.CellEditUseWholeCell = false;
            this.olvRecentMessage.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ocnOperate,
            this.ocnTitle,
            this.ocnCreateTime});
            this.olvRecentMessage.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvRecentMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvRecentMessage.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.olvRecentMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.olvRecentMessage.FullRowSelect = true;
            this.olvRecentMessage.GridLineStyle.HasLeftLine = false;
            this.olvRecentMessage.GridLineStyle.HasRightLine = false;
            this.olvRecentMessage.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.olvRecentMessage.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.olvRecentMessage.HeaderMaximumHeight = 30;
            this.olvRecentMessage.HeaderMinimumHeight = 30;
            this.olvRecentMessage.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.olvRecentMessage.HeaderWordWrap = true;
            this.olvRecentMessage.HideSelection = false;
            this.olvRecentMessage.LargeImageList = this.imageList1;
            this.olvRecentMessage.Location = new System.Drawing.Point(1, 0);
            this.olvRecentMessage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.olvRecentMessage.Name = "olvRecentMessage";
            this.olvRecentMessage.RowHeight = 40;
            this.olvRecentMessage.Scrollable = false;
            this.olvRecentMessage.SelectColumnsOnRightClick = false;
            this.olvRecentMessage.SelectColumnsOnRightClickBehaviour = ObjectListViewEx.ObjectListView.ColumnSelectBehaviour.None;
            this.olvRecentMessage.SelectedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(242)))), ((int)(((byte)(243)))));
            this.olvRecentMessage.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.olvRecentMessage.ShowGroups = false;
            this.olvRecentMessage.ShowHeaderInAllViews = false;
            this.olvRecentMessage.Size = new System.Drawing.Size(593, 375);
            this.olvRecentMessage.SmallImageList = this.imageList1;
            this.olvRecentMessage.TabIndex = 5;
            this.olvRecentMessage.UseCellFormatEvents = true;
            this.olvRecentMessage.UseCompatibleStateImageBehavior = false;
            this.olvRecentMessage.UseFiltering = true;
            this.olvRecentMessage.UseHotItem = true;
            this.olvRecentMessage.View = System.Windows.Forms.View.Details;
            this.olvRecentMessage.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvRecentMessage_CellClick);
            this.olvRecentMessage.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvRecentMessage_CellOver);
            this.olvRecentMessage.FormatCell += new System.EventHandler<ObjectListViewEx.FormatCellEventArgs>(this.olvRecentMessage_FormatCell);
            // 
            // ocnOperate
            // 
            this.ocnOperate.AspectName = "operate";
            this.ocnOperate.ForeColor = System.Drawing.Color.Empty;
            this.ocnOperate.ShowTextInHeader = false;
            this.ocnOperate.Text = "操作";
            this.ocnOperate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ocnOperate.Width = 30;
            // 
            // ocnTitle
            // 
            this.ocnTitle.AspectName = "title";
            this.ocnTitle.FillsFreeSpace = true;
            this.ocnTitle.ForeColor = System.Drawing.Color.Empty;
            this.ocnTitle.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.ocnTitle.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ocnTitle.ShowTextInHeader = false;
            this.ocnTitle.Text = "标题";
            this.ocnTitle.Width = 280;
            // 
            // ocnCreateTime
            // 
            this.ocnCreateTime.AspectName = "createTime";
            this.ocnCreateTime.ForeColor = System.Drawing.Color.Empty;
            this.ocnCreateTime.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.ocnCreateTime.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ocnCreateTime.ShowTextInHeader = false;
            this.ocnCreateTime.Text = "发送时间";
            this.ocnCreateTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ocnCreateTime.Width = 120;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "hasread.png");
            this.imageList1.Images.SetKeyName(1, "noread.png");
            // 
            // RecentMessagesCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlCtrl);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "RecentMessagesCtrl";
            this.Size = new System.Drawing.Size(595, 376);
            this.Load += new System.EventHandler(this.RecentMessagesCtrl_Load);
            this.SizeChanged += new System.EventHandler(this.RecentMessagesCtrl_SizeChanged);
            this.pnlCtrl.ResumeLayout(false);
            this.pnlFormLoading.ResumeLayout(false);
            this.pnlFormLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlNoData.ResumeLayout(false);
            this.pnlNoData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvRecentMessage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx pnlCtrl;
        private ObjectListViewEx.ObjectListView olvRecentMessage;
        private ObjectListViewEx.OLVColumn ocnTitle;
        private ObjectListViewEx.OLVColumn ocnCreateTime;
        private ObjectListViewEx.OLVColumn ocnOperate;
        private Comm.Controls.VCL.PanelEx pnlNoData;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private Comm.Controls.VCL.PanelRound pnlFormLoading;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ImageList imageList1;
    }
}
