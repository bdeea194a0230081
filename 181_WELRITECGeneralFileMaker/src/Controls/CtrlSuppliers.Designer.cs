using ObjectListViewEx;

namespace WELRITEC.GeneralFileMaker.Controls
{
    partial class CtrlSuppliers
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private OLVColumn olvColumn1;
        private OLVColumn olvSupplierName;
        private OLVColumn olvApplyType;
        private OLVColumn olvEvaluationScore;
        private OLVColumn olvSortNo;
        private OLVColumn olvRecommonedStr;
        private OLVColumn olvWinTheBiddingStr;
        public FastObjectListView olvSupplier;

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
            this.olvSupplier = new ObjectListViewEx.FastObjectListView();
            this.olvColumn1 = new ObjectListViewEx.OLVColumn();
            this.olvSupplierName = new ObjectListViewEx.OLVColumn();
            this.olvApplyType = new ObjectListViewEx.OLVColumn();
            this.olvEvaluationScore = new ObjectListViewEx.OLVColumn();
            this.olvSortNo = new ObjectListViewEx.OLVColumn();
            this.olvRecommonedStr = new ObjectListViewEx.OLVColumn();
            this.olvWinTheBiddingStr = new ObjectListViewEx.OLVColumn();
            ((System.ComponentModel.ISupportInitialize)(this.olvSupplier)).BeginInit();
            this.SuspendLayout();
            // 
            // olvSupplier
            // 
            this.olvSupplier.AllColumns.Add(this.olvColumn1);
            this.olvSupplier.AllColumns.Add(this.olvSupplierName);
            this.olvSupplier.AllColumns.Add(this.olvApplyType);
            this.olvSupplier.AllColumns.Add(this.olvEvaluationScore);
            this.olvSupplier.AllColumns.Add(this.olvSortNo);
            this.olvSupplier.AllColumns.Add(this.olvRecommonedStr);
            this.olvSupplier.AllColumns.Add(this.olvWinTheBiddingStr);
            this.olvSupplier.AllowSelectNullItem = false;
            this.olvSupplier.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvSupplier.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn1,
            this.olvSupplierName,
            this.olvApplyType,
            this.olvEvaluationScore,
            this.olvSortNo,
            this.olvRecommonedStr,
            this.olvWinTheBiddingStr});
            this.olvSupplier.CopySelectionOnControlC = false;
            this.olvSupplier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvSupplier.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.olvSupplier.FullRowSelect = true;
            this.olvSupplier.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvSupplier.Location = new System.Drawing.Point(0, 0);
            this.olvSupplier.Name = "olvSupplier";
            this.olvSupplier.OwnerDraw = true;
            this.olvSupplier.RowHeight = 30;
            this.olvSupplier.ShowGroups = false;
            this.olvSupplier.Size = new System.Drawing.Size(953, 411);
            this.olvSupplier.TabIndex = 13;
            this.olvSupplier.UseCompatibleStateImageBehavior = false;
            this.olvSupplier.View = System.Windows.Forms.View.Details;
            this.olvSupplier.VirtualMode = true;
            // 
            // olvColumn1
            // 
            this.olvColumn1.Width = 0;
            // 
            // olvSupplierName
            // 
            this.olvSupplierName.AspectName = "SupplierName";
            this.olvSupplierName.FillsFreeSpace = true;
            this.olvSupplierName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvSupplierName.IsTileViewColumn = true;
            this.olvSupplierName.Text = "单位名称";
            this.olvSupplierName.Width = 300;
            // 
            // olvApplyType
            // 
            this.olvApplyType.AspectName = "ApplyTypeStr";
            this.olvApplyType.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvApplyType.Text = "单位类型";
            this.olvApplyType.Width = 250;
            // 
            // olvEvaluationScore
            // 
            this.olvEvaluationScore.AspectName = "EvaluationScore";
            this.olvEvaluationScore.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvEvaluationScore.Text = "最终得分";
            this.olvEvaluationScore.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvEvaluationScore.Width = 150;
            // 
            // olvSortNo
            // 
            this.olvSortNo.AspectName = "SortNo";
            this.olvSortNo.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvSortNo.Text = "排名";
            this.olvSortNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // olvRecommonedStr
            // 
            this.olvRecommonedStr.AspectName = "RecommonedStr";
            this.olvRecommonedStr.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvRecommonedStr.Text = "是否推荐";
            this.olvRecommonedStr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvRecommonedStr.Width = 80;
            // 
            // olvWinTheBiddingStr
            // 
            this.olvWinTheBiddingStr.AspectName = "WinTheBiddingStr";
            this.olvWinTheBiddingStr.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvWinTheBiddingStr.Text = "是否入围";
            this.olvWinTheBiddingStr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvWinTheBiddingStr.Width = 0;
            // 
            // CtrlSuppliers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.olvSupplier);
            this.Name = "CtrlSuppliers";
            this.Size = new System.Drawing.Size(953, 411);
            ((System.ComponentModel.ISupportInitialize)(this.olvSupplier)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
