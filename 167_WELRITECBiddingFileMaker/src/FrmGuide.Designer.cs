namespace WELRITEC.BiddingFileMaker
{
    partial class FrmGuide
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnMin = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.pnlStartWay = new System.Windows.Forms.Panel();
            this.lblLocalNew = new System.Windows.Forms.Label();
            this.lblOpenLocal = new System.Windows.Forms.Label();
            this.lblGetPrj = new System.Windows.Forms.Label();
            this.lblImportNew = new System.Windows.Forms.Label();
            this.pnlTools = new System.Windows.Forms.Panel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.pnlSelectTemplate = new System.Windows.Forms.Panel();
            this.lblSelectTemplate = new System.Windows.Forms.Label();
            this.pnlMarginTopT = new System.Windows.Forms.Panel();
            this.pnlMarginLeftT = new System.Windows.Forms.Panel();
            this.pnlMarginRightT = new System.Windows.Forms.Panel();
            this.pnlMarginBottomT = new System.Windows.Forms.Panel();
            this.pnlType = new System.Windows.Forms.Panel();
            this.pnlGoods = new Comm.Controls.VCL.PanelEx();
            this.lblGoods = new System.Windows.Forms.Label();
            this.pnlProject = new Comm.Controls.VCL.PanelEx();
            this.lblProject = new System.Windows.Forms.Label();
            this.pnlService = new Comm.Controls.VCL.PanelEx();
            this.lblService = new System.Windows.Forms.Label();
            this.pnlNull = new Comm.Controls.VCL.PanelEx();
            this.lblNull = new System.Windows.Forms.Label();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.gridShow = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperate_Use = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOperate_Del = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnUse = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.btnOperate_Del = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.pnlPage = new System.Windows.Forms.Panel();
            this.ctrlPage = new WELRITEC.MaterialsManager.Controls.CtrlPage();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlPrjSearch = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.txtTenderNo = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtTenderName = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtPackCodes = new System.Windows.Forms.TextBox();
            this.btnSearchCachePrj = new System.Windows.Forms.Button();
            this.gridCachePrjList = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnOpenCachePrj = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.btnDeleteCachePrj = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.pnlPrjInfo = new System.Windows.Forms.Panel();
            this.lblPrjCode = new System.Windows.Forms.Label();
            this.txtPrjCode = new System.Windows.Forms.TextBox();
            this.lblPrjName = new System.Windows.Forms.Label();
            this.txtPrjName = new System.Windows.Forms.TextBox();
            this.lblStructrueUnit = new System.Windows.Forms.Label();
            this.txtStructrueUnit = new System.Windows.Forms.TextBox();
            this.lblPackCode = new System.Windows.Forms.Label();
            this.txtPackCode = new System.Windows.Forms.TextBox();
            this.lblPackName = new System.Windows.Forms.Label();
            this.txtPackName = new System.Windows.Forms.TextBox();
            this.lblAgency = new System.Windows.Forms.Label();
            this.txtAgency = new System.Windows.Forms.TextBox();
            this.pnlImport = new System.Windows.Forms.Panel();
            this.lblImportFile = new System.Windows.Forms.Label();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnOpenFile = new System.Windows.Forms.Button();
            this.pnlTitle.SuspendLayout();
            this.pnlStartWay.SuspendLayout();
            this.pnlTools.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.pnlSelectTemplate.SuspendLayout();
            this.pnlMarginTopT.SuspendLayout();
            this.pnlMarginLeftT.SuspendLayout();
            this.pnlMarginRightT.SuspendLayout();
            this.pnlMarginBottomT.SuspendLayout();
            this.pnlType.SuspendLayout();
            this.pnlGoods.SuspendLayout();
            this.pnlProject.SuspendLayout();
            this.pnlService.SuspendLayout();
            this.pnlNull.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.pnlPage.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlPrjSearch.SuspendLayout();
            this.pnlPrjInfo.SuspendLayout();
            this.pnlImport.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.btnClose);
            this.pnlTitle.Controls.Add(this.btnMin);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(121)))), ((int)(((byte)(250)))));
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Size = new System.Drawing.Size(1000, 40);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseDown);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(12, 10);
            this.lblTitle.Text = "招标文件制作 - 开始";
            this.lblTitle.Name = "lblTitle";
            // 
            // btnMin
            // 
            this.btnMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMin.ForeColor = System.Drawing.Color.White;
            this.btnMin.Location = new System.Drawing.Point(912, 6);
            this.btnMin.Size = new System.Drawing.Size(36, 28);
            this.btnMin.Text = "—";
            this.btnMin.Name = "btnMin";
            this.btnMin.Click += new System.EventHandler(this.btnMin_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(956, 6);
            this.btnClose.Size = new System.Drawing.Size(36, 28);
            this.btnClose.Text = "×";
            this.btnClose.Name = "btnClose";
            this.btnMin.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatAppearance.BorderSize = 0;
            // 
            // pnlStartWay
            // 
            this.pnlStartWay.Controls.Add(this.lblImportNew);
            this.pnlStartWay.Controls.Add(this.lblGetPrj);
            this.pnlStartWay.Controls.Add(this.lblOpenLocal);
            this.pnlStartWay.Controls.Add(this.lblLocalNew);
            this.pnlStartWay.BackColor = System.Drawing.Color.White;
            this.pnlStartWay.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlStartWay.Location = new System.Drawing.Point(0, 40);
            this.pnlStartWay.Size = new System.Drawing.Size(150, 680);
            this.pnlStartWay.Name = "pnlStartWay";
            // 
            // lblLocalNew
            // 
            this.lblLocalNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(121)))), ((int)(((byte)(250)))));
            this.lblLocalNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLocalNew.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLocalNew.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLocalNew.ForeColor = System.Drawing.Color.White;
            this.lblLocalNew.Location = new System.Drawing.Point(0, 0);
            this.lblLocalNew.Size = new System.Drawing.Size(150, 48);
            this.lblLocalNew.Text = "本地新建";
            this.lblLocalNew.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLocalNew.Name = "lblLocalNew";
            // 
            // lblOpenLocal
            // 
            this.lblOpenLocal.BackColor = System.Drawing.Color.White;
            this.lblOpenLocal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOpenLocal.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblOpenLocal.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOpenLocal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblOpenLocal.Location = new System.Drawing.Point(0, 48);
            this.lblOpenLocal.Size = new System.Drawing.Size(150, 48);
            this.lblOpenLocal.Text = "读取本地";
            this.lblOpenLocal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOpenLocal.Name = "lblOpenLocal";
            // 
            // lblGetPrj
            // 
            this.lblGetPrj.BackColor = System.Drawing.Color.White;
            this.lblGetPrj.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblGetPrj.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblGetPrj.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblGetPrj.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblGetPrj.Location = new System.Drawing.Point(0, 96);
            this.lblGetPrj.Size = new System.Drawing.Size(150, 48);
            this.lblGetPrj.Text = "获取网上";
            this.lblGetPrj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGetPrj.Name = "lblGetPrj";
            // 
            // lblImportNew
            // 
            this.lblImportNew.BackColor = System.Drawing.Color.White;
            this.lblImportNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImportNew.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblImportNew.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblImportNew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblImportNew.Location = new System.Drawing.Point(0, 144);
            this.lblImportNew.Size = new System.Drawing.Size(150, 48);
            this.lblImportNew.Text = "打开文件";
            this.lblImportNew.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblImportNew.Name = "lblImportNew";
            // 
            // pnlTools
            // 
            this.pnlTools.Controls.Add(this.pnlContent);
            this.pnlTools.Controls.Add(this.pnlRight);
            this.pnlTools.Controls.Add(this.pnlLeft);
            this.pnlTools.Controls.Add(this.pnlBottom);
            this.pnlTools.Controls.Add(this.pnlTop);
            this.pnlTools.BackColor = System.Drawing.Color.White;
            this.pnlTools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTools.Location = new System.Drawing.Point(150, 40);
            this.pnlTools.Size = new System.Drawing.Size(850, 680);
            this.pnlTools.Name = "pnlTools";
            // 
            // pnlTop
            // 
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Size = new System.Drawing.Size(850, 10);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlTop_Paint);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Size = new System.Drawing.Size(850, 10);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlBottom_Paint);
            // 
            // pnlLeft
            // 
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Size = new System.Drawing.Size(10, 660);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlLeft_Paint);
            // 
            // pnlRight
            // 
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Size = new System.Drawing.Size(10, 660);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlRight_Paint);
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.panelEx1);
            this.pnlContent.Controls.Add(this.pnlMarginBottomT);
            this.pnlContent.Controls.Add(this.pnlSelectTemplate);
            this.pnlContent.Controls.Add(this.panelEx2);
            this.pnlContent.Controls.Add(this.pnlPrjInfo);
            this.pnlContent.Controls.Add(this.pnlImport);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(10, 10);
            this.pnlContent.Size = new System.Drawing.Size(830, 660);
            this.pnlContent.Name = "pnlContent";
            // 
            // pnlSelectTemplate
            // 
            this.pnlSelectTemplate.Controls.Add(this.pnlType);
            this.pnlSelectTemplate.Controls.Add(this.pnlMarginRightT);
            this.pnlSelectTemplate.Controls.Add(this.pnlMarginLeftT);
            this.pnlSelectTemplate.Controls.Add(this.pnlMarginTopT);
            this.pnlSelectTemplate.Controls.Add(this.lblSelectTemplate);
            this.pnlSelectTemplate.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSelectTemplate.Size = new System.Drawing.Size(830, 36);
            this.pnlSelectTemplate.Name = "pnlSelectTemplate";
            // 
            // lblSelectTemplate
            // 
            this.lblSelectTemplate.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSelectTemplate.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSelectTemplate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblSelectTemplate.Size = new System.Drawing.Size(90, 36);
            this.lblSelectTemplate.Text = "选择模板";
            this.lblSelectTemplate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSelectTemplate.Name = "lblSelectTemplate";
            // 
            // pnlMarginTopT
            // 
            this.pnlMarginTopT.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMarginTopT.Size = new System.Drawing.Size(10, 36);
            this.pnlMarginTopT.Name = "pnlMarginTopT";
            this.pnlMarginTopT.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlMarginTopT_Paint);
            // 
            // pnlMarginLeftT
            // 
            this.pnlMarginLeftT.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMarginLeftT.Size = new System.Drawing.Size(10, 36);
            this.pnlMarginLeftT.Name = "pnlMarginLeftT";
            this.pnlMarginLeftT.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlMarginLeftT_Paint);
            // 
            // pnlMarginRightT
            // 
            this.pnlMarginRightT.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlMarginRightT.Size = new System.Drawing.Size(10, 36);
            this.pnlMarginRightT.Name = "pnlMarginRightT";
            this.pnlMarginRightT.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlMarginRightT_Paint);
            // 
            // pnlType
            // 
            this.pnlType.Controls.Add(this.pnlNull);
            this.pnlType.Controls.Add(this.pnlService);
            this.pnlType.Controls.Add(this.pnlProject);
            this.pnlType.Controls.Add(this.pnlGoods);
            this.pnlType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlType.Size = new System.Drawing.Size(710, 36);
            this.pnlType.Name = "pnlType";
            this.pnlType.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlType_Paint);
            tBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowBottomLine = false;
            // 
            // pnlGoods
            // 
            this.pnlGoods.Controls.Add(this.lblGoods);
            this.pnlGoods.BackColor = System.Drawing.Color.LightGray;
            this.pnlGoods.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlGoods.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlGoods.Padding = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.pnlGoods.Size = new System.Drawing.Size(100, 36);
            this.pnlGoods.Name = "pnlGoods";
            // 
            // lblGoods
            // 
            this.lblGoods.BackColor = System.Drawing.Color.White;
            this.lblGoods.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblGoods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGoods.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblGoods.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(121)))), ((int)(((byte)(250)))));
            this.lblGoods.Text = "货物标";
            this.lblGoods.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGoods.Name = "lblGoods";
            this.lblGoods.Click += new System.EventHandler(this.lblGoods_Click);
            this.lblGoods.Paint += new System.Windows.Forms.PaintEventHandler(this.lblGoods_Paint);
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 1F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            // 
            // pnlProject
            // 
            this.pnlProject.Controls.Add(this.lblProject);
            this.pnlProject.BackColor = System.Drawing.Color.LightGray;
            this.pnlProject.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlProject.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlProject.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlProject.Size = new System.Drawing.Size(100, 36);
            this.pnlProject.Name = "pnlProject";
            // 
            // lblProject
            // 
            this.lblProject.BackColor = System.Drawing.Color.White;
            this.lblProject.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblProject.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProject.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblProject.Text = "工程标";
            this.lblProject.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblProject.Name = "lblProject";
            this.lblProject.Click += new System.EventHandler(this.lblProject_Click);
            this.lblProject.Paint += new System.Windows.Forms.PaintEventHandler(this.lblProject_Paint);
            tBorderRenderStyle3.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle3.LineWidth = 1F;
            tBorderRenderStyle3.ShowLeftLine = false;
            tBorderRenderStyle3.ShowTopLine = false;
            tBorderRenderStyle3.ShowRightLine = false;
            // 
            // pnlService
            // 
            this.pnlService.Controls.Add(this.lblService);
            this.pnlService.BackColor = System.Drawing.Color.LightGray;
            this.pnlService.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlService.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlService.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlService.Size = new System.Drawing.Size(100, 36);
            this.pnlService.Name = "pnlService";
            // 
            // lblService
            // 
            this.lblService.BackColor = System.Drawing.Color.White;
            this.lblService.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblService.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblService.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblService.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblService.Text = "服务标";
            this.lblService.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblService.Name = "lblService";
            this.lblService.Click += new System.EventHandler(this.lblService_Click);
            this.lblService.Paint += new System.Windows.Forms.PaintEventHandler(this.lblService_Paint);
            tBorderRenderStyle4.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle4.LineWidth = 1F;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            // 
            // pnlNull
            // 
            this.pnlNull.Controls.Add(this.lblNull);
            this.pnlNull.BackColor = System.Drawing.Color.LightGray;
            this.pnlNull.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlNull.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlNull.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlNull.Size = new System.Drawing.Size(100, 36);
            this.pnlNull.Name = "pnlNull";
            // 
            // lblNull
            // 
            this.lblNull.BackColor = System.Drawing.Color.White;
            this.lblNull.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNull.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNull.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNull.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblNull.Text = "其他";
            this.lblNull.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNull.Name = "lblNull";
            this.lblNull.Click += new System.EventHandler(this.lblNull_Click);
            this.lblNull.Paint += new System.Windows.Forms.PaintEventHandler(this.lblNull_Paint);
            // 
            // pnlMarginBottomT
            // 
            this.pnlMarginBottomT.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMarginBottomT.Size = new System.Drawing.Size(830, 12);
            this.pnlMarginBottomT.Name = "pnlMarginBottomT";
            this.pnlMarginBottomT.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlMarginBottomT_Paint);
            // 
            // panelEx1
            // 
            this.panelEx1.Controls.Add(this.gridShow);
            this.panelEx1.Controls.Add(this.pnlPage);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Size = new System.Drawing.Size(830, 300);
            this.panelEx1.Name = "panelEx1";
            // 
            // gridShow
            // 
            this.gridShow.BackgroundColor = System.Drawing.Color.White;
            this.gridShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridShow.MainView = this.gridView2;
            this.gridShow.Name = "gridShow";
            this.gridShow.Paint += new System.Windows.Forms.PaintEventHandler(this.gridShow_Paint);
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colOperate_Use,
            this.colOperate_Del});
            // 
            // colName
            // 
            this.colName.Caption = "模板名称";
            this.colName.FieldName = "name";
            this.colName.Name = "colName";
            this.colName.VisibleIndex = 0;
            this.colName.Width = 600;
            // 
            // colOperate_Use
            // 
            this.colOperate_Use.Caption = "操作";
            this.colOperate_Use.ColumnEdit = this.btnUse;
            this.colOperate_Use.Name = "colOperate_Use";
            this.colOperate_Use.VisibleIndex = 1;
            this.colOperate_Use.Width = 100;
            // 
            // colOperate_Del
            // 
            this.colOperate_Del.Caption = "删除";
            this.colOperate_Del.ColumnEdit = this.btnOperate_Del;
            this.colOperate_Del.Name = "colOperate_Del";
            this.colOperate_Del.Visible = false;
            this.colOperate_Del.Width = 100;
            // 
            // btnUse
            // 
            this.btnUse.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph) { Caption = "使用" }});
            // 
            // btnOperate_Del
            // 
            this.btnOperate_Del.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph) { Caption = "删除" }});
            this.btnOperate_Del.Click += new System.EventHandler(this.btnDeleteImportedProject_Click);
            // 
            // pnlPage
            // 
            this.pnlPage.Controls.Add(this.ctrlPage);
            this.pnlPage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPage.Size = new System.Drawing.Size(830, 32);
            this.pnlPage.Name = "pnlPage";
            this.pnlPage.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlPage_Paint);
            // 
            // ctrlPage
            // 
            this.ctrlPage.CurrentPageNumber = 1;
            this.ctrlPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlPage.PageCount = 0;
            this.ctrlPage.PageSize = 10;
            this.ctrlPage.RecordCount = 0;
            this.ctrlPage.Name = "ctrlPage";
            this.ctrlPage.EventTurnPage += new WELRITEC.MaterialsManager.Controls.CtrlPage.TurnPage(this.ctrlPage_EventTurnPage);
            // 
            // panelEx2
            // 
            this.panelEx2.Controls.Add(this.gridCachePrjList);
            this.panelEx2.Controls.Add(this.pnlPrjSearch);
            this.panelEx2.Controls.Add(this.label2);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx2.Size = new System.Drawing.Size(830, 230);
            this.panelEx2.Name = "panelEx2";
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.label2.Size = new System.Drawing.Size(830, 26);
            this.label2.Text = "本地缓存项目";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Name = "label2";
            // 
            // pnlPrjSearch
            // 
            this.pnlPrjSearch.Controls.Add(this.btnSearchCachePrj);
            this.pnlPrjSearch.Controls.Add(this.txtPackCodes);
            this.pnlPrjSearch.Controls.Add(this.label13);
            this.pnlPrjSearch.Controls.Add(this.txtTenderName);
            this.pnlPrjSearch.Controls.Add(this.label12);
            this.pnlPrjSearch.Controls.Add(this.txtTenderNo);
            this.pnlPrjSearch.Controls.Add(this.label11);
            this.pnlPrjSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPrjSearch.Size = new System.Drawing.Size(830, 34);
            this.pnlPrjSearch.Name = "pnlPrjSearch";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(4, 8);
            this.label11.Text = "项目编号";
            this.label11.Name = "label11";
            // 
            // txtTenderNo
            // 
            this.txtTenderNo.Location = new System.Drawing.Point(64, 4);
            this.txtTenderNo.Size = new System.Drawing.Size(150, 23);
            this.txtTenderNo.Name = "txtTenderNo";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(234, 8);
            this.label12.Text = "项目名称";
            this.label12.Name = "label12";
            // 
            // txtTenderName
            // 
            this.txtTenderName.Location = new System.Drawing.Point(294, 4);
            this.txtTenderName.Size = new System.Drawing.Size(150, 23);
            this.txtTenderName.Name = "txtTenderName";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(464, 8);
            this.label13.Text = "标段编号";
            this.label13.Name = "label13";
            // 
            // txtPackCodes
            // 
            this.txtPackCodes.Location = new System.Drawing.Point(524, 4);
            this.txtPackCodes.Size = new System.Drawing.Size(150, 23);
            this.txtPackCodes.Name = "txtPackCodes";
            this.txtPackCodes.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // btnSearchCachePrj
            // 
            this.btnSearchCachePrj.Location = new System.Drawing.Point(700, 3);
            this.btnSearchCachePrj.Size = new System.Drawing.Size(80, 26);
            this.btnSearchCachePrj.Text = "查询";
            this.btnSearchCachePrj.Name = "btnSearchCachePrj";
            this.btnSearchCachePrj.Click += new System.EventHandler(this.btnSearchCachePrj_Click);
            // 
            // gridCachePrjList
            // 
            this.gridCachePrjList.BackgroundColor = System.Drawing.Color.White;
            this.gridCachePrjList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCachePrjList.MainView = this.gridView1;
            this.gridCachePrjList.Name = "gridCachePrjList";
            this.gridCachePrjList.Paint += new System.Windows.Forms.PaintEventHandler(this.gridCachePrjList_Paint);
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6});
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "项目编号";
            this.gridColumn1.FieldName = "TenderNo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 150;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "项目名称";
            this.gridColumn2.FieldName = "TenderName";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 250;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "标段编号";
            this.gridColumn3.FieldName = "PackCodes";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 120;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "时间";
            this.gridColumn4.FieldName = "Time";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 150;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "打开";
            this.gridColumn5.ColumnEdit = this.btnOpenCachePrj;
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn5.Width = 70;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "删除";
            this.gridColumn6.ColumnEdit = this.btnDeleteCachePrj;
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 70;
            // 
            // btnOpenCachePrj
            // 
            this.btnOpenCachePrj.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph) { Caption = "打开" }});
            this.btnOpenCachePrj.Click += new System.EventHandler(this.btnOpenCacheProject_Click);
            // 
            // btnDeleteCachePrj
            // 
            this.btnDeleteCachePrj.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph) { Caption = "删除" }});
            this.btnDeleteCachePrj.Click += new System.EventHandler(this.btnDeleteCacheProject_Click);
            // 
            // pnlPrjInfo
            // 
            this.pnlPrjInfo.Controls.Add(this.txtAgency);
            this.pnlPrjInfo.Controls.Add(this.lblAgency);
            this.pnlPrjInfo.Controls.Add(this.txtPackName);
            this.pnlPrjInfo.Controls.Add(this.lblPackName);
            this.pnlPrjInfo.Controls.Add(this.txtPackCode);
            this.pnlPrjInfo.Controls.Add(this.lblPackCode);
            this.pnlPrjInfo.Controls.Add(this.txtStructrueUnit);
            this.pnlPrjInfo.Controls.Add(this.lblStructrueUnit);
            this.pnlPrjInfo.Controls.Add(this.txtPrjName);
            this.pnlPrjInfo.Controls.Add(this.lblPrjName);
            this.pnlPrjInfo.Controls.Add(this.txtPrjCode);
            this.pnlPrjInfo.Controls.Add(this.lblPrjCode);
            this.pnlPrjInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPrjInfo.Size = new System.Drawing.Size(830, 72);
            this.pnlPrjInfo.Name = "pnlPrjInfo";
            this.pnlPrjInfo.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlPrjInfo_Paint);
            // 
            // lblPrjCode
            // 
            this.lblPrjCode.AutoSize = true;
            this.lblPrjCode.Location = new System.Drawing.Point(4, 12);
            this.lblPrjCode.Text = "项目编号";
            this.lblPrjCode.Name = "lblPrjCode";
            // 
            // txtPrjCode
            // 
            this.txtPrjCode.Location = new System.Drawing.Point(68, 8);
            this.txtPrjCode.Size = new System.Drawing.Size(200, 23);
            this.txtPrjCode.Tag = "项目编号";
            this.txtPrjCode.Name = "txtPrjCode";
            // 
            // lblPrjName
            // 
            this.lblPrjName.AutoSize = true;
            this.lblPrjName.Location = new System.Drawing.Point(279, 12);
            this.lblPrjName.Text = "项目名称";
            this.lblPrjName.Name = "lblPrjName";
            // 
            // txtPrjName
            // 
            this.txtPrjName.Location = new System.Drawing.Point(343, 8);
            this.txtPrjName.Size = new System.Drawing.Size(200, 23);
            this.txtPrjName.Tag = "项目名称";
            this.txtPrjName.Name = "txtPrjName";
            // 
            // lblStructrueUnit
            // 
            this.lblStructrueUnit.AutoSize = true;
            this.lblStructrueUnit.Location = new System.Drawing.Point(554, 12);
            this.lblStructrueUnit.Text = "招标人";
            this.lblStructrueUnit.Name = "lblStructrueUnit";
            // 
            // txtStructrueUnit
            // 
            this.txtStructrueUnit.Location = new System.Drawing.Point(618, 8);
            this.txtStructrueUnit.Size = new System.Drawing.Size(200, 23);
            this.txtStructrueUnit.Tag = "招标人";
            this.txtStructrueUnit.Name = "txtStructrueUnit";
            // 
            // lblPackCode
            // 
            this.lblPackCode.AutoSize = true;
            this.lblPackCode.Location = new System.Drawing.Point(4, 44);
            this.lblPackCode.Text = "标段编号";
            this.lblPackCode.Name = "lblPackCode";
            // 
            // txtPackCode
            // 
            this.txtPackCode.Location = new System.Drawing.Point(68, 40);
            this.txtPackCode.Size = new System.Drawing.Size(200, 23);
            this.txtPackCode.Tag = "标段编号";
            this.txtPackCode.Name = "txtPackCode";
            this.txtPackCode.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // lblPackName
            // 
            this.lblPackName.AutoSize = true;
            this.lblPackName.Location = new System.Drawing.Point(279, 44);
            this.lblPackName.Text = "标段名称";
            this.lblPackName.Name = "lblPackName";
            // 
            // txtPackName
            // 
            this.txtPackName.Location = new System.Drawing.Point(343, 40);
            this.txtPackName.Size = new System.Drawing.Size(200, 23);
            this.txtPackName.Tag = "标段名称";
            this.txtPackName.Name = "txtPackName";
            this.txtPackName.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // lblAgency
            // 
            this.lblAgency.AutoSize = true;
            this.lblAgency.Location = new System.Drawing.Point(554, 44);
            this.lblAgency.Text = "招标代理";
            this.lblAgency.Name = "lblAgency";
            // 
            // txtAgency
            // 
            this.txtAgency.Location = new System.Drawing.Point(618, 40);
            this.txtAgency.Size = new System.Drawing.Size(200, 23);
            this.txtAgency.Tag = "招标代理";
            this.txtAgency.Name = "txtAgency";
            // 
            // pnlImport
            // 
            this.pnlImport.Controls.Add(this.btnOpenFile);
            this.pnlImport.Controls.Add(this.btnBrowse);
            this.pnlImport.Controls.Add(this.txtFilePath);
            this.pnlImport.Controls.Add(this.lblImportFile);
            this.pnlImport.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlImport.Size = new System.Drawing.Size(830, 34);
            this.pnlImport.Visible = false;
            this.pnlImport.Name = "pnlImport";
            // 
            // lblImportFile
            // 
            this.lblImportFile.AutoSize = true;
            this.lblImportFile.Location = new System.Drawing.Point(4, 8);
            this.lblImportFile.Text = "导入文件";
            this.lblImportFile.Name = "lblImportFile";
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(68, 4);
            this.txtFilePath.Size = new System.Drawing.Size(500, 23);
            this.txtFilePath.Name = "txtFilePath";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(580, 3);
            this.btnBrowse.Size = new System.Drawing.Size(80, 26);
            this.btnBrowse.Text = "浏览";
            this.btnBrowse.Name = "btnBrowse";
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.Location = new System.Drawing.Point(670, 3);
            this.btnOpenFile.Size = new System.Drawing.Size(80, 26);
            this.btnOpenFile.Text = "打开";
            this.btnOpenFile.Name = "btnOpenFile";
            // 
            // FrmGuide
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(1000, 720);
            this.Controls.Add(this.pnlTools);
            this.Controls.Add(this.pnlStartWay);
            this.Controls.Add(this.pnlTitle);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmGuide";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "招标文件制作";
            this.pnlTitle.ResumeLayout(false);
            this.pnlStartWay.ResumeLayout(false);
            this.pnlTools.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.pnlSelectTemplate.ResumeLayout(false);
            this.pnlMarginTopT.ResumeLayout(false);
            this.pnlMarginLeftT.ResumeLayout(false);
            this.pnlMarginRightT.ResumeLayout(false);
            this.pnlMarginBottomT.ResumeLayout(false);
            this.pnlType.ResumeLayout(false);
            this.pnlGoods.ResumeLayout(false);
            this.pnlProject.ResumeLayout(false);
            this.pnlService.ResumeLayout(false);
            this.pnlNull.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.pnlPage.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.pnlPrjSearch.ResumeLayout(false);
            this.pnlPrjInfo.ResumeLayout(false);
            this.pnlImport.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
