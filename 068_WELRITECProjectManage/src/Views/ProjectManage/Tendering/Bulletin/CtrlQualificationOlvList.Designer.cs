namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin
{
    partial class CtrlQualificationOlvList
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlQualificationOlvList));
            this.olvQualificationList = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.picLoadingQualificationList = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.olvQualificationList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoadingQualificationList)).BeginInit();
            this.SuspendLayout();
            // 
            // olvQualificationList
            // 
            this.olvQualificationList.AllowSelectNullItem = true;
            this.olvQualificationList.AlternateRowBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.olvQualificationList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvQualificationList.CellEditActivation = ObjectListViewEx.ObjectListView.CellEditActivateMode.SingleClick;
            this.olvQualificationList.CellEditUseWholeCell = false;
            this.olvQualificationList.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvQualificationList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvQualificationList.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvQualificationList.FullRowSelect = true;
            this.olvQualificationList.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvQualificationList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvQualificationList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvQualificationList.HideSelection = false;
            this.olvQualificationList.Location = new System.Drawing.Point(0, 0);
            this.olvQualificationList.MultiSelect = false;
            this.olvQualificationList.Name = "olvQualificationList";
            this.olvQualificationList.RowHeight = 40;
            this.olvQualificationList.SelectedBackColor = System.Drawing.Color.PeachPuff;
            this.olvQualificationList.SelectedForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(154)))), ((int)(((byte)(248)))));
            this.olvQualificationList.ShowGroups = false;
            this.olvQualificationList.ShowSortIndicators = false;
            this.olvQualificationList.Size = new System.Drawing.Size(542, 235);
            this.olvQualificationList.TabIndex = 89;
            this.olvQualificationList.UseAlternatingBackColors = true;
            this.olvQualificationList.UseCompatibleStateImageBehavior = false;
            this.olvQualificationList.View = System.Windows.Forms.View.Details;
            this.olvQualificationList.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvQualificationList_CellClick);
            this.olvQualificationList.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvQualificationList_CellOver);
            this.olvQualificationList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.olvQualificationList_ItemChecked);
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(239)))), ((int)(((byte)(247)))));
            headerStateStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(239)))), ((int)(((byte)(247)))));
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // picLoadingQualificationList
            // 
            this.picLoadingQualificationList.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picLoadingQualificationList.BackColor = System.Drawing.Color.Transparent;
            this.picLoadingQualificationList.Image = ((System.Drawing.Image)(resources.GetObject("picLoadingQualificationList.Image")));
            this.picLoadingQualificationList.Location = new System.Drawing.Point(255, 101);
            this.picLoadingQualificationList.Name = "picLoadingQualificationList";
            this.picLoadingQualificationList.Size = new System.Drawing.Size(32, 32);
            this.picLoadingQualificationList.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLoadingQualificationList.TabIndex = 131;
            this.picLoadingQualificationList.TabStop = false;
            this.picLoadingQualificationList.Visible = false;
            // 
            // CtrlQualificationOlvList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.picLoadingQualificationList);
            this.Controls.Add(this.olvQualificationList);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "CtrlQualificationOlvList";
            this.Size = new System.Drawing.Size(542, 235);
            ((System.ComponentModel.ISupportInitialize)(this.olvQualificationList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLoadingQualificationList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ObjectListViewEx.ObjectListView olvQualificationList;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        private System.Windows.Forms.PictureBox picLoadingQualificationList;
    }
}
