namespace WELRITEC.NonTenderQuotedPrice.View.Controls
{
    partial class CtrlMaterialDetails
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
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            this.palFileOperation = new Comm.Controls.VCL.PanelEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelRTip = new Comm.Controls.VCL.LabelRound();
            this.labelRound2 = new Comm.Controls.VCL.LabelRound();
            this.lRCurrency = new Comm.Controls.VCL.LabelRound();
            this.LRComSign = new Comm.Controls.VCL.LabelRound();
            this.LRImportExcel = new Comm.Controls.VCL.LabelRound();
            this.LRExportExcel = new Comm.Controls.VCL.LabelRound();
            this.palFileList = new Comm.Controls.VCL.PanelEx();
            this.olvSubjectInfo = new ObjectListViewEx.ObjectListView();
            this.colIndex = new ObjectListViewEx.OLVColumn();
            this.colPurchaseDesc = new ObjectListViewEx.OLVColumn();
            this.colPurchaseNo = new ObjectListViewEx.OLVColumn();
            this.colPurchaseType = new ObjectListViewEx.OLVColumn();
            this.olvQuantity = new ObjectListViewEx.OLVColumn();
            this.olvUnit = new ObjectListViewEx.OLVColumn();
            this.olvTaxRate = new ObjectListViewEx.OLVColumn();
            this.olvFileName = new ObjectListViewEx.OLVColumn();
            this.olvTaxUnitPrice = new ObjectListViewEx.OLVColumn();
            this.olvSingleTotalOfferPrice = new ObjectListViewEx.OLVColumn();
            this.olvFastestDeliveryDate = new ObjectListViewEx.OLVColumn();
            this.olvDeliveryDate = new ObjectListViewEx.OLVColumn();
            this.olvBuyersName = new ObjectListViewEx.OLVColumn();
            this.olvDeliveryAreaName = new ObjectListViewEx.OLVColumn();
            this.olvRemark = new ObjectListViewEx.OLVColumn();
            this.headerFormatStyle2 = new ObjectListViewEx.HeaderFormatStyle();
            this.ExportFileLoding = new Comm.Controls.Asynchronous.AsynchLoader();
            this.ctrlFileUpAndDowm = new CtrlFileUpAndDowm();
            this.palFileOperation.SuspendLayout();
            this.panel1.SuspendLayout();
            this.palFileList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvSubjectInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // palFileOperation
            // 
            this.palFileOperation.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(228, 228, 228);
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.palFileOperation.BorderRenderStyle = tBorderRenderStyle1;
            this.palFileOperation.Controls.Add(this.panel1);
            this.palFileOperation.Cursor = System.Windows.Forms.Cursors.Default;
            this.palFileOperation.Dock = System.Windows.Forms.DockStyle.Top;
            this.palFileOperation.Location = new System.Drawing.Point(0, 0);
            this.palFileOperation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.palFileOperation.Name = "palFileOperation";
            this.palFileOperation.Padding = new System.Windows.Forms.Padding(1);
            this.palFileOperation.Size = new System.Drawing.Size(885, 40);
            this.palFileOperation.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelRTip);
            this.panel1.Controls.Add(this.labelRound2);
            this.panel1.Controls.Add(this.lRCurrency);
            this.panel1.Controls.Add(this.LRComSign);
            this.panel1.Controls.Add(this.LRImportExcel);
            this.panel1.Controls.Add(this.LRExportExcel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(20, 0, 10, 0);
            this.panel1.Size = new System.Drawing.Size(883, 38);
            this.panel1.TabIndex = 5;
            // 
            // labelRTip
            // 
            this.labelRTip.AutoEllipsis = true;
            this.labelRTip.BackColor = System.Drawing.Color.White;
            this.labelRTip.BorderColor = System.Drawing.Color.White;
            this.labelRTip.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelRTip.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelRTip.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelRTip.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.labelRTip.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelRTip.Location = new System.Drawing.Point(328, 0);
            this.labelRTip.Name = "labelRTip";
            this.labelRTip.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.labelRTip.Radius = 3;
            this.labelRTip.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labelRTip.Size = new System.Drawing.Size(270, 38);
            this.labelRTip.TabIndex = 2;
            this.labelRTip.Text = "请填写含税单价、最快交货日期信息完成报价！";
            this.labelRTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRound2
            // 
            this.labelRound2.BackColor = System.Drawing.Color.White;
            this.labelRound2.BorderColor = System.Drawing.Color.White;
            this.labelRound2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelRound2.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelRound2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.labelRound2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.labelRound2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelRound2.Location = new System.Drawing.Point(785, 0);
            this.labelRound2.Name = "labelRound2";
            this.labelRound2.Radius = 3;
            this.labelRound2.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.labelRound2.Size = new System.Drawing.Size(44, 38);
            this.labelRound2.TabIndex = 4;
            this.labelRound2.Text = "币种：";
            this.labelRound2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lRCurrency
            // 
            this.lRCurrency.BackColor = System.Drawing.Color.White;
            this.lRCurrency.BorderColor = System.Drawing.Color.White;
            this.lRCurrency.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lRCurrency.Dock = System.Windows.Forms.DockStyle.Right;
            this.lRCurrency.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lRCurrency.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.lRCurrency.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lRCurrency.Location = new System.Drawing.Point(829, 0);
            this.lRCurrency.Name = "lRCurrency";
            this.lRCurrency.Radius = 3;
            this.lRCurrency.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lRCurrency.Size = new System.Drawing.Size(44, 38);
            this.lRCurrency.TabIndex = 3;
            this.lRCurrency.Text = "人民币";
            this.lRCurrency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LRComSign
            // 
            this.LRComSign.BackColor = System.Drawing.Color.White;
            this.LRComSign.BorderColor = System.Drawing.Color.White;
            this.LRComSign.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LRComSign.Dock = System.Windows.Forms.DockStyle.Left;
            this.LRComSign.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LRComSign.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.LRComSign.Image = Properties.Resources.synthesis;
            this.LRComSign.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LRComSign.Location = new System.Drawing.Point(236, 0);
            this.LRComSign.Name = "LRComSign";
            this.LRComSign.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LRComSign.Radius = 3;
            this.LRComSign.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.LRComSign.Size = new System.Drawing.Size(92, 38);
            this.LRComSign.TabIndex = 2;
            this.LRComSign.Text = "查看报价单";
            this.LRComSign.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LRComSign.Visible = false;
            this.LRComSign.Click += new System.EventHandler(this.LRComSign_Click);
            // 
            // LRImportExcel
            // 
            this.LRImportExcel.BackColor = System.Drawing.Color.White;
            this.LRImportExcel.BorderColor = System.Drawing.Color.White;
            this.LRImportExcel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LRImportExcel.Dock = System.Windows.Forms.DockStyle.Left;
            this.LRImportExcel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LRImportExcel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.LRImportExcel.Image = Properties.Resources.Import;
            this.LRImportExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LRImportExcel.Location = new System.Drawing.Point(128, 0);
            this.LRImportExcel.Name = "LRImportExcel";
            this.LRImportExcel.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LRImportExcel.Radius = 3;
            this.LRImportExcel.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.LRImportExcel.Size = new System.Drawing.Size(108, 38);
            this.LRImportExcel.TabIndex = 2;
            this.LRImportExcel.Text = "导入Excel文件";
            this.LRImportExcel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LRImportExcel.Click += new System.EventHandler(this.LRImportExcel_Click);
            // 
            // LRExportExcel
            // 
            this.LRExportExcel.BackColor = System.Drawing.Color.White;
            this.LRExportExcel.BorderColor = System.Drawing.Color.White;
            this.LRExportExcel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LRExportExcel.Dock = System.Windows.Forms.DockStyle.Left;
            this.LRExportExcel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.LRExportExcel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.LRExportExcel.Image = Properties.Resources.export;
            this.LRExportExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LRExportExcel.Location = new System.Drawing.Point(20, 0);
            this.LRExportExcel.Name = "LRExportExcel";
            this.LRExportExcel.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LRExportExcel.Radius = 3;
            this.LRExportExcel.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.LRExportExcel.Size = new System.Drawing.Size(108, 38);
            this.LRExportExcel.TabIndex = 2;
            this.LRExportExcel.Text = "导出Excel文件";
            this.LRExportExcel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LRExportExcel.Click += new System.EventHandler(this.LRExportExcel_Click);
            // 
            // palFileList
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.FromArgb(228, 228, 228);
            tBorderRenderStyle2.LineWidth = 1F;
            this.palFileList.BorderRenderStyle = tBorderRenderStyle2;
            this.palFileList.Controls.Add(this.olvSubjectInfo);
            this.palFileList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.palFileList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palFileList.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.palFileList.Location = new System.Drawing.Point(0, 40);
            this.palFileList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.palFileList.Name = "palFileList";
            this.palFileList.Padding = new System.Windows.Forms.Padding(1);
            this.palFileList.Size = new System.Drawing.Size(885, 466);
            this.palFileList.TabIndex = 3;
            // 
            // olvSubjectInfo
            // 
            this.olvSubjectInfo.AllColumns.Add(this.colIndex);
            this.olvSubjectInfo.AllColumns.Add(this.colPurchaseDesc);
            this.olvSubjectInfo.AllColumns.Add(this.colPurchaseNo);
            this.olvSubjectInfo.AllColumns.Add(this.colPurchaseType);
            this.olvSubjectInfo.AllColumns.Add(this.olvQuantity);
            this.olvSubjectInfo.AllColumns.Add(this.olvUnit);
            this.olvSubjectInfo.AllColumns.Add(this.olvTaxRate);
            this.olvSubjectInfo.AllColumns.Add(this.olvFileName);
            this.olvSubjectInfo.AllColumns.Add(this.olvTaxUnitPrice);
            this.olvSubjectInfo.AllColumns.Add(this.olvSingleTotalOfferPrice);
            this.olvSubjectInfo.AllColumns.Add(this.olvFastestDeliveryDate);
            this.olvSubjectInfo.AllColumns.Add(this.olvDeliveryDate);
            this.olvSubjectInfo.AllColumns.Add(this.olvBuyersName);
            this.olvSubjectInfo.AllColumns.Add(this.olvDeliveryAreaName);
            this.olvSubjectInfo.AllColumns.Add(this.olvRemark);
            this.olvSubjectInfo.AllowSelectNullItem = false;
            this.olvSubjectInfo.AlternateRowBackColor = System.Drawing.Color.White;
            this.olvSubjectInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvSubjectInfo.CellEditActivation = ObjectListViewEx.ObjectListView.CellEditActivateMode.SingleClick;
            this.olvSubjectInfo.CellEditUseWholeCell = false;
            this.olvSubjectInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colIndex,
            this.colPurchaseDesc,
            this.colPurchaseNo,
            this.colPurchaseType,
            this.olvQuantity,
            this.olvUnit,
            this.olvTaxRate,
            this.olvFileName,
            this.olvTaxUnitPrice,
            this.olvSingleTotalOfferPrice,
            this.olvFastestDeliveryDate,
            this.olvDeliveryDate,
            this.olvBuyersName,
            this.olvDeliveryAreaName,
            this.olvRemark});
            this.olvSubjectInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvSubjectInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvSubjectInfo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvSubjectInfo.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvSubjectInfo.FullRowSelect = true;
            this.olvSubjectInfo.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.olvSubjectInfo.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.olvSubjectInfo.HeaderFormatStyle = this.headerFormatStyle2;
            this.olvSubjectInfo.HeaderMaximumHeight = 30;
            this.olvSubjectInfo.HeaderMinimumHeight = 30;
            this.olvSubjectInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvSubjectInfo.HideSelection = false;
            this.olvSubjectInfo.Location = new System.Drawing.Point(1, 1);
            this.olvSubjectInfo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.olvSubjectInfo.MultiSelect = false;
            this.olvSubjectInfo.Name = "olvSubjectInfo";
            this.olvSubjectInfo.RowHeight = 30;
            this.olvSubjectInfo.SelectedBackColor = System.Drawing.Color.White;
            this.olvSubjectInfo.SelectedForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvSubjectInfo.ShowGroups = false;
            this.olvSubjectInfo.ShowItemToolTips = true;
            this.olvSubjectInfo.Size = new System.Drawing.Size(883, 464);
            this.olvSubjectInfo.TabIndex = 85;
            this.olvSubjectInfo.UseCompatibleStateImageBehavior = false;
            this.olvSubjectInfo.View = System.Windows.Forms.View.Details;
            this.olvSubjectInfo.CellEditFinishing += new ObjectListViewEx.CellEditEventHandler(this.olvSubjectInfo_CellEditFinishing);
            this.olvSubjectInfo.CellEditStarting += new ObjectListViewEx.CellEditEventHandler(this.olvSubjectInfo_CellEditStarting);
            this.olvSubjectInfo.CellClick += new System.EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvSubjectInfo_CellClick);
            this.olvSubjectInfo.BeforeSubItemPaint += new ObjectListViewEx.ObjectListView.BeforeSubItemPaintEventHandler(this.olvSubjectInfo_BeforeSubItemPaint);
            this.olvSubjectInfo.SelectedIndexChanged += new System.EventHandler(this.olvSubjectInfo_SelectedIndexChanged);
            // 
            // colIndex
            // 
            this.colIndex.AspectName = "Index";
            this.colIndex.ForeColor = System.Drawing.Color.Empty;
            this.colIndex.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.colIndex.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.colIndex.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colIndex.IsEditable = false;
            this.colIndex.Text = "序号";
            this.colIndex.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // colPurchaseDesc
            // 
            this.colPurchaseDesc.AspectName = "PurchaseDesc";
            this.colPurchaseDesc.FillsFreeSpace = true;
            this.colPurchaseDesc.ForeColor = System.Drawing.Color.Empty;
            this.colPurchaseDesc.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.colPurchaseDesc.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.colPurchaseDesc.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colPurchaseDesc.IsEditable = false;
            this.colPurchaseDesc.MinimumWidth = 130;
            this.colPurchaseDesc.Text = "产品描述";
            this.colPurchaseDesc.Width = 138;
            // 
            // colPurchaseNo
            // 
            this.colPurchaseNo.AspectName = "PurchaseNo";
            this.colPurchaseNo.ForeColor = System.Drawing.Color.Empty;
            this.colPurchaseNo.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.colPurchaseNo.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.colPurchaseNo.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colPurchaseNo.IsEditable = false;
            this.colPurchaseNo.Text = "行项目编号";
            this.colPurchaseNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colPurchaseNo.Width = 138;
            // 
            // colPurchaseType
            // 
            this.colPurchaseType.AspectName = "PurchaseTypeStr";
            this.colPurchaseType.ForeColor = System.Drawing.Color.Empty;
            this.colPurchaseType.HeaderFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.colPurchaseType.HeaderForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.colPurchaseType.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.colPurchaseType.IsEditable = false;
            this.colPurchaseType.Text = "类别";
            this.colPurchaseType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // olvQuantity
            // 
            this.olvQuantity.AspectName = "Quantity";
            this.olvQuantity.ForeColor = System.Drawing.Color.Empty;
            this.olvQuantity.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvQuantity.IsEditable = false;
            this.olvQuantity.Text = "数量";
            this.olvQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvQuantity.Width = 85;
            // 
            // olvUnit
            // 
            this.olvUnit.AspectName = "Unit";
            this.olvUnit.ForeColor = System.Drawing.Color.Empty;
            this.olvUnit.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvUnit.IsEditable = false;
            this.olvUnit.Text = "计量单位";
            this.olvUnit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvUnit.Width = 65;
            // 
            // olvTaxRate
            // 
            this.olvTaxRate.AspectName = "TaxRate";
            this.olvTaxRate.ForeColor = System.Drawing.Color.Empty;
            this.olvTaxRate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvTaxRate.IsEditable = false;
            this.olvTaxRate.Text = "税率(%)";
            this.olvTaxRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // olvFileName
            // 
            this.olvFileName.AspectName = "FileName";
            this.olvFileName.ForeColor = System.Drawing.Color.Empty;
            this.olvFileName.Text = "附件(个数)";
            this.olvFileName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvFileName.Width = 90;
            // 
            // olvTaxUnitPrice
            // 
            this.olvTaxUnitPrice.AspectName = "TaxUnitPrice";
            this.olvTaxUnitPrice.ForeColor = System.Drawing.Color.Empty;
            this.olvTaxUnitPrice.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvTaxUnitPrice.Text = "含税单价(元)";
            this.olvTaxUnitPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvTaxUnitPrice.Width = 100;
            // 
            // olvSingleTotalOfferPrice
            // 
            this.olvSingleTotalOfferPrice.AspectName = "SingleTotalOfferPrice";
            this.olvSingleTotalOfferPrice.ForeColor = System.Drawing.Color.Empty;
            this.olvSingleTotalOfferPrice.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvSingleTotalOfferPrice.IsEditable = false;
            this.olvSingleTotalOfferPrice.Text = "含税总价(元)";
            this.olvSingleTotalOfferPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.olvSingleTotalOfferPrice.Width = 100;
            // 
            // olvFastestDeliveryDate
            // 
            this.olvFastestDeliveryDate.AspectName = "FastestDeliveryDate";
            this.olvFastestDeliveryDate.ForeColor = System.Drawing.Color.Empty;
            this.olvFastestDeliveryDate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvFastestDeliveryDate.Text = "最快交货日期";
            this.olvFastestDeliveryDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvFastestDeliveryDate.Width = 90;
            // 
            // olvDeliveryDate
            // 
            this.olvDeliveryDate.AspectName = "DeliveryDate";
            this.olvDeliveryDate.ForeColor = System.Drawing.Color.Empty;
            this.olvDeliveryDate.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvDeliveryDate.IsEditable = false;
            this.olvDeliveryDate.Text = "交货时间";
            this.olvDeliveryDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvDeliveryDate.Width = 90;
            // 
            // olvBuyersName
            // 
            this.olvBuyersName.AspectName = "BuyersName";
            this.olvBuyersName.ForeColor = System.Drawing.Color.Empty;
            this.olvBuyersName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvBuyersName.IsEditable = false;
            this.olvBuyersName.Text = "采购单位";
            this.olvBuyersName.Width = 80;
            // 
            // olvDeliveryAreaName
            // 
            this.olvDeliveryAreaName.AspectName = "DeliveryAreaName";
            this.olvDeliveryAreaName.ForeColor = System.Drawing.Color.Empty;
            this.olvDeliveryAreaName.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvDeliveryAreaName.IsEditable = false;
            this.olvDeliveryAreaName.Text = "交货地点";
            this.olvDeliveryAreaName.Width = 80;
            // 
            // olvRemark
            // 
            this.olvRemark.AspectName = "Remark";
            this.olvRemark.ForeColor = System.Drawing.Color.Empty;
            this.olvRemark.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olvRemark.IsEditable = false;
            this.olvRemark.Text = "备注";
            // 
            // headerFormatStyle2
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(237, 242, 246);
            headerStateStyle1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.headerFormatStyle2.Hot = headerStateStyle1;
            headerStateStyle2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            headerStateStyle2.FrameColor = System.Drawing.Color.White;
            headerStateStyle2.FrameWidth = 0.25F;
            this.headerFormatStyle2.Normal = headerStateStyle2;
            headerStateStyle3.BackColor = System.Drawing.Color.White;
            headerStateStyle3.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            headerStateStyle3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.headerFormatStyle2.Pressed = headerStateStyle3;
            // 
            // ExportFileLoding
            // 
            this.ExportFileLoding.BackColor = System.Drawing.Color.FromArgb(122, 0, 0, 0);
            this.ExportFileLoding.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ExportFileLoding.IsShowButton = false;
            this.ExportFileLoding.IsShowInCenter = true;
            this.ExportFileLoding.ISShowLodding = true;
            this.ExportFileLoding.IsShowWindow = true;
            this.ExportFileLoding.LoadingInfo = "正在导出行信息...";
            this.ExportFileLoding.Location = new System.Drawing.Point(252, 173);
            this.ExportFileLoding.Name = "ExportFileLoding";
            this.ExportFileLoding.Size = new System.Drawing.Size(380, 103);
            this.ExportFileLoding.TabIndex = 84;
            this.ExportFileLoding.Visible = false;
            // 
            // ctrlFileUpAndDowm
            // 
            this.ctrlFileUpAndDowm.BackColor = System.Drawing.Color.FromArgb(254, 246, 225);
            this.ctrlFileUpAndDowm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ctrlFileUpAndDowm.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlFileUpAndDowm.Location = new System.Drawing.Point(183, 192);
            this.ctrlFileUpAndDowm.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.ctrlFileUpAndDowm.Name = "ctrlFileUpAndDowm";
            this.ctrlFileUpAndDowm.Size = new System.Drawing.Size(519, 123);
            this.ctrlFileUpAndDowm.TabIndex = 86;
            this.ctrlFileUpAndDowm.Visible = false;
            // 
            // CtrlMaterialDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ctrlFileUpAndDowm);
            this.Controls.Add(this.ExportFileLoding);
            this.Controls.Add(this.palFileList);
            this.Controls.Add(this.palFileOperation);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CtrlMaterialDetails";
            this.Size = new System.Drawing.Size(885, 506);
            this.Load += new System.EventHandler(this.CtrlMaterialDetails_Load);
            this.palFileOperation.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.palFileList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvSubjectInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Comm.Controls.VCL.PanelEx palFileOperation;
        private Comm.Controls.VCL.LabelRound LRImportExcel;
        private Comm.Controls.VCL.LabelRound LRComSign;
        private Comm.Controls.VCL.LabelRound LRExportExcel;
        private Comm.Controls.VCL.PanelEx palFileList;
        private ObjectListViewEx.ObjectListView olvSubjectInfo;
        private ObjectListViewEx.OLVColumn colIndex;
        private ObjectListViewEx.OLVColumn colPurchaseDesc;
        private ObjectListViewEx.OLVColumn colPurchaseNo;
        private ObjectListViewEx.OLVColumn colPurchaseType;
        private ObjectListViewEx.OLVColumn olvQuantity;
        private ObjectListViewEx.OLVColumn olvUnit;
        private ObjectListViewEx.OLVColumn olvTaxRate;
        private ObjectListViewEx.OLVColumn olvTaxUnitPrice;
        private ObjectListViewEx.OLVColumn olvSingleTotalOfferPrice;
        private ObjectListViewEx.OLVColumn olvFastestDeliveryDate;
        private ObjectListViewEx.OLVColumn olvDeliveryDate;
        private ObjectListViewEx.OLVColumn olvBuyersName;
        private ObjectListViewEx.OLVColumn olvDeliveryAreaName;
        private ObjectListViewEx.OLVColumn olvRemark;
        private Comm.Controls.VCL.LabelRound lRCurrency;
        private Comm.Controls.VCL.LabelRound labelRound2;
        private ObjectListViewEx.OLVColumn olvFileName;
        public ObjectListViewEx.HeaderFormatStyle headerFormatStyle2;
        private CtrlFileUpAndDowm ctrlFileUpAndDowm;
        private Comm.Controls.Asynchronous.AsynchLoader ExportFileLoding;
        private System.Windows.Forms.Panel panel1;
        private Comm.Controls.VCL.LabelRound labelRTip;
    }
}
