/*
 * A WinForms user control that shows one entrust contract's number and name above a paged list of
 * its related tender projects. The constructor stores the contract id, fills the two labels,
 * builds the list columns and loads the page-size choices. On Load, RefreshData checks the
 * contract on a background thread, then on the UI thread loads the page that ctrlPage reports.
 * Page turns and page-size changes both go back through RefreshData, and the back link or arrow
 * hides the control and raises OnBack.
 */
using Comm.Controls.VCL;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.GeneralFileService;
using WELRITEC.ProjectManage.Properties;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManageService.Model;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.ProjectManage.Views
{
    /// <summary>
    /// 关联招标项目列表
    /// </summary>
    public class CtrlRelatedTenderPrjList : UserControl
    {

        public EventHandler OnSubmissionFinished;
        /// <summary>
        /// Raised after the control has hidden itself, with the clicked link label or picture box
        /// as sender.
        /// </summary>
        public EventHandler OnBack;

        /// <summary>
        /// 委托合同ID
        /// </summary>
        private string _contractId;

        public PanelEx pnlMain;
        public PanelEx panelEx33;
        public Label label2;
        public PanelEx panelEx70;
        public Label label42;
        private HeaderFormatStyle headerFormatStyle;
        private PictureBox picLoading;
        public PanelEx pnlReturn;
        private PictureBox picReturn;
        private LinkLabel llbReturn;
        public PanelEx pnlTenderPrjList;
        public PanelEx panelEx7;
        public PanelEx pnlContractName;
        public PanelEx pnlContractNameTitle;
        private Label label3;
        public PanelEx pnlContractNo;
        public Label lblContractNo;
        public PanelEx pnlContractNoTitle;
        private Label label1;
        private PanelEx pnlTail;
        private PanelEx panelEx2;
        private ComboBox cbPageSize;
        private CtrlPage ctrlPage;
        public Label lblContractName;
        private ObjectListView olvTenderPrjList;
        private IContainer components = null;

        /// <summary>
        /// 关联招标项目列表
        /// </summary>
        /// <param name="contractId">委托合同ID</param>
        /// <param name="contractNo">委托合同编号</param>
        /// <param name="contractName">委托合同名称</param>
        public CtrlRelatedTenderPrjList(string contractId, string contractNo, string contractName)
        {
            InitializeComponent();
            _contractId = contractId;
            lblContractNo.Text = contractNo;
            lblContractName.Text = contractName;
            // Must run after InitializeComponent, which creates olvTenderPrjList,
            // headerFormatStyle and cbPageSize used by these two calls.
            InitializeDataContainer();
            InitializePageingItem();
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void CtrlPreviewProjectDetails_Load(object sender, EventArgs e)
        {
            // The first query waits for Load rather than the constructor, so the control has a
            // window handle when RefreshData's thread calls Invoke.
            RefreshData();
        }



        /// <summary>
        /// 初始化数据容器
        /// </summary>
        private void InitializeDataContainer()
        {
            olvTenderPrjList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50, HorizontalAlignment.Center, headerFormatStyle));
            olvTenderPrjList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("建设项目名称", "ConstructionProjectName", true, 100, HorizontalAlignment.Left, headerFormatStyle));
            olvTenderPrjList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("招标项目编号", "TenderNo", false, 200, HorizontalAlignment.Center, headerFormatStyle));
            olvTenderPrjList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("招标项目名称", "TenderName", true, 100, HorizontalAlignment.Left, headerFormatStyle));
            FrmMainControl.Manager.SetOlvStyle(olvTenderPrjList);
        }

        /// <summary>
        /// 初始化分页数据
        /// </summary>
        private void InitializePageingItem()
        {
            cbPageSize.DataSource = FrmMainControl.Manager.InitializePagingControlDisplay();
            cbPageSize.DisplayMember = "value";
            cbPageSize.ValueMember = "key";
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public void RefreshData()
        {
            // The loading image stays up until the UI-thread callback hides it, which it does
            // whether or not the contract was found.
            picLoading.Visible = true;
            string errorMsg = string.Empty;
            Thread th = new Thread(() =>
            {
                // errorMsg is captured by the lambda and filled by reference, so the UI-thread
                // branch below can log what GetContract reported.
                PretenderingConsignContractDto contract = FrmMainControl.Manager.GetContract(_contractId, ref errorMsg);
                // Invoke runs the callback on the UI thread because it touches controls, and the
                // worker thread waits for it to finish.
                this.Invoke(new MethodInvoker(() =>
                {
                    if (contract == null)
                    {
                        LogHelper.WriteLog("查询委托合同信息异常，" + errorMsg);
                        FrmMessage.Show("查询委托合同信息异常");
                    }
                    else
                    {
                        // Runs inside the Invoke callback, so the tender list query happens on the
                        // UI thread and only after the contract lookup returned non-null.
                        GetTenderPrjList();
                    }
                    picLoading.Visible = false;
                }));
            })
            { IsBackground = true };
            // As a background thread it does not keep the process alive if the application exits
            // mid-query.
            th.Start();
        }

        /// <summary>
        /// 获取招标项目列表
        /// </summary>
        private void GetTenderPrjList()
        {
            string totalCount = string.Empty;
            string errmsg = string.Empty;
            List<GetEntrustContractTenderProjectListVo> list = FrmMainControl.Manager.GetEntrustContentTenderProjectList(_contractId, ctrlPage.CurrentPageNumber, ctrlPage.PageSize, out totalCount, ref errmsg);
            if (list == null)
            {
                ctrlPage.RecordCount = 0;
                LogHelper.WriteLog("获取项目列表失败，原因：" + errmsg);
                FrmMessage.Show("获取项目列表失败，原因：" + errmsg);
            }
            else
            {
                // A null totalCount converts to 0, but a non-numeric string throws a
                // FormatException here.
                ctrlPage.RecordCount = Convert.ToInt32(totalCount);
                // Numbering restarts at 1 on every page, so page 2 with size 10 shows 1 to 10, not
                // 11 to 20.
                int order = 1;
                foreach(GetEntrustContractTenderProjectListVo item in list)
                {
                    item.Order = order;
                    order += 1 ;
                }
            }
            // Runs in both branches, so after a failed query the list is given null rather than
            // keeping the previous page.
            olvTenderPrjList.SetObjects(list);
        }

        /// <summary>
        /// 返回上一步
        /// </summary>
        private void lblReturn_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            OnBack?.Invoke(sender, e);
        }

        private void CtrlPreviewProjectDetails_SizeChanged(object sender, EventArgs e)
        {
            // Integer sixths of the width, e.g. 815 / 6 = 135: each title cell gets 135 and each
            // value cell 270.
            int panel = this.ClientSize.Width / 6;
            this.pnlContractNoTitle.Width = panel;
            this.pnlContractNo.Width = panel * 2;
            this.pnlContractNameTitle.Width = panel;
            this.pnlContractName.Width = panel * 2;
        }

        /// <summary>
        /// 分页下拉框索引变更
        /// </summary>
        private void cbPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips a reload when the chosen key equals the current size. Otherwise the page
            // resets to 1 because the old page number may lie beyond the new page count.
            if (ctrlPage.PageSize == Convert.ToInt32(cbPageSize.SelectedValue.ToString())) return;
            ctrlPage.CurrentPageNumber = 1;
            ctrlPage.PageSize = Convert.ToInt32(cbPageSize.SelectedValue.ToString());
            RefreshData();
        }

        /// <summary>
        /// 翻页
        /// </summary>
        private void ctrlPage_EventTurnPage()
        {
            // Re-runs the whole contract check and list query for whatever page ctrlPage now
            // reports.
            RefreshData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docked children are laid out from the last added. pnlReturn, added last to pnlMain, sits
        /// topmost, and pnlTenderPrjList, added first, fills what remains. picLoading is added
        /// before pnlMain, so it is drawn above it.
        /// </summary>
        private void InitializeComponent()
        {
            TBorderRenderStyle borderStyleMain = new TBorderRenderStyle();
            TBorderRenderStyle borderStyleTenderPrjList = new TBorderRenderStyle();
            HeaderStateStyle headerStateHot = new HeaderStateStyle();
            HeaderStateStyle headerStateNormal = new HeaderStateStyle();
            HeaderStateStyle headerStatePressed = new HeaderStateStyle();
            TBorderRenderStyle borderStyleTail = new TBorderRenderStyle();
            TBorderRenderStyle borderStylePageSize = new TBorderRenderStyle();
            TBorderRenderStyle borderStyleTenderTitle = new TBorderRenderStyle();
            TBorderRenderStyle borderStyleContract = new TBorderRenderStyle();
            TBorderRenderStyle borderStyleContractName = new TBorderRenderStyle();
            TBorderRenderStyle borderStyleContractNameTitle = new TBorderRenderStyle();
            TBorderRenderStyle borderStyleContractNo = new TBorderRenderStyle();
            TBorderRenderStyle borderStyleContractNoTitle = new TBorderRenderStyle();
            TBorderRenderStyle borderStyleContractTitle = new TBorderRenderStyle();
            TBorderRenderStyle borderStyleReturn = new TBorderRenderStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CtrlRelatedTenderPrjList));
            this.pnlMain = new PanelEx();
            this.pnlTenderPrjList = new PanelEx();
            this.olvTenderPrjList = new ObjectListView();
            this.headerFormatStyle = new HeaderFormatStyle();
            this.pnlTail = new PanelEx();
            this.panelEx2 = new PanelEx();
            this.cbPageSize = new ComboBox();
            this.panelEx70 = new PanelEx();
            this.label42 = new Label();
            this.panelEx7 = new PanelEx();
            this.pnlContractName = new PanelEx();
            this.lblContractName = new Label();
            this.pnlContractNameTitle = new PanelEx();
            this.label3 = new Label();
            this.pnlContractNo = new PanelEx();
            this.lblContractNo = new Label();
            this.pnlContractNoTitle = new PanelEx();
            this.label1 = new Label();
            this.panelEx33 = new PanelEx();
            this.label2 = new Label();
            this.pnlReturn = new PanelEx();
            this.llbReturn = new LinkLabel();
            this.picReturn = new PictureBox();
            this.picLoading = new PictureBox();
            this.ctrlPage = new CtrlPage();
            this.pnlMain.SuspendLayout();
            this.pnlTenderPrjList.SuspendLayout();
            ((ISupportInitialize)(this.olvTenderPrjList)).BeginInit();
            this.pnlTail.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx70.SuspendLayout();
            this.panelEx7.SuspendLayout();
            this.pnlContractName.SuspendLayout();
            this.pnlContractNameTitle.SuspendLayout();
            this.pnlContractNo.SuspendLayout();
            this.pnlContractNoTitle.SuspendLayout();
            this.panelEx33.SuspendLayout();
            this.pnlReturn.SuspendLayout();
            ((ISupportInitialize)(this.picReturn)).BeginInit();
            ((ISupportInitialize)(this.picLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            borderStyleMain.LineColor = Color.FromArgb(224, 224, 224);
            borderStyleMain.LineWidth = 1F;
            borderStyleMain.ShowTopLine = false;
            this.pnlMain.BorderRenderStyle = borderStyleMain;
            this.pnlMain.Controls.Add(this.pnlTenderPrjList);
            this.pnlMain.Controls.Add(this.pnlTail);
            this.pnlMain.Controls.Add(this.panelEx70);
            this.pnlMain.Controls.Add(this.panelEx7);
            this.pnlMain.Controls.Add(this.panelEx33);
            this.pnlMain.Controls.Add(this.pnlReturn);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.pnlMain.Location = new Point(0, 0);
            this.pnlMain.Margin = new Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new Padding(1, 1, 0, 0);
            this.pnlMain.Size = new Size(815, 620);
            this.pnlMain.TabIndex = 51;
            // 
            // pnlTenderPrjList
            // 
            this.pnlTenderPrjList.BackColor = Color.White;
            borderStyleTenderPrjList.LineColor = SystemColors.ControlLight;
            borderStyleTenderPrjList.LineWidth = 1F;
            borderStyleTenderPrjList.ShowBottomLine = false;
            borderStyleTenderPrjList.ShowLeftLine = false;
            borderStyleTenderPrjList.ShowTopLine = false;
            this.pnlTenderPrjList.BorderRenderStyle = borderStyleTenderPrjList;
            this.pnlTenderPrjList.Controls.Add(this.olvTenderPrjList);
            this.pnlTenderPrjList.Dock = DockStyle.Fill;
            this.pnlTenderPrjList.ForeColor = Color.Black;
            this.pnlTenderPrjList.Location = new Point(1, 129);
            this.pnlTenderPrjList.Margin = new Padding(4, 5, 4, 5);
            this.pnlTenderPrjList.Name = "pnlTenderPrjList";
            this.pnlTenderPrjList.Padding = new Padding(1);
            this.pnlTenderPrjList.Size = new Size(814, 453);
            this.pnlTenderPrjList.TabIndex = 103;
            // 
            // olvTenderPrjList
            // 
            this.olvTenderPrjList.AllowSelectNullItem = false;
            this.olvTenderPrjList.AlternateRowBackColor = Color.FromArgb(247, 249, 252);
            this.olvTenderPrjList.BackColor = Color.White;
            this.olvTenderPrjList.BorderStyle = BorderStyle.None;
            this.olvTenderPrjList.CellEditUseWholeCell = false;
            this.olvTenderPrjList.Cursor = Cursors.Default;
            this.olvTenderPrjList.Dock = DockStyle.Fill;
            this.olvTenderPrjList.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.olvTenderPrjList.ForeColor = Color.FromArgb(51, 51, 51);
            this.olvTenderPrjList.FullRowSelect = true;
            this.olvTenderPrjList.GridLineStyle.HasTopLine = false;
            this.olvTenderPrjList.GridLineStyle.LineColor = Color.FromArgb(223, 230, 236);
            this.olvTenderPrjList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvTenderPrjList.HeaderMaximumHeight = 40;
            this.olvTenderPrjList.HeaderMinimumHeight = 40;
            this.olvTenderPrjList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.olvTenderPrjList.HeaderWordWrap = true;
            this.olvTenderPrjList.HideSelection = false;
            this.olvTenderPrjList.Location = new Point(1, 1);
            this.olvTenderPrjList.Margin = new Padding(0, 3, 3, 3);
            this.olvTenderPrjList.MultiSelect = false;
            this.olvTenderPrjList.Name = "olvTenderPrjList";
            this.olvTenderPrjList.RowHeight = 40;
            this.olvTenderPrjList.SelectColumnsOnRightClick = false;
            this.olvTenderPrjList.SelectColumnsOnRightClickBehaviour = ObjectListView.ColumnSelectBehaviour.None;
            this.olvTenderPrjList.SelectedBackColor = Color.FromArgb(255, 236, 230);
            this.olvTenderPrjList.SelectedForeColor = Color.FromArgb(51, 51, 51);
            this.olvTenderPrjList.ShowGroups = false;
            this.olvTenderPrjList.ShowSortIndicators = false;
            this.olvTenderPrjList.Size = new Size(812, 451);
            this.olvTenderPrjList.TabIndex = 143;
            this.olvTenderPrjList.TabStop = false;
            this.olvTenderPrjList.UnfocusedSelectedBackColor = Color.FromArgb(255, 236, 230);
            this.olvTenderPrjList.UnfocusedSelectedForeColor = Color.FromArgb(51, 51, 51);
            this.olvTenderPrjList.UseAlternatingBackColors = true;
            this.olvTenderPrjList.UseCompatibleStateImageBehavior = false;
            this.olvTenderPrjList.UseHotItem = true;
            this.olvTenderPrjList.View = View.Details;
            // 
            // headerFormatStyle
            // 
            headerStateHot.BackColor = Color.FromArgb(233, 239, 247);
            headerStateHot.ForeColor = Color.FromArgb(85, 85, 85);
            this.headerFormatStyle.Hot = headerStateHot;
            headerStateNormal.BackColor = Color.FromArgb(233, 239, 247);
            headerStateNormal.ForeColor = Color.FromArgb(85, 85, 85);
            headerStateNormal.FrameColor = Color.FromArgb(64, 64, 64);
            this.headerFormatStyle.Normal = headerStateNormal;
            this.headerFormatStyle.Pressed = headerStatePressed;
            // 
            // pnlTail
            // 
            this.pnlTail.BackColor = Color.White;
            borderStyleTail.LineColor = Color.FromArgb(224, 224, 224);
            borderStyleTail.LineWidth = 1F;
            borderStyleTail.ShowLeftLine = false;
            this.pnlTail.BorderRenderStyle = borderStyleTail;
            this.pnlTail.Controls.Add(this.panelEx2);
            this.pnlTail.Controls.Add(this.ctrlPage);
            this.pnlTail.Dock = DockStyle.Bottom;
            this.pnlTail.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlTail.Location = new Point(1, 582);
            this.pnlTail.Name = "pnlTail";
            this.pnlTail.Size = new Size(814, 38);
            this.pnlTail.TabIndex = 140;
            // 
            // panelEx2
            // 
            this.panelEx2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.panelEx2.BackColor = Color.White;
            borderStylePageSize.LineColor = Color.FromArgb(224, 224, 224);
            borderStylePageSize.LineWidth = 1F;
            this.panelEx2.BorderRenderStyle = borderStylePageSize;
            this.panelEx2.Controls.Add(this.cbPageSize);
            this.panelEx2.Location = new Point(693, 4);
            this.panelEx2.Margin = new Padding(3, 5, 3, 5);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new Size(110, 29);
            this.panelEx2.TabIndex = 134;
            // 
            // cbPageSize
            // 
            this.cbPageSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPageSize.FlatStyle = FlatStyle.Flat;
            this.cbPageSize.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.cbPageSize.ForeColor = Color.FromArgb(51, 51, 51);
            this.cbPageSize.FormattingEnabled = true;
            this.cbPageSize.ItemHeight = 17;
            this.cbPageSize.Location = new Point(1, 1);
            this.cbPageSize.Margin = new Padding(3, 5, 3, 5);
            this.cbPageSize.Name = "cbPageSize";
            this.cbPageSize.Size = new Size(108, 25);
            this.cbPageSize.TabIndex = 7;
            this.cbPageSize.SelectedIndexChanged += new EventHandler(this.cbPageSize_SelectedIndexChanged);
            // 
            // panelEx70
            // 
            borderStyleTenderTitle.LineColor = Color.FromArgb(224, 224, 224);
            borderStyleTenderTitle.LineWidth = 1F;
            borderStyleTenderTitle.ShowLeftLine = false;
            borderStyleTenderTitle.ShowTopLine = false;
            this.panelEx70.BorderRenderStyle = borderStyleTenderTitle;
            this.panelEx70.Controls.Add(this.label42);
            this.panelEx70.Cursor = Cursors.Hand;
            this.panelEx70.Dock = DockStyle.Top;
            this.panelEx70.Location = new Point(1, 99);
            this.panelEx70.Margin = new Padding(0);
            this.panelEx70.Name = "panelEx70";
            this.panelEx70.Padding = new Padding(0, 0, 0, 1);
            this.panelEx70.Size = new Size(814, 30);
            this.panelEx70.TabIndex = 68;
            this.panelEx70.Tag = "pnlOrgInfo";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new Font("Microsoft YaHei", 12F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            this.label42.ForeColor = Color.FromArgb(51, 51, 51);
            this.label42.Location = new Point(12, 6);
            this.label42.Name = "label42";
            this.label42.Size = new Size(99, 17);
            this.label42.TabIndex = 46;
            this.label42.Text = "2、招标项目列表";
            // 
            // panelEx7
            // 
            borderStyleContract.LineColor = Color.Gainsboro;
            borderStyleContract.LineWidth = 1F;
            borderStyleContract.ShowLeftLine = false;
            borderStyleContract.ShowRightLine = false;
            borderStyleContract.ShowTopLine = false;
            this.panelEx7.BorderRenderStyle = borderStyleContract;
            this.panelEx7.Controls.Add(this.pnlContractName);
            this.panelEx7.Controls.Add(this.pnlContractNameTitle);
            this.panelEx7.Controls.Add(this.pnlContractNo);
            this.panelEx7.Controls.Add(this.pnlContractNoTitle);
            this.panelEx7.Dock = DockStyle.Top;
            this.panelEx7.Location = new Point(1, 69);
            this.panelEx7.Margin = new Padding(0);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Padding = new Padding(0, 0, 0, 1);
            this.panelEx7.Size = new Size(814, 30);
            this.panelEx7.TabIndex = 52;
            // 
            // pnlContractName
            // 
            borderStyleContractName.LineColor = Color.FromArgb(224, 224, 224);
            borderStyleContractName.LineWidth = 1F;
            borderStyleContractName.ShowBottomLine = false;
            borderStyleContractName.ShowLeftLine = false;
            borderStyleContractName.ShowTopLine = false;
            this.pnlContractName.BorderRenderStyle = borderStyleContractName;
            this.pnlContractName.Controls.Add(this.lblContractName);
            this.pnlContractName.Dock = DockStyle.Fill;
            this.pnlContractName.Location = new Point(534, 0);
            this.pnlContractName.Margin = new Padding(0);
            this.pnlContractName.Name = "pnlContractName";
            this.pnlContractName.Padding = new Padding(0, 0, 0, 1);
            this.pnlContractName.Size = new Size(280, 29);
            this.pnlContractName.TabIndex = 54;
            this.pnlContractName.Tag = "col4";
            // 
            // lblContractName
            // 
            this.lblContractName.AutoSize = true;
            this.lblContractName.BackColor = Color.White;
            this.lblContractName.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.lblContractName.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblContractName.Location = new Point(6, 5);
            this.lblContractName.Name = "lblContractName";
            this.lblContractName.Size = new Size(116, 17);
            this.lblContractName.TabIndex = 47;
            this.lblContractName.Text = "ABCD-2019122001";
            // 
            // pnlContractNameTitle
            // 
            this.pnlContractNameTitle.BackColor = Color.FromArgb(247, 249, 252);
            borderStyleContractNameTitle.LineColor = Color.FromArgb(224, 224, 224);
            borderStyleContractNameTitle.LineWidth = 1F;
            borderStyleContractNameTitle.ShowBottomLine = false;
            borderStyleContractNameTitle.ShowTopLine = false;
            this.pnlContractNameTitle.BorderRenderStyle = borderStyleContractNameTitle;
            this.pnlContractNameTitle.Controls.Add(this.label3);
            this.pnlContractNameTitle.Dock = DockStyle.Left;
            this.pnlContractNameTitle.Location = new Point(399, 0);
            this.pnlContractNameTitle.Margin = new Padding(0);
            this.pnlContractNameTitle.Name = "pnlContractNameTitle";
            this.pnlContractNameTitle.Size = new Size(135, 29);
            this.pnlContractNameTitle.TabIndex = 47;
            this.pnlContractNameTitle.Tag = "col3";
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.label3.ForeColor = Color.FromArgb(51, 51, 51);
            this.label3.Location = new Point(29, 6);
            this.label3.Name = "label3";
            this.label3.Size = new Size(80, 17);
            this.label3.TabIndex = 0;
            this.label3.Text = "委托合同名称";
            // 
            // pnlContractNo
            // 
            borderStyleContractNo.LineColor = Color.FromArgb(224, 224, 224);
            borderStyleContractNo.LineWidth = 1F;
            borderStyleContractNo.ShowBottomLine = false;
            borderStyleContractNo.ShowLeftLine = false;
            borderStyleContractNo.ShowRightLine = false;
            borderStyleContractNo.ShowTopLine = false;
            this.pnlContractNo.BorderRenderStyle = borderStyleContractNo;
            this.pnlContractNo.Controls.Add(this.lblContractNo);
            this.pnlContractNo.Dock = DockStyle.Left;
            this.pnlContractNo.Location = new Point(135, 0);
            this.pnlContractNo.Margin = new Padding(0);
            this.pnlContractNo.Name = "pnlContractNo";
            this.pnlContractNo.Padding = new Padding(0, 0, 0, 1);
            this.pnlContractNo.Size = new Size(264, 29);
            this.pnlContractNo.TabIndex = 53;
            this.pnlContractNo.Tag = "col2";
            // 
            // lblContractNo
            // 
            this.lblContractNo.AutoSize = true;
            this.lblContractNo.BackColor = Color.White;
            this.lblContractNo.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.lblContractNo.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblContractNo.Location = new Point(6, 5);
            this.lblContractNo.Name = "lblContractNo";
            this.lblContractNo.Size = new Size(116, 17);
            this.lblContractNo.TabIndex = 46;
            this.lblContractNo.Text = "ABCD-2019122001";
            // 
            // pnlContractNoTitle
            // 
            this.pnlContractNoTitle.BackColor = Color.FromArgb(247, 249, 252);
            borderStyleContractNoTitle.LineColor = Color.FromArgb(224, 224, 224);
            borderStyleContractNoTitle.LineWidth = 1F;
            borderStyleContractNoTitle.ShowBottomLine = false;
            borderStyleContractNoTitle.ShowLeftLine = false;
            borderStyleContractNoTitle.ShowTopLine = false;
            this.pnlContractNoTitle.BorderRenderStyle = borderStyleContractNoTitle;
            this.pnlContractNoTitle.Controls.Add(this.label1);
            this.pnlContractNoTitle.Dock = DockStyle.Left;
            this.pnlContractNoTitle.Location = new Point(0, 0);
            this.pnlContractNoTitle.Margin = new Padding(0);
            this.pnlContractNoTitle.Name = "pnlContractNoTitle";
            this.pnlContractNoTitle.Size = new Size(135, 29);
            this.pnlContractNoTitle.TabIndex = 45;
            this.pnlContractNoTitle.Tag = "col1";
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.ForeColor = Color.FromArgb(51, 51, 51);
            this.label1.Location = new Point(30, 6);
            this.label1.Name = "label1";
            this.label1.Size = new Size(80, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "委托合同编号";
            // 
            // panelEx33
            // 
            borderStyleContractTitle.LineColor = Color.FromArgb(224, 224, 224);
            borderStyleContractTitle.LineWidth = 1F;
            borderStyleContractTitle.ShowLeftLine = false;
            this.panelEx33.BorderRenderStyle = borderStyleContractTitle;
            this.panelEx33.Controls.Add(this.label2);
            this.panelEx33.Cursor = Cursors.Hand;
            this.panelEx33.Dock = DockStyle.Top;
            this.panelEx33.Location = new Point(1, 39);
            this.panelEx33.Margin = new Padding(0);
            this.panelEx33.Name = "panelEx33";
            this.panelEx33.Padding = new Padding(0, 0, 0, 1);
            this.panelEx33.Size = new Size(814, 30);
            this.panelEx33.TabIndex = 59;
            this.panelEx33.Tag = "pnlBasicInfo";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft YaHei", 12F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.ForeColor = Color.FromArgb(51, 51, 51);
            this.label2.Location = new Point(12, 6);
            this.label2.Name = "label2";
            this.label2.Size = new Size(99, 17);
            this.label2.TabIndex = 46;
            this.label2.Text = "1、委托合同信息";
            // 
            // pnlReturn
            // 
            borderStyleReturn.LineColor = Color.FromArgb(224, 224, 224);
            borderStyleReturn.LineWidth = 1F;
            borderStyleReturn.ShowBottomLine = false;
            borderStyleReturn.ShowLeftLine = false;
            this.pnlReturn.BorderRenderStyle = borderStyleReturn;
            this.pnlReturn.Controls.Add(this.llbReturn);
            this.pnlReturn.Controls.Add(this.picReturn);
            this.pnlReturn.Dock = DockStyle.Top;
            this.pnlReturn.Location = new Point(1, 1);
            this.pnlReturn.Margin = new Padding(0);
            this.pnlReturn.Name = "pnlReturn";
            this.pnlReturn.Padding = new Padding(0, 0, 0, 1);
            this.pnlReturn.Size = new Size(814, 38);
            this.pnlReturn.TabIndex = 96;
            // 
            // llbReturn
            // 
            this.llbReturn.ActiveLinkColor = Color.FromArgb(51, 51, 51);
            this.llbReturn.AutoSize = true;
            this.llbReturn.Cursor = Cursors.Hand;
            this.llbReturn.DisabledLinkColor = Color.FromArgb(51, 51, 51);
            this.llbReturn.Font = new Font("Microsoft YaHei", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            this.llbReturn.ForeColor = Color.FromArgb(51, 51, 51);
            this.llbReturn.LinkBehavior = LinkBehavior.HoverUnderline;
            this.llbReturn.LinkColor = Color.FromArgb(51, 51, 51);
            this.llbReturn.Location = new Point(35, 10);
            this.llbReturn.Name = "llbReturn";
            this.llbReturn.Size = new Size(93, 19);
            this.llbReturn.TabIndex = 48;
            this.llbReturn.TabStop = true;
            this.llbReturn.Text = "关联招标项目";
            this.llbReturn.Click += new EventHandler(this.lblReturn_Click);
            // 
            // picReturn
            // 
            this.picReturn.Cursor = Cursors.Hand;
            this.picReturn.Image = Resources.back;
            this.picReturn.Location = new Point(12, 10);
            this.picReturn.Name = "picReturn";
            this.picReturn.Size = new Size(19, 19);
            this.picReturn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picReturn.TabIndex = 47;
            this.picReturn.TabStop = false;
            this.picReturn.Click += new EventHandler(this.lblReturn_Click);
            // 
            // picLoading
            // 
            this.picLoading.Anchor = AnchorStyles.None;
            this.picLoading.BackColor = Color.Transparent;
            this.picLoading.Image = ((Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new Point(391, 344);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new Size(32, 32);
            this.picLoading.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 95;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // ctrlPage
            // 
            this.ctrlPage.Anchor = AnchorStyles.Bottom;
            this.ctrlPage.BackColor = Color.White;
            this.ctrlPage.CurrentPageNumber = 1;
            this.ctrlPage.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ctrlPage.ForeColor = Color.FromArgb(51, 51, 51);
            this.ctrlPage.Location = new Point(162, 4);
            this.ctrlPage.Margin = new Padding(3, 4, 3, 4);
            this.ctrlPage.Name = "ctrlPage";
            this.ctrlPage.PageCount = 0;
            this.ctrlPage.PageSize = 10;
            this.ctrlPage.RecordCount = 0;
            this.ctrlPage.Size = new Size(468, 31);
            this.ctrlPage.TabIndex = 20;
            this.ctrlPage.TabStop = false;
            this.ctrlPage.EventTurnPage += new CtrlPage.TurnPage(this.ctrlPage_EventTurnPage);
            // 
            // CtrlRelatedTenderPrjList
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.pnlMain);
            this.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "CtrlAssociatedTenderPrjList";
            this.Size = new Size(815, 620);
            this.Load += new EventHandler(this.CtrlPreviewProjectDetails_Load);
            this.SizeChanged += new EventHandler(this.CtrlPreviewProjectDetails_SizeChanged);
            this.pnlMain.ResumeLayout(false);
            this.pnlTenderPrjList.ResumeLayout(false);
            ((ISupportInitialize)(this.olvTenderPrjList)).EndInit();
            this.pnlTail.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx70.ResumeLayout(false);
            this.panelEx70.PerformLayout();
            this.panelEx7.ResumeLayout(false);
            this.pnlContractName.ResumeLayout(false);
            this.pnlContractName.PerformLayout();
            this.pnlContractNameTitle.ResumeLayout(false);
            this.pnlContractNameTitle.PerformLayout();
            this.pnlContractNo.ResumeLayout(false);
            this.pnlContractNo.PerformLayout();
            this.pnlContractNoTitle.ResumeLayout(false);
            this.pnlContractNoTitle.PerformLayout();
            this.panelEx33.ResumeLayout(false);
            this.panelEx33.PerformLayout();
            this.pnlReturn.ResumeLayout(false);
            this.pnlReturn.PerformLayout();
            ((ISupportInitialize)(this.picReturn)).EndInit();
            ((ISupportInitialize)(this.picLoading)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
