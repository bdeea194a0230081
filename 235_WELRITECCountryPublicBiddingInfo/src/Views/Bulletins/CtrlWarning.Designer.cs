namespace WELRITEC.CountryPublicBiddingInfo.Views.Bulletins
{
    partial class CtrlWarning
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
            this.components = new System.ComponentModel.Container();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlWarning));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.olvCandidate = new ObjectListViewEx.ObjectListView();
            this.olvAddHeaderHeight = new ObjectListViewEx.OLVColumn();
            this.olvWinCandidateOrder = new ObjectListViewEx.OLVColumn();
            this.olvWinCandidateName = new ObjectListViewEx.OLVColumn();
            this.olvBidPriceWidthUnit = new ObjectListViewEx.OLVColumn();
            this.olvWarning = new ObjectListViewEx.OLVColumn();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
            this.pnlContent = new Comm.Controls.VCL.PanelEx();
            this.olvResult = new ObjectListViewEx.ObjectListView();
            this.olvColumn1 = new ObjectListViewEx.OLVColumn();
            this.olvRowNum = new ObjectListViewEx.OLVColumn();
            this.olvBidderNameResult = new ObjectListViewEx.OLVColumn();
            this.olvWinPriceWidthUintResult = new ObjectListViewEx.OLVColumn();
            this.olvWarningResult = new ObjectListViewEx.OLVColumn();
            this.pnlTop = new Comm.Controls.VCL.PanelEx();
            this.lblTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.olvCandidate)).BeginInit();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvResult)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // olvCandidate
            // 
            this.olvCandidate.AllowSelectNullItem = false;
            this.olvCandidate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvCandidate.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvAddHeaderHeight,
            this.olvWinCandidateOrder,
            this.olvWinCandidateName,
            this.olvBidPriceWidthUnit,
            this.olvWarning});
            this.olvCandidate.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvCandidate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.olvCandidate.GridLines = true;
            this.olvCandidate.GridLineStyle.HasLeftLine = false;
            this.olvCandidate.GridLineStyle.HasTopLine = false;
            this.olvCandidate.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.olvCandidate.HeaderFormatStyle = this.headerFormatStyle;
            this.olvCandidate.HeaderMaximumHeight = 39;
            this.olvCandidate.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvCandidate.HeaderUsesThemes = false;
            this.olvCandidate.HideSelection = false;
            this.olvCandidate.IncludeColumnHeadersInCopy = true;
            this.olvCandidate.Location = new System.Drawing.Point(22, 6);
            this.olvCandidate.Name = "olvCandidate";
            this.olvCandidate.OwnerDraw = true;
            this.olvCandidate.RowHeight = 36;
            this.olvCandidate.SelectColumnsOnRightClickBehaviour = ObjectListViewEx.ObjectListView.ColumnSelectBehaviour.Submenu;
            this.olvCandidate.ShowGroups = false;
            this.olvCandidate.ShowHeaderInAllViews = false;
            this.olvCandidate.ShowImagesOnSubItems = true;
            this.olvCandidate.ShowItemToolTips = true;
            this.olvCandidate.Size = new System.Drawing.Size(528, 55);
            this.olvCandidate.SmallImageList = this.imageListSmall;
            this.olvCandidate.SortGroupItemsByPrimaryColumn = false;
            this.olvCandidate.TabIndex = 2;
            this.olvCandidate.UseCellFormatEvents = true;
            this.olvCandidate.UseCompatibleStateImageBehavior = false;
            this.olvCandidate.UseCustomSelectionColors = true;
            this.olvCandidate.View = System.Windows.Forms.View.Details;
            this.olvCandidate.CellOver += new System.EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvCandidate_CellOver);
            // 
            // olvAddHeaderHeight
            // 
            this.olvAddHeaderHeight.CellPadding = null;
            this.olvAddHeaderHeight.IsEditable = false;
            this.olvAddHeaderHeight.IsHeaderVertical = true;
            this.olvAddHeaderHeight.MaximumWidth = 0;
            this.olvAddHeaderHeight.MinimumWidth = 0;
            this.olvAddHeaderHeight.Text = "                          ";
            this.olvAddHeaderHeight.Width = 0;
            // 
            // olvWinCandidateOrder
            // 
            this.olvWinCandidateOrder.AspectName = "WinCandidateOrder";
            this.olvWinCandidateOrder.CellPadding = null;
            this.olvWinCandidateOrder.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvWinCandidateOrder.MinimumWidth = 0;
            this.olvWinCandidateOrder.Text = "排名";
            this.olvWinCandidateOrder.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // olvWinCandidateName
            // 
            this.olvWinCandidateName.AspectName = "WinCandidateName";
            this.olvWinCandidateName.CellPadding = null;
            this.olvWinCandidateName.FillsFreeSpace = true;
            this.olvWinCandidateName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvWinCandidateName.MinimumWidth = 100;
            this.olvWinCandidateName.Text = "候选人名称";
            this.olvWinCandidateName.Width = 231;
            // 
            // olvBidPriceWidthUnit
            // 
            this.olvBidPriceWidthUnit.AspectName = "BidPriceWidthUnit";
            this.olvBidPriceWidthUnit.CellPadding = null;
            this.olvBidPriceWidthUnit.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvBidPriceWidthUnit.MinimumWidth = 0;
            this.olvBidPriceWidthUnit.Text = "投标报价";
            this.olvBidPriceWidthUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvBidPriceWidthUnit.Width = 250;
            // 
            // olvWarning
            // 
            this.olvWarning.CellPadding = null;
            this.olvWarning.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvWarning.MaximumWidth = 40;
            this.olvWarning.MinimumWidth = 40;
            this.olvWarning.Text = "";
            this.olvWarning.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvWarning.Width = 40;
            // 
            // headerFormatStyle
            // 
            this.headerFormatStyle.Hot = headerStateStyle1;
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // imageListSmall
            // 
            this.imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSmall.ImageStream")));
            this.imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSmall.Images.SetKeyName(0, "warning32.png");
            // 
            // pnlContent
            // 
            this.pnlContent.AutoSize = true;
            this.pnlContent.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            this.pnlContent.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlContent.Controls.Add(this.olvCandidate);
            this.pnlContent.Controls.Add(this.olvResult);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlContent.Location = new System.Drawing.Point(0, 29);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new System.Windows.Forms.Padding(1);
            this.pnlContent.Size = new System.Drawing.Size(592, 144);
            this.pnlContent.TabIndex = 94;
            this.pnlContent.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlContent_Paint);
            // 
            // olvResult
            // 
            this.olvResult.AllowSelectNullItem = false;
            this.olvResult.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn1,
            this.olvRowNum,
            this.olvBidderNameResult,
            this.olvWinPriceWidthUintResult,
            this.olvWarningResult});
            this.olvResult.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvResult.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.olvResult.GridLines = true;
            this.olvResult.GridLineStyle.HasLeftLine = false;
            this.olvResult.GridLineStyle.HasTopLine = false;
            this.olvResult.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(227)))), ((int)(((byte)(227)))));
            this.olvResult.HeaderFormatStyle = this.headerFormatStyle;
            this.olvResult.HeaderMaximumHeight = 39;
            this.olvResult.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvResult.HeaderUsesThemes = false;
            this.olvResult.HideSelection = false;
            this.olvResult.IncludeColumnHeadersInCopy = true;
            this.olvResult.Location = new System.Drawing.Point(4, 82);
            this.olvResult.Name = "olvResult";
            this.olvResult.RowHeight = 36;
            this.olvResult.SelectColumnsOnRightClickBehaviour = ObjectListViewEx.ObjectListView.ColumnSelectBehaviour.Submenu;
            this.olvResult.ShowGroups = false;
            this.olvResult.ShowHeaderInAllViews = false;
            this.olvResult.ShowImagesOnSubItems = true;
            this.olvResult.ShowItemToolTips = true;
            this.olvResult.Size = new System.Drawing.Size(560, 58);
            this.olvResult.SmallImageList = this.imageListSmall;
            this.olvResult.SortGroupItemsByPrimaryColumn = false;
            this.olvResult.TabIndex = 3;
            this.olvResult.UseCellFormatEvents = true;
            this.olvResult.UseCompatibleStateImageBehavior = false;
            this.olvResult.UseCustomSelectionColors = true;
            this.olvResult.View = System.Windows.Forms.View.Details;
            // 
            // olvColumn1
            // 
            this.olvColumn1.CellPadding = null;
            this.olvColumn1.IsEditable = false;
            this.olvColumn1.IsHeaderVertical = true;
            this.olvColumn1.MaximumWidth = 0;
            this.olvColumn1.MinimumWidth = 0;
            this.olvColumn1.Text = "                          ";
            this.olvColumn1.Width = 0;
            // 
            // olvRowNum
            // 
            this.olvRowNum.AspectName = "";
            this.olvRowNum.CellPadding = null;
            this.olvRowNum.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvRowNum.MinimumWidth = 0;
            this.olvRowNum.Text = "序号";
            this.olvRowNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // olvBidderNameResult
            // 
            this.olvBidderNameResult.AspectName = "BidderName";
            this.olvBidderNameResult.CellPadding = null;
            this.olvBidderNameResult.FillsFreeSpace = true;
            this.olvBidderNameResult.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvBidderNameResult.MinimumWidth = 100;
            this.olvBidderNameResult.Text = "中标人名称";
            this.olvBidderNameResult.Width = 170;
            // 
            // olvWinPriceWidthUintResult
            // 
            this.olvWinPriceWidthUintResult.AspectName = "WinPriceWidthUint";
            this.olvWinPriceWidthUintResult.CellPadding = null;
            this.olvWinPriceWidthUintResult.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvWinPriceWidthUintResult.MinimumWidth = 0;
            this.olvWinPriceWidthUintResult.Text = "中标价格";
            this.olvWinPriceWidthUintResult.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvWinPriceWidthUintResult.Width = 250;
            // 
            // olvWarningResult
            // 
            this.olvWarningResult.CellPadding = null;
            this.olvWarningResult.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvWarningResult.MaximumWidth = 40;
            this.olvWarningResult.MinimumWidth = 40;
            this.olvWarningResult.Text = "";
            this.olvWarningResult.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvWarningResult.Width = 40;
            // 
            // pnlTop
            // 
            this.pnlTop.AutoScroll = true;
            this.pnlTop.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlTop.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlTop.Controls.Add(this.lblTitle);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.pnlTop.Size = new System.Drawing.Size(592, 29);
            this.pnlTop.TabIndex = 95;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(50)))), ((int)(((byte)(50)))));
            this.lblTitle.Location = new System.Drawing.Point(3, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(585, 24);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "标段包名称1：";
            // 
            // CtrlWarning
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlTop);
            this.Name = "CtrlWarning";
            this.Size = new System.Drawing.Size(592, 198);
            this.Load += new System.EventHandler(this.CtrlWarning_Load);
            ((System.ComponentModel.ISupportInitialize)(this.olvCandidate)).EndInit();
            this.pnlContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvResult)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private ObjectListViewEx.ObjectListView olvCandidate;
        private ObjectListViewEx.OLVColumn olvAddHeaderHeight;
        private ObjectListViewEx.OLVColumn olvWinCandidateOrder;
        private ObjectListViewEx.OLVColumn olvWinCandidateName;
        private ObjectListViewEx.OLVColumn olvBidPriceWidthUnit;
        private Comm.Controls.VCL.PanelEx pnlContent;
        private ObjectListViewEx.ObjectListView olvResult;
        private ObjectListViewEx.OLVColumn olvColumn1;
        private ObjectListViewEx.OLVColumn olvRowNum;
        private ObjectListViewEx.OLVColumn olvBidderNameResult;
        private ObjectListViewEx.OLVColumn olvWinPriceWidthUintResult;
        private Comm.Controls.VCL.PanelEx pnlTop;
        private System.Windows.Forms.Label lblTitle;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        private System.Windows.Forms.ImageList imageListSmall;
        private ObjectListViewEx.OLVColumn olvWarningResult;
        private ObjectListViewEx.OLVColumn olvWarning;
    }
}
