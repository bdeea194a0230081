namespace WELRITEC.BidFileDataCheckV2.Controls
{
    partial class CtrlPriceInfo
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

        private void InitializeComponent()
        {
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            this.pnl_PriceInfoHeader = new CtrlCheckHead();
            this.pnl_PriceInfo = new System.Windows.Forms.Panel();
            this.olv_Price = new ObjectListViewEx.ObjectListView();
            this.clmSortNo = new ObjectListViewEx.OLVColumn();
            this.clmName = new ObjectListViewEx.OLVColumn();
            this.clmValue = new ObjectListViewEx.OLVColumn();
            this.headerFormatStyle1 = new ObjectListViewEx.HeaderFormatStyle();
            this.pnl_PriceInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olv_Price)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_PriceInfoHeader
            // 
            this.pnl_PriceInfoHeader.CheckItemName = "03投标报价";
            this.pnl_PriceInfoHeader.CheckResult = "请仔细核对您的报价！";
            this.pnl_PriceInfoHeader.CheckResultForceColor = System.Drawing.Color.FromArgb(255, 153, 0);
            this.pnl_PriceInfoHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_PriceInfoHeader.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnl_PriceInfoHeader.IsResultWarning = false;
            this.pnl_PriceInfoHeader.Location = new System.Drawing.Point(0, 0);
            this.pnl_PriceInfoHeader.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_PriceInfoHeader.Name = "pnl_PriceInfoHeader";
            this.pnl_PriceInfoHeader.Size = new System.Drawing.Size(768, 40);
            this.pnl_PriceInfoHeader.TabIndex = 0;
            this.pnl_PriceInfoHeader.EventShowOrHideDetails += new CtrlCheckHead.ShowOrHideDetails(this.pnl_PriceInfoHeader_EventShowOrHideDetails);
            // 
            // pnl_PriceInfo
            // 
            this.pnl_PriceInfo.Controls.Add(this.olv_Price);
            this.pnl_PriceInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_PriceInfo.Location = new System.Drawing.Point(0, 40);
            this.pnl_PriceInfo.Margin = new System.Windows.Forms.Padding(0);
            this.pnl_PriceInfo.Name = "pnl_PriceInfo";
            this.pnl_PriceInfo.Size = new System.Drawing.Size(768, 121);
            this.pnl_PriceInfo.TabIndex = 117;
            // 
            // olv_Price
            // 
            this.olv_Price.AllColumns.Add(this.clmSortNo);
            this.olv_Price.AllColumns.Add(this.clmName);
            this.olv_Price.AllColumns.Add(this.clmValue);
            this.olv_Price.AllowSelectNullItem = false;
            this.olv_Price.AlternateRowBackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.olv_Price.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olv_Price.CellEditUseWholeCell = false;
            this.olv_Price.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmSortNo,
            this.clmName,
            this.clmValue});
            this.olv_Price.Cursor = System.Windows.Forms.Cursors.Default;
            this.olv_Price.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olv_Price.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olv_Price.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olv_Price.FullRowSelect = true;
            this.olv_Price.GridLineStyle.HasBottomLine = false;
            this.olv_Price.GridLineStyle.HasLeftLine = false;
            this.olv_Price.GridLineStyle.HasRightLine = false;
            this.olv_Price.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.olv_Price.HeaderMaximumHeight = 35;
            this.olv_Price.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olv_Price.HideSelection = false;
            this.olv_Price.Location = new System.Drawing.Point(0, 0);
            this.olv_Price.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.olv_Price.Name = "olv_Price";
            this.olv_Price.RowHeight = 35;
            this.olv_Price.SelectedBackColor = System.Drawing.Color.FromArgb(238, 242, 243);
            this.olv_Price.SelectedForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olv_Price.ShowGroups = false;
            this.olv_Price.ShowItemToolTips = true;
            this.olv_Price.Size = new System.Drawing.Size(768, 121);
            this.olv_Price.TabIndex = 98;
            this.olv_Price.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(238, 242, 243);
            this.olv_Price.UnfocusedSelectedForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olv_Price.UseAlternatingBackColors = true;
            this.olv_Price.UseCellFormatEvents = true;
            this.olv_Price.UseCompatibleStateImageBehavior = false;
            this.olv_Price.View = System.Windows.Forms.View.Details;
            this.olv_Price.Visible = false;
            this.olv_Price.FormatCell += new System.EventHandler<ObjectListViewEx.FormatCellEventArgs>(this.olv_Price_FormatCell);
            // 
            // clmSortNo
            // 
            this.clmSortNo.AspectName = "SortNo";
            this.clmSortNo.ForeColor = System.Drawing.Color.Empty;
            this.clmSortNo.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmSortNo.Text = "序号";
            this.clmSortNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmSortNo.Width = 50;
            // 
            // clmName
            // 
            this.clmName.AspectName = "Name";
            this.clmName.ForeColor = System.Drawing.Color.Empty;
            this.clmName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmName.Text = "报价项名称";
            this.clmName.Width = 120;
            this.clmName.WordWrap = true;
            // 
            // clmValue
            // 
            this.clmValue.AspectName = "Value";
            this.clmValue.FillsFreeSpace = true;
            this.clmValue.ForeColor = System.Drawing.Color.Empty;
            this.clmValue.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.clmValue.Text = "报价项值";
            // 
            // headerFormatStyle1
            // 
            this.headerFormatStyle1.Hot = headerStateStyle1;
            this.headerFormatStyle1.Normal = headerStateStyle2;
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // CtrlPriceInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnl_PriceInfo);
            this.Controls.Add(this.pnl_PriceInfoHeader);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlPriceInfo";
            this.Size = new System.Drawing.Size(768, 161);
            this.pnl_PriceInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olv_Price)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CtrlCheckHead pnl_PriceInfoHeader;
        private System.Windows.Forms.Panel pnl_PriceInfo;
        private ObjectListViewEx.ObjectListView olv_Price;
        private ObjectListViewEx.OLVColumn clmSortNo;
        private ObjectListViewEx.OLVColumn clmName;
        private ObjectListViewEx.OLVColumn clmValue;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
    }
}
