namespace WELRITEC.QueryClarifyForPM.Views.ClarifyForProject.CtrlMyQuestions
{
    partial class CtrlQuestionView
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlQuestionView));
            this.objectListView1 = new ObjectListViewEx.ObjectListView();
            this.olvStatus = new ObjectListViewEx.OLVColumn();
            this.olvTitle = new ObjectListViewEx.OLVColumn();
            this.olvCreateTime = new ObjectListViewEx.OLVColumn();
            this.olvOperation = new ObjectListViewEx.OLVColumn();
            this.columnImageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objectListView1)).BeginInit();
            this.SuspendLayout();
            // 
            // objectListView1
            // 
            this.objectListView1.AllColumns.Add(this.olvStatus);
            this.objectListView1.AllColumns.Add(this.olvTitle);
            this.objectListView1.AllColumns.Add(this.olvCreateTime);
            this.objectListView1.AllColumns.Add(this.olvOperation);
            this.objectListView1.AllowSelectNullItem = false;
            this.objectListView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.objectListView1.CellEditUseWholeCell = false;
            this.objectListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvStatus,
            this.olvTitle,
            this.olvCreateTime,
            this.olvOperation});
            this.objectListView1.Cursor = System.Windows.Forms.Cursors.Default;
            this.objectListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.objectListView1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.objectListView1.GridLineStyle.HasLeftLine = false;
            this.objectListView1.GridLineStyle.HasRightLine = false;
            this.objectListView1.GridLineStyle.HasTopLine = false;
            this.objectListView1.GridLineStyle.LineColor = System.Drawing.Color.Gainsboro;
            this.objectListView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.objectListView1.HideSelection = false;
            this.objectListView1.Location = new System.Drawing.Point(0, 0);
            this.objectListView1.Margin = new System.Windows.Forms.Padding(0);
            this.objectListView1.Name = "objectListView1";
            this.objectListView1.RowHeight = 45;
            this.objectListView1.ShowGroups = false;
            this.objectListView1.Size = new System.Drawing.Size(997, 488);
            this.objectListView1.TabIndex = 1;
            this.objectListView1.UseCellFormatEvents = true;
            this.objectListView1.UseCompatibleStateImageBehavior = false;
            this.objectListView1.View = System.Windows.Forms.View.Details;
            this.objectListView1.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.objectListView1_CellClick);
            this.objectListView1.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.objectListView1_CellOver);
            this.objectListView1.FormatCell += new System.EventHandler<ObjectListViewEx.FormatCellEventArgs>(this.objectListView1_FormatCell);
            // 
            // olvStatus
            // 
            this.olvStatus.AspectName = "";
            this.olvStatus.ForeColor = System.Drawing.Color.Empty;
            this.olvStatus.Width = 70;
            // 
            // olvTitle
            // 
            this.olvTitle.AspectName = "Title";
            this.olvTitle.FillsFreeSpace = true;
            this.olvTitle.ForeColor = System.Drawing.Color.Empty;
            this.olvTitle.Width = 700;
            // 
            // olvCreateTime
            // 
            this.olvCreateTime.AspectName = "";
            this.olvCreateTime.ForeColor = System.Drawing.Color.Empty;
            this.olvCreateTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvCreateTime.Width = 300;
            // 
            // olvOperation
            // 
            this.olvOperation.AspectName = "";
            this.olvOperation.ForeColor = System.Drawing.Color.Empty;
            this.olvOperation.HeaderImageKey = "(无)";
            this.olvOperation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvOperation.Width = 100;
            // 
            // columnImageList
            // 
            this.columnImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("columnImageList.ImageStream")));
            this.columnImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.columnImageList.Images.SetKeyName(0, "chakan");
            this.columnImageList.Images.SetKeyName(1, "chaKanHuiFu8_8.png");
            this.columnImageList.Images.SetKeyName(2, "chaKanHuiFu16_16.png");
            this.columnImageList.Images.SetKeyName(3, "send2x");
            this.columnImageList.Images.SetKeyName(4, "send3x");
            this.columnImageList.Images.SetKeyName(5, "HuiFu");
            // 
            // CtrlQuestionView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.objectListView1);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtrlQuestionView";
            this.Size = new System.Drawing.Size(997, 488);
            ((System.ComponentModel.ISupportInitialize)(this.objectListView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ObjectListViewEx.OLVColumn olvStatus;
        private ObjectListViewEx.OLVColumn olvTitle;
        private ObjectListViewEx.OLVColumn olvCreateTime;
        private ObjectListViewEx.OLVColumn olvOperation;
        public ObjectListViewEx.ObjectListView objectListView1;
        private System.Windows.Forms.ImageList columnImageList;
    }
}
