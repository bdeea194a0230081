namespace WELRITEC.MaterialsManager
{
    partial class FrmMaterialsTemplateManage
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panel7 = new System.Windows.Forms.Panel();
            this.ucBtFileType = new WELRITEC.MaterialsManager.UserControl.UCButton();
            this.olvNavigationView = new ObjectListViewEx.TreeListView();
            this.olvColumnNavigation = new ObjectListViewEx.OLVColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panelRound1 = new Comm.Controls.VCL.PanelRound();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.panelRound2 = new Comm.Controls.VCL.PanelRound();
            this.cmbTemplateType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelRound3 = new Comm.Controls.VCL.PanelRound();
            this.btQuery = new DevExpress.XtraEditors.LabelControl();
            this.panel9 = new System.Windows.Forms.Panel();
            this.btFileAdd = new DevExpress.XtraEditors.LabelControl();
            this.btDelete = new DevExpress.XtraEditors.LabelControl();
            this.btUpload = new DevExpress.XtraEditors.LabelControl();
            this.btLeadIn = new DevExpress.XtraEditors.LabelControl();
            this.btLeadOut = new DevExpress.XtraEditors.LabelControl();
            this.btCopy = new DevExpress.XtraEditors.LabelControl();
            this.btNetDownLoad = new DevExpress.XtraEditors.LabelControl();
            this.btNetDelete = new DevExpress.XtraEditors.LabelControl();
            this.btnNetEffect = new DevExpress.XtraEditors.LabelControl();
            this.btNetAbolish = new DevExpress.XtraEditors.LabelControl();
            this.btNetLeadOut = new DevExpress.XtraEditors.LabelControl();
            this.btNetCopy = new DevExpress.XtraEditors.LabelControl();
            this.panel6 = new System.Windows.Forms.Panel();
            this.gridControlTemplateMain = new DevExpress.XtraGrid.GridControl();
            this.gridViewTemplateMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.progressbar = new Comm.Controls.Asynchronous.AsynchLoader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.plPagiNation = new System.Windows.Forms.Panel();
            this.btPageHome = new DevExpress.XtraEditors.LabelControl();
            this.btPageUpper = new DevExpress.XtraEditors.LabelControl();
            this.txtPage_Now = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPage_ALLPages = new System.Windows.Forms.Label();
            this.btPageDown = new DevExpress.XtraEditors.LabelControl();
            this.btPageEnd = new DevExpress.XtraEditors.LabelControl();
            this.cmbEveryOne = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btPageGO = new DevExpress.XtraEditors.LabelControl();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.olvNavigationView);
            this.panel3.Controls.Add(this.panel7);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(200, 700);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(69)))), ((int)(((byte)(149)))));
            this.panel5.Controls.Add(this.labelControl1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(200, 50);
            this.panel5.Paint += new System.Windows.Forms.PaintEventHandler(this.panel5_Paint);
            // 
            // labelControl1
            // 
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.labelControl1.ForeColor = System.Drawing.Color.White;
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "资料管理";
            this.labelControl1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.ucBtFileType);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Name = "panel7";
            this.panel7.Padding = new System.Windows.Forms.Padding(10, 8, 10, 8);
            this.panel7.Size = new System.Drawing.Size(200, 46);
            this.panel7.Paint += new System.Windows.Forms.PaintEventHandler(this.panel7_Paint);
            // 
            // ucBtFileType
            // 
            this.ucBtFileType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucBtFileType.Name = "ucBtFileType";
            // 
            // olvNavigationView
            // 
            this.olvNavigationView.AllColumns.Add(this.olvColumnNavigation);
            this.olvNavigationView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumnNavigation});
            this.olvNavigationView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvNavigationView.FullRowSelect = true;
            this.olvNavigationView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.olvNavigationView.Name = "olvNavigationView";
            this.olvNavigationView.View = System.Windows.Forms.View.Details;
            this.olvNavigationView.SelectedIndexChanged += new System.EventHandler(this.olvNavigationView_SelectedIndexChanged);
            // 
            // olvColumnNavigation
            // 
            this.olvColumnNavigation.AspectName = "Name";
            this.olvColumnNavigation.FillsFreeSpace = true;
            this.olvColumnNavigation.Text = "模板类型";
            this.olvColumnNavigation.Width = 196;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Controls.Add(this.panel6);
            this.panel4.Controls.Add(this.panel2);
            this.panel4.Controls.Add(this.panel9);
            this.panel4.Controls.Add(this.panel8);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1000, 700);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.panelRound3);
            this.panel8.Controls.Add(this.panelRound2);
            this.panel8.Controls.Add(this.panelRound1);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(1000, 50);
            // 
            // panelRound1
            // 
            this.panelRound1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(220)))), ((int)(((byte)(237)))));
            this.panelRound1.Controls.Add(this.panel1);
            this.panelRound1.Location = new System.Drawing.Point(10, 10);
            this.panelRound1.Name = "panelRound1";
            this.panelRound1.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.panelRound1.Radius = 4;
            this.panelRound1.Size = new System.Drawing.Size(412, 30);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(156)))), ((int)(((byte)(156)))));
            this.textBox1.Name = "textBox1";
            this.textBox1.Text = "请输入文件名称";
            this.textBox1.Click += new System.EventHandler(this.textBox1_Click);
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            this.textBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyUp);
            this.textBox1.MouseEnter += new System.EventHandler(this.textBox1_MouseEnter);
            this.textBox1.MouseLeave += new System.EventHandler(this.textBox1_MouseLeave);
            // 
            // panelRound2
            // 
            this.panelRound2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(220)))), ((int)(((byte)(237)))));
            this.panelRound2.Controls.Add(this.cmbTemplateType);
            this.panelRound2.Location = new System.Drawing.Point(428, 10);
            this.panelRound2.Name = "panelRound2";
            this.panelRound2.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.panelRound2.Radius = 4;
            this.panelRound2.Size = new System.Drawing.Size(200, 30);
            // 
            // cmbTemplateType
            // 
            this.cmbTemplateType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbTemplateType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbTemplateType.Name = "cmbTemplateType";
            this.cmbTemplateType.Text = "模板类型";
            this.cmbTemplateType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox1_KeyPress);
            this.cmbTemplateType.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmbTemplateType_MouseDown);
            // 
            // panelRound3
            // 
            this.panelRound3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(220)))), ((int)(((byte)(237)))));
            this.panelRound3.Controls.Add(this.btQuery);
            this.panelRound3.Location = new System.Drawing.Point(640, 10);
            this.panelRound3.Name = "panelRound3";
            this.panelRound3.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.panelRound3.Radius = 4;
            this.panelRound3.Size = new System.Drawing.Size(70, 30);
            // 
            // btQuery
            // 
            this.btQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btQuery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btQuery.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(156)))), ((int)(((byte)(156)))), ((int)(((byte)(156)))));
            this.btQuery.Name = "btQuery";
            this.btQuery.Text = "查询";
            this.btQuery.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btQuery.Click += new System.EventHandler(this.btQuery_Click);
            this.btQuery.MouseEnter += new System.EventHandler(this.lbQuery_MouseEnter);
            this.btQuery.MouseLeave += new System.EventHandler(this.lbQuery_MouseLeave);
            this.btQuery.MouseHover += new System.EventHandler(this.btQuery_MouseHover);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.btFileAdd);
            this.panel9.Controls.Add(this.btDelete);
            this.panel9.Controls.Add(this.btUpload);
            this.panel9.Controls.Add(this.btLeadIn);
            this.panel9.Controls.Add(this.btLeadOut);
            this.panel9.Controls.Add(this.btCopy);
            this.panel9.Controls.Add(this.btNetDownLoad);
            this.panel9.Controls.Add(this.btNetDelete);
            this.panel9.Controls.Add(this.btnNetEffect);
            this.panel9.Controls.Add(this.btNetAbolish);
            this.panel9.Controls.Add(this.btNetLeadOut);
            this.panel9.Controls.Add(this.btNetCopy);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(1000, 40);
            // 
            // btFileAdd
            // 
            this.btFileAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btFileAdd.ForeColor = System.Drawing.Color.Black;
            this.btFileAdd.Name = "btFileAdd";
            this.btFileAdd.Size = new System.Drawing.Size(64, 28);
            this.btFileAdd.Text = "新增";
            this.btFileAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btFileAdd.Click += new System.EventHandler(this.btAdd_Click);
            this.btFileAdd.MouseEnter += new System.EventHandler(this.labelControl1_MouseEnter);
            this.btFileAdd.MouseLeave += new System.EventHandler(this.labelControl1_MouseLeave);
            this.btFileAdd.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btFileAdd.Location = new System.Drawing.Point(920, 6);
            this.btFileAdd.MouseHover += new System.EventHandler(this.MouseHoverToHand);
            // 
            // btDelete
            // 
            this.btDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btDelete.ForeColor = System.Drawing.Color.Black;
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(64, 28);
            this.btDelete.Text = "删除";
            this.btDelete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            this.btDelete.MouseEnter += new System.EventHandler(this.lbDelete_MouseEnter);
            this.btDelete.MouseLeave += new System.EventHandler(this.lbDelete_MouseLeave);
            this.btDelete.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btDelete.Location = new System.Drawing.Point(920, 6);
            this.btDelete.MouseHover += new System.EventHandler(this.MouseHoverToHand);
            // 
            // btUpload
            // 
            this.btUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btUpload.ForeColor = System.Drawing.Color.Black;
            this.btUpload.Name = "btUpload";
            this.btUpload.Size = new System.Drawing.Size(64, 28);
            this.btUpload.Text = "上传";
            this.btUpload.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btUpload.Click += new System.EventHandler(this.btUpload_Click);
            this.btUpload.MouseEnter += new System.EventHandler(this.lbUpload_MouseEnter);
            this.btUpload.MouseLeave += new System.EventHandler(this.lbUpload_MouseLeave);
            this.btUpload.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btUpload.Location = new System.Drawing.Point(920, 6);
            this.btUpload.MouseHover += new System.EventHandler(this.MouseHoverToHand);
            // 
            // btLeadIn
            // 
            this.btLeadIn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btLeadIn.ForeColor = System.Drawing.Color.Black;
            this.btLeadIn.Name = "btLeadIn";
            this.btLeadIn.Size = new System.Drawing.Size(64, 28);
            this.btLeadIn.Text = "导入";
            this.btLeadIn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btLeadIn.Click += new System.EventHandler(this.btLeadIn_Click);
            this.btLeadIn.MouseEnter += new System.EventHandler(this.lbLeadIn_MouseEnter);
            this.btLeadIn.MouseLeave += new System.EventHandler(this.lbLeadIn_MouseLeave);
            this.btLeadIn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btLeadIn.Location = new System.Drawing.Point(920, 6);
            this.btLeadIn.MouseHover += new System.EventHandler(this.MouseHoverToHand);
            // 
            // btLeadOut
            // 
            this.btLeadOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btLeadOut.ForeColor = System.Drawing.Color.Black;
            this.btLeadOut.Name = "btLeadOut";
            this.btLeadOut.Size = new System.Drawing.Size(64, 28);
            this.btLeadOut.Text = "导出";
            this.btLeadOut.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btLeadOut.Click += new System.EventHandler(this.btLeadOut_Click);
            this.btLeadOut.MouseEnter += new System.EventHandler(this.lbLeadOut_MouseEnter);
            this.btLeadOut.MouseLeave += new System.EventHandler(this.lbLeadOut_MouseLeave);
            this.btLeadOut.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btLeadOut.Location = new System.Drawing.Point(920, 6);
            this.btLeadOut.MouseHover += new System.EventHandler(this.MouseHoverToHand);
            // 
            // btCopy
            // 
            this.btCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCopy.ForeColor = System.Drawing.Color.Black;
            this.btCopy.Name = "btCopy";
            this.btCopy.Size = new System.Drawing.Size(64, 28);
            this.btCopy.Text = "复制";
            this.btCopy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btCopy.Click += new System.EventHandler(this.btCopy_Click);
            this.btCopy.MouseEnter += new System.EventHandler(this.lbCopy_MouseEnter);
            this.btCopy.MouseLeave += new System.EventHandler(this.lbCopy_MouseLeave);
            this.btCopy.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btCopy.Location = new System.Drawing.Point(920, 6);
            this.btCopy.MouseHover += new System.EventHandler(this.MouseHoverToHand);
            // 
            // btNetDownLoad
            // 
            this.btNetDownLoad.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btNetDownLoad.ForeColor = System.Drawing.Color.Black;
            this.btNetDownLoad.Name = "btNetDownLoad";
            this.btNetDownLoad.Size = new System.Drawing.Size(64, 28);
            this.btNetDownLoad.Text = "下载";
            this.btNetDownLoad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btNetDownLoad.Click += new System.EventHandler(this.btNetDownLoad_Click);
            this.btNetDownLoad.MouseEnter += new System.EventHandler(this.btNetUpload_MouseEnter);
            this.btNetDownLoad.MouseLeave += new System.EventHandler(this.btNetUpload_MouseLeave);
            this.btNetDownLoad.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btNetDownLoad.Location = new System.Drawing.Point(920, 6);
            this.btNetDownLoad.MouseHover += new System.EventHandler(this.MouseHoverToHand);
            // 
            // btNetDelete
            // 
            this.btNetDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btNetDelete.ForeColor = System.Drawing.Color.Black;
            this.btNetDelete.Name = "btNetDelete";
            this.btNetDelete.Size = new System.Drawing.Size(64, 28);
            this.btNetDelete.Text = "删除";
            this.btNetDelete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btNetDelete.Click += new System.EventHandler(this.btNetDelete_Click);
            this.btNetDelete.MouseEnter += new System.EventHandler(this.btNetUpload_MouseEnter);
            this.btNetDelete.MouseLeave += new System.EventHandler(this.btNetUpload_MouseLeave);
            this.btNetDelete.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btNetDelete.Location = new System.Drawing.Point(920, 6);
            this.btNetDelete.MouseHover += new System.EventHandler(this.MouseHoverToHand);
            // 
            // btnNetEffect
            // 
            this.btnNetEffect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNetEffect.ForeColor = System.Drawing.Color.Black;
            this.btnNetEffect.Name = "btnNetEffect";
            this.btnNetEffect.Size = new System.Drawing.Size(64, 28);
            this.btnNetEffect.Text = "生效";
            this.btnNetEffect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNetEffect.Click += new System.EventHandler(this.btnNetEffect_Click);
            this.btnNetEffect.MouseEnter += new System.EventHandler(this.btNetUpload_MouseEnter);
            this.btnNetEffect.MouseLeave += new System.EventHandler(this.btNetUpload_MouseLeave);
            this.btnNetEffect.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnNetEffect.Location = new System.Drawing.Point(920, 6);
            this.btnNetEffect.MouseHover += new System.EventHandler(this.MouseHoverToHand);
            // 
            // btNetAbolish
            // 
            this.btNetAbolish.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btNetAbolish.ForeColor = System.Drawing.Color.Black;
            this.btNetAbolish.Name = "btNetAbolish";
            this.btNetAbolish.Size = new System.Drawing.Size(64, 28);
            this.btNetAbolish.Text = "废止";
            this.btNetAbolish.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btNetAbolish.Click += new System.EventHandler(this.btNetAbolish_Click);
            this.btNetAbolish.MouseEnter += new System.EventHandler(this.btNetUpload_MouseEnter);
            this.btNetAbolish.MouseLeave += new System.EventHandler(this.btNetUpload_MouseLeave);
            this.btNetAbolish.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btNetAbolish.Location = new System.Drawing.Point(920, 6);
            this.btNetAbolish.MouseHover += new System.EventHandler(this.MouseHoverToHand);
            // 
            // btNetLeadOut
            // 
            this.btNetLeadOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btNetLeadOut.ForeColor = System.Drawing.Color.Black;
            this.btNetLeadOut.Name = "btNetLeadOut";
            this.btNetLeadOut.Size = new System.Drawing.Size(64, 28);
            this.btNetLeadOut.Text = "导出";
            this.btNetLeadOut.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btNetLeadOut.Click += new System.EventHandler(this.btNetLeadOut_Click);
            this.btNetLeadOut.MouseEnter += new System.EventHandler(this.btNetUpload_MouseEnter);
            this.btNetLeadOut.MouseLeave += new System.EventHandler(this.btNetUpload_MouseLeave);
            this.btNetLeadOut.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btNetLeadOut.Location = new System.Drawing.Point(920, 6);
            this.btNetLeadOut.MouseHover += new System.EventHandler(this.MouseHoverToHand);
            // 
            // btNetCopy
            // 
            this.btNetCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btNetCopy.ForeColor = System.Drawing.Color.Black;
            this.btNetCopy.Name = "btNetCopy";
            this.btNetCopy.Size = new System.Drawing.Size(64, 28);
            this.btNetCopy.Text = "复制";
            this.btNetCopy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btNetCopy.Click += new System.EventHandler(this.btNetCopy_Click);
            this.btNetCopy.MouseEnter += new System.EventHandler(this.btNetUpload_MouseEnter);
            this.btNetCopy.MouseLeave += new System.EventHandler(this.btNetUpload_MouseLeave);
            this.btNetCopy.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btNetCopy.Location = new System.Drawing.Point(920, 6);
            this.btNetCopy.MouseHover += new System.EventHandler(this.MouseHoverToHand);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.progressbar);
            this.panel6.Controls.Add(this.gridControlTemplateMain);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Name = "panel6";
            this.panel6.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            // 
            // gridControlTemplateMain
            // 
            this.gridControlTemplateMain.BackgroundColor = System.Drawing.Color.White;
            this.gridControlTemplateMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlTemplateMain.MainView = this.gridViewTemplateMain;
            this.gridControlTemplateMain.Name = "gridControlTemplateMain";
            this.gridControlTemplateMain.SizeChanged += new System.EventHandler(this.gridControlTemplateMain_SizeChanged);
            // 
            // gridViewTemplateMain
            // 
            this.gridViewTemplateMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1, this.gridColumn2, this.gridColumn3, this.gridColumn4, this.gridColumn5, this.gridColumn6,
            this.gridColumn7, this.gridColumn8, this.gridColumn9, this.gridColumn10, this.gridColumn11, this.gridColumn12,
            this.gridColumn13, this.gridColumn14, this.gridColumn15, this.gridColumn16, this.gridColumn17, this.gridColumn18});
            this.gridViewTemplateMain.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.gridViewTemplateMain_CustomDrawColumnHeader);
            this.gridViewTemplateMain.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridViewTemplateMain_CustomColumnDisplayText);
            this.gridViewTemplateMain.Click += new System.EventHandler(this.gridViewTemplateMain_Click);
            this.gridViewTemplateMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridViewTemplateMain_MouseMove);
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(242)))), ((int)(((byte)(248)))));
            this.gridColumn1.Caption = "文件名称";
            this.gridColumn1.FieldName = "name";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(242)))), ((int)(((byte)(248)))));
            this.gridColumn2.Caption = "模板类型";
            this.gridColumn2.FieldName = "TemplateName";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(242)))), ((int)(((byte)(248)))));
            this.gridColumn3.Caption = "行业类型";
            this.gridColumn3.FieldName = "industryName";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            // 
            // gridColumn4
            // 
            this.gridColumn4.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(242)))), ((int)(((byte)(248)))));
            this.gridColumn4.Caption = "专业类型";
            this.gridColumn4.FieldName = "professionalName";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(242)))), ((int)(((byte)(248)))));
            this.gridColumn5.Caption = "说明";
            this.gridColumn5.FieldName = "introduction";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(242)))), ((int)(((byte)(248)))));
            this.gridColumn6.Caption = "模板状态";
            this.gridColumn6.FieldName = "status";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(242)))), ((int)(((byte)(248)))));
            this.gridColumn7.Caption = "版本号";
            this.gridColumn7.FieldName = "versionID";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            // 
            // gridColumn8
            // 
            this.gridColumn8.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(242)))), ((int)(((byte)(248)))));
            this.gridColumn8.Caption = "编辑";
            this.gridColumn8.ColumnEdit = this.repositoryItemButtonEdit1;
            this.gridColumn8.FieldName = "edit";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            // 
            // gridColumn9
            // 
            this.gridColumn9.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(242)))), ((int)(((byte)(248)))));
            this.gridColumn9.Caption = "信息";
            this.gridColumn9.ColumnEdit = this.repositoryItemButtonEdit2;
            this.gridColumn9.FieldName = "editFileInfos";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(242)))), ((int)(((byte)(248)))));
            this.gridColumn10.Caption = "文件名称";
            this.gridColumn10.FieldName = "templateName";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Tag = "colNet_ModelName";
            this.gridColumn10.Visible = false;
            // 
            // gridColumn11
            // 
            this.gridColumn11.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(242)))), ((int)(((byte)(248)))));
            this.gridColumn11.Caption = "模板类型";
            this.gridColumn11.FieldName = "templateType";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Tag = "colNet_ModelType";
            this.gridColumn11.Visible = false;
            // 
            // gridColumn12
            // 
            this.gridColumn12.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(242)))), ((int)(((byte)(248)))));
            this.gridColumn12.Caption = "行业类型";
            this.gridColumn12.FieldName = "industryName";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Tag = "colNet_IndustryType";
            this.gridColumn12.Visible = false;
            // 
            // gridColumn13
            // 
            this.gridColumn13.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(242)))), ((int)(((byte)(248)))));
            this.gridColumn13.Caption = "说明";
            this.gridColumn13.FieldName = "remark";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Tag = "colNet_Explain";
            this.gridColumn13.Visible = false;
            // 
            // gridColumn14
            // 
            this.gridColumn14.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(242)))), ((int)(((byte)(248)))));
            this.gridColumn14.Caption = "审核状态";
            this.gridColumn14.FieldName = "auditState";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Tag = "colNet_ModelStatus";
            this.gridColumn14.Visible = false;
            // 
            // gridColumn15
            // 
            this.gridColumn15.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(242)))), ((int)(((byte)(248)))));
            this.gridColumn15.Caption = "审核意见";
            this.gridColumn15.FieldName = "auditOpinion";
            this.gridColumn15.Name = "gridColumn15";
            this.gridColumn15.Tag = "colNet_AuditOpinion";
            this.gridColumn15.Visible = false;
            // 
            // gridColumn16
            // 
            this.gridColumn16.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(242)))), ((int)(((byte)(248)))));
            this.gridColumn16.Caption = "版本号";
            this.gridColumn16.FieldName = "versionNumber";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.Tag = "colNet_Version";
            this.gridColumn16.Visible = false;
            // 
            // gridColumn17
            // 
            this.gridColumn17.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(242)))), ((int)(((byte)(248)))));
            this.gridColumn17.Caption = "提交人";
            this.gridColumn17.FieldName = "templateSubmitter";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.Tag = "colNet_Submitter";
            this.gridColumn17.Visible = false;
            // 
            // gridColumn18
            // 
            this.gridColumn18.AppearanceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(242)))), ((int)(((byte)(248)))));
            this.gridColumn18.Caption = "ID";
            this.gridColumn18.FieldName = "id";
            this.gridColumn18.Name = "gridColumn18";
            this.gridColumn18.Visible = false;
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton { Caption = "编辑" });
            this.repositoryItemButtonEdit1.Click += new System.EventHandler(this.repositoryItemButtonEdit1_Click);
            // 
            // repositoryItemButtonEdit2
            // 
            this.repositoryItemButtonEdit2.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton { Caption = "修改信息" });
            this.repositoryItemButtonEdit2.Click += new System.EventHandler(this.repositoryItemButtonEdit2_Click);
            // 
            // progressbar
            // 
            this.progressbar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.progressbar.Location = new System.Drawing.Point(350, 230);
            this.progressbar.Name = "progressbar";
            this.progressbar.Size = new System.Drawing.Size(280, 90);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.plPagiNation);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1000, 44);
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // plPagiNation
            // 
            this.plPagiNation.Controls.Add(this.btPageHome);
            this.plPagiNation.Controls.Add(this.btPageUpper);
            this.plPagiNation.Controls.Add(this.txtPage_Now);
            this.plPagiNation.Controls.Add(this.label3);
            this.plPagiNation.Controls.Add(this.txtPage_ALLPages);
            this.plPagiNation.Controls.Add(this.btPageDown);
            this.plPagiNation.Controls.Add(this.btPageEnd);
            this.plPagiNation.Controls.Add(this.cmbEveryOne);
            this.plPagiNation.Controls.Add(this.btPageGO);
            this.plPagiNation.Location = new System.Drawing.Point(250, 7);
            this.plPagiNation.Name = "plPagiNation";
            this.plPagiNation.Size = new System.Drawing.Size(500, 30);
            // 
            // btPageHome
            // 
            this.btPageHome.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btPageHome.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.btPageHome.Name = "btPageHome";
            this.btPageHome.Text = "首页";
            this.btPageHome.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btPageHome.Click += new System.EventHandler(this.btPageHome_Click);
            this.btPageHome.MouseEnter += new System.EventHandler(this.btPageHome_MouseEnter);
            this.btPageHome.MouseLeave += new System.EventHandler(this.btPageHome_MouseLeave);
            this.btPageHome.Location = new System.Drawing.Point(0, 2);
            this.btPageHome.Size = new System.Drawing.Size(40, 26);
            // 
            // btPageUpper
            // 
            this.btPageUpper.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btPageUpper.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.btPageUpper.Name = "btPageUpper";
            this.btPageUpper.Text = "上一页";
            this.btPageUpper.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btPageUpper.Click += new System.EventHandler(this.btPageUpper_Click);
            this.btPageUpper.MouseEnter += new System.EventHandler(this.btPageUpper_MouseEnter);
            this.btPageUpper.MouseLeave += new System.EventHandler(this.btPageUpper_MouseLeave);
            this.btPageUpper.Location = new System.Drawing.Point(46, 2);
            this.btPageUpper.Size = new System.Drawing.Size(52, 26);
            // 
            // txtPage_Now
            // 
            this.txtPage_Now.Name = "txtPage_Now";
            this.txtPage_Now.Text = "1";
            this.txtPage_Now.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPage_Now.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPage_Now_KeyPress);
            this.txtPage_Now.MouseLeave += new System.EventHandler(this.txtPage_Now_MouseLeave);
            this.txtPage_Now.Location = new System.Drawing.Point(104, 2);
            this.txtPage_Now.Size = new System.Drawing.Size(36, 26);
            // 
            // label3
            // 
            this.label3.Name = "label3";
            this.label3.Text = "/";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label3.Location = new System.Drawing.Point(146, 2);
            this.label3.Size = new System.Drawing.Size(14, 26);
            // 
            // txtPage_ALLPages
            // 
            this.txtPage_ALLPages.Name = "txtPage_ALLPages";
            this.txtPage_ALLPages.Text = "1";
            this.txtPage_ALLPages.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.txtPage_ALLPages.Location = new System.Drawing.Point(166, 2);
            this.txtPage_ALLPages.Size = new System.Drawing.Size(36, 26);
            // 
            // btPageDown
            // 
            this.btPageDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btPageDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.btPageDown.Name = "btPageDown";
            this.btPageDown.Text = "下一页";
            this.btPageDown.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btPageDown.Click += new System.EventHandler(this.btPageDown_Click);
            this.btPageDown.MouseEnter += new System.EventHandler(this.btPageDown_MouseEnter);
            this.btPageDown.MouseLeave += new System.EventHandler(this.btPageDown_MouseLeave);
            this.btPageDown.Location = new System.Drawing.Point(208, 2);
            this.btPageDown.Size = new System.Drawing.Size(52, 26);
            // 
            // btPageEnd
            // 
            this.btPageEnd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btPageEnd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.btPageEnd.Name = "btPageEnd";
            this.btPageEnd.Text = "末页";
            this.btPageEnd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btPageEnd.Click += new System.EventHandler(this.btPageEnd_Click);
            this.btPageEnd.MouseEnter += new System.EventHandler(this.btPageEnd_MouseEnter);
            this.btPageEnd.MouseLeave += new System.EventHandler(this.btPageEnd_MouseLeave);
            this.btPageEnd.Location = new System.Drawing.Point(266, 2);
            this.btPageEnd.Size = new System.Drawing.Size(40, 26);
            // 
            // cmbEveryOne
            // 
            this.cmbEveryOne.Name = "cmbEveryOne";
            this.cmbEveryOne.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbEveryOne.Text = "10";
            this.cmbEveryOne.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox2_KeyPress);
            this.cmbEveryOne.SelectedIndexChanged += new System.EventHandler(this.cmbEveryOne_SelectedIndexChanged);
            this.cmbEveryOne.Location = new System.Drawing.Point(312, 2);
            this.cmbEveryOne.Size = new System.Drawing.Size(60, 26);
            // 
            // btPageGO
            // 
            this.btPageGO.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btPageGO.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.btPageGO.Name = "btPageGO";
            this.btPageGO.Text = "跳转";
            this.btPageGO.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btPageGO.Click += new System.EventHandler(this.btPageGO_Click);
            this.btPageGO.MouseEnter += new System.EventHandler(this.btPageGO_MouseEnter);
            this.btPageGO.MouseLeave += new System.EventHandler(this.btPageGO_MouseLeave);
            this.btPageGO.MouseHover += new System.EventHandler(this.btPageGO_MouseHover);
            this.btPageGO.Location = new System.Drawing.Point(378, 2);
            this.btPageGO.Size = new System.Drawing.Size(40, 26);
            // 
            // FrmMaterialsTemplateManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Name = "FrmMaterialsTemplateManage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "资料管理";
            this.Load += new System.EventHandler(this.DataFileMangerMain_Load);
            this.ClientSizeChanged += new System.EventHandler(this.FrmMaterialsTemplateManage_ClientSizeChanged);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
