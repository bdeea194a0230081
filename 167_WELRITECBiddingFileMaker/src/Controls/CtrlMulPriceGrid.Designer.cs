namespace WELRITEC.BiddingFileMaker.Controls {
    partial class CtrlMulPriceGrid {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.mulBidOpeningListGrid = new SourceGrid.Grid();
            this.SuspendLayout();
            // 
            // mulBidOpeningListGrid
            // 
            this.mulBidOpeningListGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mulBidOpeningListGrid.EnableSort = false;
            this.mulBidOpeningListGrid.Location = new System.Drawing.Point(0, 0);
            this.mulBidOpeningListGrid.Name = "mulBidOpeningListGrid";
            this.mulBidOpeningListGrid.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.mulBidOpeningListGrid.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            this.mulBidOpeningListGrid.Size = new System.Drawing.Size(805, 477);
            this.mulBidOpeningListGrid.TabIndex = 4;
            this.mulBidOpeningListGrid.TabStop = true;
            this.mulBidOpeningListGrid.ToolTipText = "";
            this.mulBidOpeningListGrid.Click += new System.EventHandler(this.grid1_Click);
            this.mulBidOpeningListGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grid1_MouseClick);
            // 
            // CtrlMulPriceGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mulBidOpeningListGrid);
            this.Name = "CtrlMulPriceGrid";
            this.Size = new System.Drawing.Size(805, 477);
            this.ResumeLayout(false);

        }

        #endregion

        private SourceGrid.Grid mulBidOpeningListGrid;

    }
}
