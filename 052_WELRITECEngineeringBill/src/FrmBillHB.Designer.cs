namespace WELRITEC.EngineeringBill
{
    partial class FrmBillHB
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBillHB));
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle9 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle10 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle11 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle12 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle13 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle14 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle15 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle16 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle17 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.olvReport = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle1 = new ObjectListViewEx.HeaderFormatStyle();
            this.hotItemStyle1 = new ObjectListViewEx.HotItemStyle();
            this.tvNavigation = new System.Windows.Forms.TreeView();
            this.components = new System.ComponentModel.Container();
            this.imageListNavigation = new System.Windows.Forms.ImageList(this.components);
            this.pnlExBody = new Comm.Controls.VCL.PanelEx();
            this.pnlExRight = new Comm.Controls.VCL.PanelEx();
            this.panelExRightBody = new Comm.Controls.VCL.PanelEx();
            this.pnlReport = new Comm.Controls.VCL.PanelEx();
            this.pnlExWarning = new Comm.Controls.VCL.PanelEx();
            this.pnlEmptyHint = new System.Windows.Forms.Panel();
            this.pbWarning = new System.Windows.Forms.PictureBox();
            this.lblOpenFileOutsite = new System.Windows.Forms.Label();
            this.lblWarning = new System.Windows.Forms.Label();
            this.pnlTable = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.rtxtTable = new System.Windows.Forms.RichTextBox();
            this.lblTable = new System.Windows.Forms.Label();
            this.pnlPrice = new Comm.Controls.VCL.PanelEx();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.rtxtPrice = new System.Windows.Forms.RichTextBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.pnlEditIntroduce = new Comm.Controls.VCL.PanelEx();
            this.pnlContent = new Comm.Controls.VCL.PanelEx();
            this.rtxtEdit = new System.Windows.Forms.RichTextBox();
            this.lblEdit = new System.Windows.Forms.Label();
            this.pnlExIntervalColor = new Comm.Controls.VCL.PanelEx();
            this.lblExIntervalColor = new System.Windows.Forms.Label();
            this.pnlExEvaluationMethods = new Comm.Controls.VCL.PanelEx();
            this.btnBasicInfo = new System.Windows.Forms.Button();
            this.btnPriceIntroduce = new System.Windows.Forms.Button();
            this.btnEditIntroduce = new System.Windows.Forms.Button();
            this.btnTableNotes = new System.Windows.Forms.Button();
            this.pnlSplit = new Comm.Controls.VCL.PanelEx();
            this.pnlExLeft = new Comm.Controls.VCL.PanelEx();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.lblRemove = new System.Windows.Forms.Label();
            this.lblRename = new System.Windows.Forms.Label();
            this.lblDown = new System.Windows.Forms.Label();
            this.lblUp = new System.Windows.Forms.Label();
            this.GridMain = new Comm.Controls.VCL.PanelEx();
            this.btnSetting = new System.Windows.Forms.Button();
            this.btnImportBill = new System.Windows.Forms.Button();
            this.btnCreateNewUnit = new System.Windows.Forms.Button();
            this.btnCreateNewItem = new System.Windows.Forms.Button();
            this.cmsEvalMethod = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiEvalMethod1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEvalMethod2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEvalMethod3 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.olvReport)).BeginInit();
            this.pnlExBody.SuspendLayout();
            this.pnlExRight.SuspendLayout();
            this.panelExRightBody.SuspendLayout();
            this.pnlReport.SuspendLayout();
            this.pnlExWarning.SuspendLayout();
            this.pnlEmptyHint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarning)).BeginInit();
            this.pnlTable.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlPrice.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.pnlEditIntroduce.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.pnlExIntervalColor.SuspendLayout();
            this.pnlExEvaluationMethods.SuspendLayout();
            this.pnlExLeft.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.GridMain.SuspendLayout();
            this.cmsEvalMethod.SuspendLayout();
            this.SuspendLayout();
            // 
            // olvReport
            // 
            this.olvReport.AllowSelectNullItem = false;
            this.olvReport.AlternateRowBackColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.olvReport.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvReport.CellEditActivation = ObjectListViewEx.ObjectListView.CellEditActivateMode.SingleClick;
            this.olvReport.CellEditUseWholeCell = false;
            this.olvReport.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvReport.ForeColor = System.Drawing.Color.Black;
            this.olvReport.FullRowSelect = true;
            this.olvReport.GridLineStyle.HasBottomLine = false;
            this.olvReport.GridLineStyle.HasLeftLine = false;
            this.olvReport.GridLineStyle.HasRightLine = false;
            this.olvReport.GridLineStyle.HasTopLine = false;
            this.olvReport.GridLineStyle.LineColor = System.Drawing.Color.LightGray;
            this.olvReport.GroupWithItemCountFormat = "";
            this.olvReport.GroupWithItemCountSingularFormat = "";
            this.olvReport.HeaderFormatStyle = this.headerFormatStyle1;
            this.olvReport.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.olvReport.HotItemStyle = this.hotItemStyle1;
            this.olvReport.Location = new System.Drawing.Point(0, 0);
            this.olvReport.Name = "olvReport";
            this.olvReport.RowHeight = 25;
            this.olvReport.SelectedBackColor = System.Drawing.Color.LightGray;
            this.olvReport.SelectedForeColor = System.Drawing.Color.Black;
            this.olvReport.ShowItemToolTips = true;
            this.olvReport.Size = new System.Drawing.Size(768, 633);
            this.olvReport.TabIndex = 3;
            this.olvReport.UseAlternatingBackColors = true;
            this.olvReport.UseCompatibleStateImageBehavior = false;
            this.olvReport.UseHotItem = true;
            this.olvReport.View = System.Windows.Forms.View.Details;
            this.olvReport.CellEditFinishing += new ObjectListViewEx.CellEditEventHandler(this.olvReport_CellEditFinishing);
            // 
            // headerFormatStyle1
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            headerStateStyle1.ForeColor = System.Drawing.Color.Black;
            this.headerFormatStyle1.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            headerStateStyle2.ForeColor = System.Drawing.Color.Black;
            this.headerFormatStyle1.Normal = headerStateStyle2;
            this.headerFormatStyle1.Pressed = headerStateStyle3;
            // 
            // hotItemStyle1
            // 
            this.hotItemStyle1.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.hotItemStyle1.ForeColor = System.Drawing.Color.Black;
            // 
            // tvNavigation
            // 
            this.tvNavigation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvNavigation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvNavigation.ImageIndex = 0;
            this.tvNavigation.ImageList = this.imageListNavigation;
            this.tvNavigation.LineColor = System.Drawing.Color.LightGray;
            this.tvNavigation.Location = new System.Drawing.Point(0, 42);
            this.tvNavigation.Name = "tvNavigation";
            this.tvNavigation.SelectedImageIndex = 0;
            this.tvNavigation.Size = new System.Drawing.Size(280, 635);
            this.tvNavigation.TabIndex = 0;
            this.tvNavigation.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvNavigation_AfterSelect);
            this.tvNavigation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvNavigation_MouseDown);
            // 
            // imageListNavigation
            // 
            this.imageListNavigation.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListNavigation.ImageStream")));
            this.imageListNavigation.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListNavigation.Images.SetKeyName(0, "buildingBill.png");
            this.imageListNavigation.Images.SetKeyName(1, "building.png");
            this.imageListNavigation.Images.SetKeyName(2, "unitWithData.png");
            this.imageListNavigation.Images.SetKeyName(3, "unitWithOutData.png");
            this.imageListNavigation.Images.SetKeyName(4, "UnitItem.png");
            this.imageListNavigation.Images.SetKeyName(5, "son.png");
            // 
            // pnlExBody
            // 
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 0.5F;
            this.pnlExBody.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlExBody.Controls.Add(this.pnlExRight);
            this.pnlExBody.Controls.Add(this.pnlSplit);
            this.pnlExBody.Controls.Add(this.pnlExLeft);
            this.pnlExBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExBody.Location = new System.Drawing.Point(0, 40);
            this.pnlExBody.Name = "pnlExBody";
            this.pnlExBody.Size = new System.Drawing.Size(1058, 677);
            this.pnlExBody.TabIndex = 5;
            // 
            // pnlExRight
            // 
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 0.5F;
            this.pnlExRight.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlExRight.Controls.Add(this.panelExRightBody);
            this.pnlExRight.Controls.Add(this.pnlExIntervalColor);
            this.pnlExRight.Controls.Add(this.pnlExEvaluationMethods);
            this.pnlExRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExRight.Location = new System.Drawing.Point(290, 0);
            this.pnlExRight.Name = "pnlExRight";
            this.pnlExRight.Size = new System.Drawing.Size(768, 677);
            this.pnlExRight.TabIndex = 1;
            // 
            // panelExRightBody
            // 
            tBorderRenderStyle3.LineWidth = 1F;
            this.panelExRightBody.BorderRenderStyle = tBorderRenderStyle3;
            this.panelExRightBody.Controls.Add(this.pnlReport);
            this.panelExRightBody.Controls.Add(this.pnlTable);
            this.panelExRightBody.Controls.Add(this.pnlPrice);
            this.panelExRightBody.Controls.Add(this.pnlEditIntroduce);
            this.panelExRightBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExRightBody.Location = new System.Drawing.Point(0, 44);
            this.panelExRightBody.Name = "panelExRightBody";
            this.panelExRightBody.Size = new System.Drawing.Size(768, 633);
            this.panelExRightBody.TabIndex = 25;
            // 
            // pnlReport
            // 
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 0.5F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.pnlReport.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlReport.Controls.Add(this.pnlExWarning);
            this.pnlReport.Controls.Add(this.olvReport);
            this.pnlReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReport.Location = new System.Drawing.Point(0, 0);
            this.pnlReport.Name = "pnlReport";
            this.pnlReport.Size = new System.Drawing.Size(768, 633);
            this.pnlReport.TabIndex = 22;
            // 
            // pnlExWarning
            // 
            this.pnlExWarning.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle5.LineWidth = 1F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlExWarning.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlExWarning.Controls.Add(this.pnlEmptyHint);
            this.pnlExWarning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExWarning.Location = new System.Drawing.Point(0, 0);
            this.pnlExWarning.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlExWarning.Name = "pnlExWarning";
            this.pnlExWarning.Padding = new System.Windows.Forms.Padding(25, 0, 25, 0);
            this.pnlExWarning.Size = new System.Drawing.Size(768, 633);
            this.pnlExWarning.TabIndex = 6;
            this.pnlExWarning.Resize += new System.EventHandler(this.pnlExWarning_Resize);
            // 
            // pnlEmptyHint
            // 
            this.pnlEmptyHint.Controls.Add(this.pbWarning);
            this.pnlEmptyHint.Controls.Add(this.lblOpenFileOutsite);
            this.pnlEmptyHint.Controls.Add(this.lblWarning);
            this.pnlEmptyHint.Location = new System.Drawing.Point(216, 280);
            this.pnlEmptyHint.Name = "pnlEmptyHint";
            this.pnlEmptyHint.Size = new System.Drawing.Size(424, 73);
            this.pnlEmptyHint.TabIndex = 31;
            // 
            // pbWarning
            // 
            this.pbWarning.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pbWarning.ErrorImage")));
            this.pbWarning.Image = Resources.noticemessage;
            this.pbWarning.Location = new System.Drawing.Point(43, 20);
            this.pbWarning.Name = "pbWarning";
            this.pbWarning.Size = new System.Drawing.Size(32, 32);
            this.pbWarning.TabIndex = 23;
            this.pbWarning.TabStop = false;
            // 
            // lblOpenFileOutsite
            // 
            this.lblOpenFileOutsite.AutoSize = true;
            this.lblOpenFileOutsite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOpenFileOutsite.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOpenFileOutsite.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblOpenFileOutsite.Location = new System.Drawing.Point(308, 26);
            this.lblOpenFileOutsite.Name = "lblOpenFileOutsite";
            this.lblOpenFileOutsite.Size = new System.Drawing.Size(74, 21);
            this.lblOpenFileOutsite.TabIndex = 30;
            this.lblOpenFileOutsite.Text = "点击导入";
            this.lblOpenFileOutsite.Click += new System.EventHandler(this.btnImportBill_Click);
            // 
            // lblWarning
            // 
            this.lblWarning.AutoSize = true;
            this.lblWarning.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblWarning.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold);
            this.lblWarning.ForeColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.lblWarning.Location = new System.Drawing.Point(81, 23);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(221, 26);
            this.lblWarning.TabIndex = 29;
            this.lblWarning.Text = "还未导入工程量清单文件";
            // 
            // pnlTable
            // 
            tBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle6.LineWidth = 0.5F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlTable.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlTable.Controls.Add(this.panelEx2);
            this.pnlTable.Controls.Add(this.lblTable);
            this.pnlTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTable.Location = new System.Drawing.Point(0, 0);
            this.pnlTable.Name = "pnlTable";
            this.pnlTable.Size = new System.Drawing.Size(768, 633);
            this.pnlTable.TabIndex = 22;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle7.LineWidth = 1F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle7;
            this.panelEx2.Controls.Add(this.rtxtTable);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(0, 51);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(25, 0, 25, 0);
            this.panelEx2.Size = new System.Drawing.Size(768, 582);
            this.panelEx2.TabIndex = 7;
            // 
            // rtxtTable
            // 
            this.rtxtTable.BackColor = System.Drawing.Color.FromArgb(241, 241, 242);
            this.rtxtTable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxtTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxtTable.Location = new System.Drawing.Point(25, 0);
            this.rtxtTable.Name = "rtxtTable";
            this.rtxtTable.Size = new System.Drawing.Size(718, 582);
            this.rtxtTable.TabIndex = 0;
            this.rtxtTable.Text = resources.GetString("rtxtTable.Text");
            // 
            // lblTable
            // 
            this.lblTable.BackColor = System.Drawing.Color.White;
            this.lblTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTable.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTable.ForeColor = System.Drawing.Color.Black;
            this.lblTable.Location = new System.Drawing.Point(0, 0);
            this.lblTable.Name = "lblTable";
            this.lblTable.Size = new System.Drawing.Size(768, 51);
            this.lblTable.TabIndex = 6;
            this.lblTable.Text = "填表须知";
            this.lblTable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlPrice
            // 
            tBorderRenderStyle8.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle8.LineWidth = 0.5F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlPrice.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlPrice.Controls.Add(this.panelEx3);
            this.pnlPrice.Controls.Add(this.lblPrice);
            this.pnlPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPrice.Location = new System.Drawing.Point(0, 0);
            this.pnlPrice.Name = "pnlPrice";
            this.pnlPrice.Size = new System.Drawing.Size(768, 633);
            this.pnlPrice.TabIndex = 22;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle9.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle9.LineWidth = 1F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle9;
            this.panelEx3.Controls.Add(this.rtxtPrice);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx3.Location = new System.Drawing.Point(0, 51);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Padding = new System.Windows.Forms.Padding(25, 0, 25, 0);
            this.panelEx3.Size = new System.Drawing.Size(768, 582);
            this.panelEx3.TabIndex = 7;
            // 
            // rtxtPrice
            // 
            this.rtxtPrice.BackColor = System.Drawing.Color.FromArgb(241, 241, 242);
            this.rtxtPrice.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxtPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxtPrice.Location = new System.Drawing.Point(25, 0);
            this.rtxtPrice.Name = "rtxtPrice";
            this.rtxtPrice.Size = new System.Drawing.Size(718, 582);
            this.rtxtPrice.TabIndex = 0;
            this.rtxtPrice.Text = resources.GetString("rtxtPrice.Text");
            // 
            // lblPrice
            // 
            this.lblPrice.BackColor = System.Drawing.Color.White;
            this.lblPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPrice.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblPrice.ForeColor = System.Drawing.Color.Black;
            this.lblPrice.Location = new System.Drawing.Point(0, 0);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(768, 51);
            this.lblPrice.TabIndex = 6;
            this.lblPrice.Text = "报价说明";
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlEditIntroduce
            // 
            tBorderRenderStyle10.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle10.LineWidth = 0.5F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.pnlEditIntroduce.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlEditIntroduce.Controls.Add(this.pnlContent);
            this.pnlEditIntroduce.Controls.Add(this.lblEdit);
            this.pnlEditIntroduce.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEditIntroduce.Location = new System.Drawing.Point(0, 0);
            this.pnlEditIntroduce.Name = "pnlEditIntroduce";
            this.pnlEditIntroduce.Size = new System.Drawing.Size(768, 633);
            this.pnlEditIntroduce.TabIndex = 22;
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle11.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.pnlContent.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlContent.Controls.Add(this.rtxtEdit);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 51);
            this.pnlContent.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new System.Windows.Forms.Padding(25, 0, 25, 0);
            this.pnlContent.Size = new System.Drawing.Size(768, 582);
            this.pnlContent.TabIndex = 5;
            // 
            // rtxtEdit
            // 
            this.rtxtEdit.BackColor = System.Drawing.Color.FromArgb(241, 241, 242);
            this.rtxtEdit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtxtEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtxtEdit.Location = new System.Drawing.Point(25, 0);
            this.rtxtEdit.Name = "rtxtEdit";
            this.rtxtEdit.Size = new System.Drawing.Size(718, 582);
            this.rtxtEdit.TabIndex = 0;
            this.rtxtEdit.Text = resources.GetString("rtxtEdit.Text");
            // 
            // lblEdit
            // 
            this.lblEdit.BackColor = System.Drawing.Color.White;
            this.lblEdit.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblEdit.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblEdit.ForeColor = System.Drawing.Color.Black;
            this.lblEdit.Location = new System.Drawing.Point(0, 0);
            this.lblEdit.Name = "lblEdit";
            this.lblEdit.Size = new System.Drawing.Size(768, 51);
            this.lblEdit.TabIndex = 4;
            this.lblEdit.Text = "编制说明";
            this.lblEdit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlExIntervalColor
            // 
            this.pnlExIntervalColor.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle12.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle12.LineWidth = 1F;
            tBorderRenderStyle12.ShowBottomLine = false;
            tBorderRenderStyle12.ShowLeftLine = false;
            tBorderRenderStyle12.ShowRightLine = false;
            tBorderRenderStyle12.ShowTopLine = false;
            this.pnlExIntervalColor.BorderRenderStyle = tBorderRenderStyle12;
            this.pnlExIntervalColor.Controls.Add(this.lblExIntervalColor);
            this.pnlExIntervalColor.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExIntervalColor.Location = new System.Drawing.Point(0, 42);
            this.pnlExIntervalColor.Name = "pnlExIntervalColor";
            this.pnlExIntervalColor.Size = new System.Drawing.Size(768, 2);
            this.pnlExIntervalColor.TabIndex = 24;
            this.pnlExIntervalColor.Visible = false;
            // 
            // lblExIntervalColor
            // 
            this.lblExIntervalColor.BackColor = System.Drawing.Color.FromArgb(16, 113, 223);
            this.lblExIntervalColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblExIntervalColor.Location = new System.Drawing.Point(0, 0);
            this.lblExIntervalColor.Name = "lblExIntervalColor";
            this.lblExIntervalColor.Size = new System.Drawing.Size(768, 2);
            this.lblExIntervalColor.TabIndex = 0;
            this.lblExIntervalColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlExEvaluationMethods
            // 
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowBottomLine = false;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.pnlExEvaluationMethods.BorderRenderStyle = tBorderRenderStyle13;
            this.pnlExEvaluationMethods.Controls.Add(this.btnBasicInfo);
            this.pnlExEvaluationMethods.Controls.Add(this.btnPriceIntroduce);
            this.pnlExEvaluationMethods.Controls.Add(this.btnEditIntroduce);
            this.pnlExEvaluationMethods.Controls.Add(this.btnTableNotes);
            this.pnlExEvaluationMethods.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExEvaluationMethods.Location = new System.Drawing.Point(0, 0);
            this.pnlExEvaluationMethods.Name = "pnlExEvaluationMethods";
            this.pnlExEvaluationMethods.Size = new System.Drawing.Size(768, 42);
            this.pnlExEvaluationMethods.TabIndex = 4;
            this.pnlExEvaluationMethods.Visible = false;
            // 
            // btnBasicInfo
            // 
            this.btnBasicInfo.BackColor = System.Drawing.Color.FromArgb(16, 113, 223);
            this.btnBasicInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBasicInfo.FlatAppearance.BorderSize = 0;
            this.btnBasicInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBasicInfo.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnBasicInfo.ForeColor = System.Drawing.Color.White;
            this.btnBasicInfo.Location = new System.Drawing.Point(0, 7);
            this.btnBasicInfo.Name = "btnBasicInfo";
            this.btnBasicInfo.Size = new System.Drawing.Size(105, 35);
            this.btnBasicInfo.TabIndex = 11;
            this.btnBasicInfo.Text = "基本信息";
            this.btnBasicInfo.UseVisualStyleBackColor = false;
            this.btnBasicInfo.Click += new System.EventHandler(this.btnBasicInfo_Click);
            // 
            // btnPriceIntroduce
            // 
            this.btnPriceIntroduce.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnPriceIntroduce.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPriceIntroduce.FlatAppearance.BorderSize = 0;
            this.btnPriceIntroduce.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPriceIntroduce.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnPriceIntroduce.ForeColor = System.Drawing.Color.DimGray;
            this.btnPriceIntroduce.Location = new System.Drawing.Point(308, 6);
            this.btnPriceIntroduce.Name = "btnPriceIntroduce";
            this.btnPriceIntroduce.Size = new System.Drawing.Size(90, 35);
            this.btnPriceIntroduce.TabIndex = 13;
            this.btnPriceIntroduce.Text = "报价说明";
            this.btnPriceIntroduce.UseVisualStyleBackColor = false;
            this.btnPriceIntroduce.Click += new System.EventHandler(this.btnPriceIntroduce_Click);
            // 
            // btnEditIntroduce
            // 
            this.btnEditIntroduce.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnEditIntroduce.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditIntroduce.FlatAppearance.BorderSize = 0;
            this.btnEditIntroduce.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditIntroduce.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnEditIntroduce.ForeColor = System.Drawing.Color.DimGray;
            this.btnEditIntroduce.Location = new System.Drawing.Point(212, 7);
            this.btnEditIntroduce.Name = "btnEditIntroduce";
            this.btnEditIntroduce.Size = new System.Drawing.Size(90, 35);
            this.btnEditIntroduce.TabIndex = 13;
            this.btnEditIntroduce.Text = "编制说明";
            this.btnEditIntroduce.UseVisualStyleBackColor = false;
            this.btnEditIntroduce.Click += new System.EventHandler(this.btnEditIntroduce_Click);
            // 
            // btnTableNotes
            // 
            this.btnTableNotes.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnTableNotes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTableNotes.FlatAppearance.BorderSize = 0;
            this.btnTableNotes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTableNotes.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.btnTableNotes.ForeColor = System.Drawing.Color.DimGray;
            this.btnTableNotes.Location = new System.Drawing.Point(113, 7);
            this.btnTableNotes.Name = "btnTableNotes";
            this.btnTableNotes.Size = new System.Drawing.Size(90, 35);
            this.btnTableNotes.TabIndex = 12;
            this.btnTableNotes.Text = "填表须知";
            this.btnTableNotes.UseVisualStyleBackColor = false;
            this.btnTableNotes.Click += new System.EventHandler(this.btnTableNotes_Click);
            // 
            // pnlSplit
            // 
            tBorderRenderStyle14.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle14.LineWidth = 0.5F;
            tBorderRenderStyle14.ShowBottomLine = false;
            tBorderRenderStyle14.ShowTopLine = false;
            this.pnlSplit.BorderRenderStyle = tBorderRenderStyle14;
            this.pnlSplit.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSplit.Location = new System.Drawing.Point(280, 0);
            this.pnlSplit.Name = "pnlSplit";
            this.pnlSplit.Size = new System.Drawing.Size(10, 677);
            this.pnlSplit.TabIndex = 4;
            // 
            // pnlExLeft
            // 
            tBorderRenderStyle15.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle15.LineWidth = 0.5F;
            tBorderRenderStyle15.ShowBottomLine = false;
            tBorderRenderStyle15.ShowLeftLine = false;
            tBorderRenderStyle15.ShowRightLine = false;
            tBorderRenderStyle15.ShowTopLine = false;
            this.pnlExLeft.BorderRenderStyle = tBorderRenderStyle15;
            this.pnlExLeft.Controls.Add(this.tvNavigation);
            this.pnlExLeft.Controls.Add(this.panelEx1);
            this.pnlExLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlExLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlExLeft.Name = "pnlExLeft";
            this.pnlExLeft.Size = new System.Drawing.Size(280, 677);
            this.pnlExLeft.TabIndex = 1;
            // 
            // panelEx1
            // 
            tBorderRenderStyle16.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle16.LineWidth = 0.5F;
            tBorderRenderStyle16.ShowBottomLine = false;
            tBorderRenderStyle16.ShowLeftLine = false;
            tBorderRenderStyle16.ShowRightLine = false;
            tBorderRenderStyle16.ShowTopLine = false;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle16;
            this.panelEx1.Controls.Add(this.lblRemove);
            this.panelEx1.Controls.Add(this.lblRename);
            this.panelEx1.Controls.Add(this.lblDown);
            this.panelEx1.Controls.Add(this.lblUp);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(280, 42);
            this.panelEx1.TabIndex = 1;
            // 
            // lblRemove
            // 
            this.lblRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRemove.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblRemove.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRemove.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblRemove.Image = Resources.remove;
            this.lblRemove.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRemove.Location = new System.Drawing.Point(160, 0);
            this.lblRemove.Name = "lblRemove";
            this.lblRemove.Size = new System.Drawing.Size(49, 42);
            this.lblRemove.TabIndex = 37;
            this.lblRemove.Text = "删除";
            this.lblRemove.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRemove.Click += new System.EventHandler(this.lblRemove_Click);
            // 
            // lblRename
            // 
            this.lblRename.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRename.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblRename.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblRename.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblRename.Image = Resources.root;
            this.lblRename.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRename.Location = new System.Drawing.Point(98, 0);
            this.lblRename.Name = "lblRename";
            this.lblRename.Size = new System.Drawing.Size(62, 42);
            this.lblRename.TabIndex = 38;
            this.lblRename.Text = "重命名";
            this.lblRename.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRename.Click += new System.EventHandler(this.lblRename_Click);
            // 
            // lblDown
            // 
            this.lblDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDown.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDown.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDown.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblDown.Image = Resources.down;
            this.lblDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDown.Location = new System.Drawing.Point(49, 0);
            this.lblDown.Name = "lblDown";
            this.lblDown.Size = new System.Drawing.Size(49, 42);
            this.lblDown.TabIndex = 33;
            this.lblDown.Text = "下移";
            this.lblDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDown.Visible = false;
            this.lblDown.Click += new System.EventHandler(this.lblDown_Click);
            // 
            // lblUp
            // 
            this.lblUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUp.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblUp.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblUp.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblUp.Image = Resources.up;
            this.lblUp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUp.Location = new System.Drawing.Point(0, 0);
            this.lblUp.Name = "lblUp";
            this.lblUp.Size = new System.Drawing.Size(49, 42);
            this.lblUp.TabIndex = 32;
            this.lblUp.Text = "上移";
            this.lblUp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUp.Visible = false;
            this.lblUp.Click += new System.EventHandler(this.lblUp_Click);
            // 
            // GridMain
            // 
            this.GridMain.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle17.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle17.LineWidth = 0.5F;
            tBorderRenderStyle17.ShowLeftLine = false;
            tBorderRenderStyle17.ShowRightLine = false;
            tBorderRenderStyle17.ShowTopLine = false;
            this.GridMain.BorderRenderStyle = tBorderRenderStyle17;
            this.GridMain.Controls.Add(this.btnSetting);
            this.GridMain.Controls.Add(this.btnImportBill);
            this.GridMain.Controls.Add(this.btnCreateNewUnit);
            this.GridMain.Controls.Add(this.btnCreateNewItem);
            this.GridMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.GridMain.Location = new System.Drawing.Point(0, 0);
            this.GridMain.Name = "GridMain";
            this.GridMain.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.GridMain.Size = new System.Drawing.Size(1058, 40);
            this.GridMain.TabIndex = 4;
            // 
            // btnSetting
            // 
            this.btnSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetting.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSetting.FlatAppearance.BorderSize = 0;
            this.btnSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetting.ForeColor = System.Drawing.Color.Black;
            this.btnSetting.Image = Resources.Setting;
            this.btnSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSetting.Location = new System.Drawing.Point(404, 0);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.btnSetting.Size = new System.Drawing.Size(69, 39);
            this.btnSetting.TabIndex = 4;
            this.btnSetting.Text = "设置";
            this.btnSetting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSetting.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSetting.UseVisualStyleBackColor = false;
            this.btnSetting.Visible = false;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // btnImportBill
            // 
            this.btnImportBill.BackColor = System.Drawing.Color.Transparent;
            this.btnImportBill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnImportBill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImportBill.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnImportBill.FlatAppearance.BorderSize = 0;
            this.btnImportBill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImportBill.ForeColor = System.Drawing.Color.Black;
            this.btnImportBill.Image = Resources.BillUnitImport;
            this.btnImportBill.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImportBill.Location = new System.Drawing.Point(262, 0);
            this.btnImportBill.Name = "btnImportBill";
            this.btnImportBill.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.btnImportBill.Size = new System.Drawing.Size(142, 39);
            this.btnImportBill.TabIndex = 1;
            this.btnImportBill.Text = "导入工程量清单";
            this.btnImportBill.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImportBill.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImportBill.UseVisualStyleBackColor = false;
            this.btnImportBill.Click += new System.EventHandler(this.btnImportBill_Click);
            // 
            // btnCreateNewUnit
            // 
            this.btnCreateNewUnit.BackColor = System.Drawing.Color.Transparent;
            this.btnCreateNewUnit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCreateNewUnit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCreateNewUnit.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCreateNewUnit.FlatAppearance.BorderSize = 0;
            this.btnCreateNewUnit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreateNewUnit.ForeColor = System.Drawing.Color.Black;
            this.btnCreateNewUnit.Image = Resources.BillUnitSelected;
            this.btnCreateNewUnit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCreateNewUnit.Location = new System.Drawing.Point(131, 0);
            this.btnCreateNewUnit.Name = "btnCreateNewUnit";
            this.btnCreateNewUnit.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.btnCreateNewUnit.Size = new System.Drawing.Size(131, 39);
            this.btnCreateNewUnit.TabIndex = 3;
            this.btnCreateNewUnit.Text = "新建单位工程";
            this.btnCreateNewUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCreateNewUnit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCreateNewUnit.UseVisualStyleBackColor = false;
            this.btnCreateNewUnit.Click += new System.EventHandler(this.btnCreateNewUnit_Click);
            // 
            // btnCreateNewItem
            // 
            this.btnCreateNewItem.BackColor = System.Drawing.Color.Transparent;
            this.btnCreateNewItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCreateNewItem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCreateNewItem.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCreateNewItem.FlatAppearance.BorderSize = 0;
            this.btnCreateNewItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreateNewItem.ForeColor = System.Drawing.Color.Black;
            this.btnCreateNewItem.Image = Resources.BillProjectSelected;
            this.btnCreateNewItem.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCreateNewItem.Location = new System.Drawing.Point(0, 0);
            this.btnCreateNewItem.Name = "btnCreateNewItem";
            this.btnCreateNewItem.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.btnCreateNewItem.Size = new System.Drawing.Size(131, 39);
            this.btnCreateNewItem.TabIndex = 2;
            this.btnCreateNewItem.Text = "新建单项工程";
            this.btnCreateNewItem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCreateNewItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCreateNewItem.UseVisualStyleBackColor = false;
            this.btnCreateNewItem.Click += new System.EventHandler(this.btnCreateNewItem_Click);
            // 
            // cmsEvalMethod
            // 
            this.cmsEvalMethod.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiEvalMethod1,
            this.tsmiEvalMethod2,
            this.tsmiEvalMethod3});
            this.cmsEvalMethod.Name = "cmsEvalMethod";
            this.cmsEvalMethod.Size = new System.Drawing.Size(245, 70);
            // 
            // tsmiEvalMethod1
            // 
            this.tsmiEvalMethod1.Name = "tsmiEvalMethod1";
            this.tsmiEvalMethod1.Size = new System.Drawing.Size(244, 22);
            this.tsmiEvalMethod1.Text = "最低投标价法";
            // 
            // tsmiEvalMethod2
            // 
            this.tsmiEvalMethod2.Name = "tsmiEvalMethod2";
            this.tsmiEvalMethod2.Size = new System.Drawing.Size(244, 22);
            this.tsmiEvalMethod2.Text = "抽取系数为评分基准价的方法";
            // 
            // tsmiEvalMethod3
            // 
            this.tsmiEvalMethod3.Name = "tsmiEvalMethod3";
            this.tsmiEvalMethod3.Size = new System.Drawing.Size(244, 22);
            this.tsmiEvalMethod3.Text = "合理次低价为评分基准价的方法";
            // 
            // FrmBillHB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1058, 717);
            this.Controls.Add(this.pnlExBody);
            this.Controls.Add(this.GridMain);
            this.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FrmBillHB";
            this.Text = "清单";
            this.Shown += new System.EventHandler(this.FrmBillHB_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.olvReport)).EndInit();
            this.pnlExBody.ResumeLayout(false);
            this.pnlExRight.ResumeLayout(false);
            this.panelExRightBody.ResumeLayout(false);
            this.pnlReport.ResumeLayout(false);
            this.pnlExWarning.ResumeLayout(false);
            this.pnlEmptyHint.ResumeLayout(false);
            this.pnlEmptyHint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWarning)).EndInit();
            this.pnlTable.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.pnlPrice.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.pnlEditIntroduce.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.pnlExIntervalColor.ResumeLayout(false);
            this.pnlExEvaluationMethods.ResumeLayout(false);
            this.pnlExLeft.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.GridMain.ResumeLayout(false);
            this.cmsEvalMethod.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ObjectListViewEx.ObjectListView olvReport;
        private System.Windows.Forms.TreeView tvNavigation;
        private Comm.Controls.VCL.PanelEx pnlExBody;
        private Comm.Controls.VCL.PanelEx pnlExLeft;
        private Comm.Controls.VCL.PanelEx pnlExRight;
        private Comm.Controls.VCL.PanelEx GridMain;
        private System.Windows.Forms.Button btnImportBill;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private System.Windows.Forms.Label lblRemove;
        private System.Windows.Forms.Label lblDown;
        private System.Windows.Forms.Label lblUp;
        private Comm.Controls.VCL.PanelEx pnlSplit;
        private System.Windows.Forms.Label lblRename;
        private System.Windows.Forms.Button btnCreateNewItem;
        private System.Windows.Forms.Button btnCreateNewUnit;
        private System.Windows.Forms.ImageList imageListNavigation;
        private Comm.Controls.VCL.PanelEx pnlReport;
        private Comm.Controls.VCL.PanelEx pnlExIntervalColor;
        private System.Windows.Forms.Label lblExIntervalColor;
        private Comm.Controls.VCL.PanelEx pnlExEvaluationMethods;
        private System.Windows.Forms.Button btnBasicInfo;
        private System.Windows.Forms.Button btnPriceIntroduce;
        private System.Windows.Forms.Button btnEditIntroduce;
        private System.Windows.Forms.Button btnTableNotes;
        private Comm.Controls.VCL.PanelEx pnlTable;
        private Comm.Controls.VCL.PanelEx pnlPrice;
        private Comm.Controls.VCL.PanelEx pnlEditIntroduce;
        private Comm.Controls.VCL.PanelEx panelExRightBody;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private System.Windows.Forms.RichTextBox rtxtPrice;
        private System.Windows.Forms.Label lblPrice;
        private Comm.Controls.VCL.PanelEx panelEx2;
        private System.Windows.Forms.RichTextBox rtxtTable;
        private System.Windows.Forms.Label lblTable;
        private Comm.Controls.VCL.PanelEx pnlContent;
        private System.Windows.Forms.RichTextBox rtxtEdit;
        private System.Windows.Forms.Label lblEdit;
        private System.Windows.Forms.ContextMenuStrip cmsEvalMethod;
        private System.Windows.Forms.ToolStripMenuItem tsmiEvalMethod1;
        private System.Windows.Forms.ToolStripMenuItem tsmiEvalMethod2;
        private System.Windows.Forms.ToolStripMenuItem tsmiEvalMethod3;
        private Comm.Controls.VCL.PanelEx pnlExWarning;
        private System.Windows.Forms.PictureBox pbWarning;
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.Label lblOpenFileOutsite;
        private System.Windows.Forms.Panel pnlEmptyHint;
        private System.Windows.Forms.Button btnSetting;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle1;
        private ObjectListViewEx.HotItemStyle hotItemStyle1;
    }
}
