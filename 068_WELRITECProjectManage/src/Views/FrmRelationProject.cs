/*
 * Shows, one page at a time, the tender projects linked to one building project, in a borderless
 * WinForms view. A caller passes the building project's id, number and name to RefreshData. That
 * fills the read-only header boxes and starts a load. Turning a page or changing the page size
 * starts the same load for the current page. Each load fetches on a background thread, then
 * invokes back onto the UI thread to set the record count, number the rows and bind them to the
 * list. The return link and the return picture both raise OnBack, and resizing re-spreads the
 * header panels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManageService.Model;

namespace WELRITEC.ProjectManage.Views
{
    public class FrmRelationProject : Form
    {
        /// <summary>
        /// Set only by RefreshData; the id is what every page load sends to the fetch, so it is
        /// null until RefreshData has run.
        /// </summary>
        private string _buildPrjId;
        private string _buildPrjNo;
        private string _buildPrjName;

        /// <summary>
        /// Rows of the page now shown; each load replaces the whole list, and it becomes null when
        /// a fetch fails.
        /// </summary>
        private List<TenderProjectInfo> _tenderProjectList;

        /// <summary>
        /// Invoked directly by both return controls, so a subscriber must be attached before the
        /// user can click either one.
        /// </summary>
        public EventHandler OnBack;

        private PanelEx pnlTitle;
        private PanelEx pnlProjectMain;
        private PanelEx pnlQueryItems;
        private ObjectListViewEx.HotItemStyle hotItemStyle;
        private PanelEx pnlTail;
        private CtrlPage ctrlPage;
        private PanelEx panelEx2;
        private ComboBox cbPageSize;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        private PictureBox picLoading;
        private ObjectListViewEx.ObjectListView olvTenderPrjList;
        private PanelEx pnlProjectList;
        private PanelEx pnlBaseCondition;
        private LinkLabel llbReturn;
        private PictureBox picReturn;
        public PanelEx pnlPrjName;
        private PanelEx panelEx3;
        private TextBox txtProjectName;
        public PanelEx pnlPrjNameTitle;
        private Label label2;
        public PanelEx pnlPrjNo;
        private PanelEx panelEx41;
        private TextBox txtProjectNo;
        public PanelEx pnlPrjNoTitle;
        private Label label1;
        private System.ComponentModel.IContainer components = null;

        public FrmRelationProject()
        {
            InitializeComponent();

            InitializeTenderPrjListContainer();

            InitializePageingItem();
        }

        private void ctrlPage1_EventTurnPage()
        {
            InitializeTenderPrjListDisplay();
        }

        private void cbPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the reload when the selected size equals the current one. Otherwise it goes
            // back to page 1, because the old page number may lie past the new page count: page 5
            // at size 10 does not exist at size 50 with 45 records.
            if (ctrlPage.PageSize == Convert.ToInt32(cbPageSize.SelectedValue.ToString()))
                return;

            ctrlPage.CurrentPageNumber = 1;
            ctrlPage.PageSize = Convert.ToInt32(cbPageSize.SelectedValue.ToString());

            InitializeTenderPrjListDisplay();
        }

        public void RefreshData(string buildPrjId, string buildPrjNo, string buildPrjName)
        {
            _buildPrjId = buildPrjId;
            _buildPrjNo = buildPrjNo;
            _buildPrjName = buildPrjName;

            txtProjectNo.Text = buildPrjNo;
            txtProjectName.Text = buildPrjName;

            InitializeTenderPrjListDisplay();
        }

        /// <summary>
        /// Shows the loading image, then fetches and binds on a worker thread so the form stays
        /// responsive during the service call.
        /// </summary>
        private void InitializeTenderPrjListDisplay()
        {
            string totalNumber = string.Empty;
            string lInfo = string.Empty;
            this.picLoading.Visible = true;
            System.Threading.Thread th = new System.Threading.Thread(delegate ()
            {
                // totalNumber returns the overall record count as text; lInfo carries the failure
                // reason when the result is null.
                List<TenderProjectInfo> fetchedList = FrmMainControl.Manager.GetBuildingProjectTenderProjectList(_buildPrjId, 0, ctrlPage.CurrentPageNumber,
                    ctrlPage.PageSize, out totalNumber, ref lInfo);
                MethodInvoker mi = delegate
                {
                    _tenderProjectList = fetchedList;
                    // A null result marks a failed fetch: the pager count drops to 0, the reason
                    // is logged and shown, and the list is bound to null.
                    if (_tenderProjectList == null)
                    {
                        this.ctrlPage.RecordCount = 0;
                        LogHelper.WriteLog("获取建设项目关联项目列表失败，原因：" + lInfo);
                        FrmMessage.Show("获取建设项目关联项目列表失败，原因：" + lInfo);
                    }
                    else
                    {
                        ctrlPage.RecordCount = Convert.ToInt32(totalNumber);
                        // Numbers the rows 1..n within the page, so the second page at size 10
                        // also starts at 1, not 11.
                        int sortIndex = 1;
                        foreach (var item in _tenderProjectList)
                        {
                            item.Order = sortIndex;
                            sortIndex++;
                        }
                    }
                    this.picLoading.Visible = false;
                    this.olvTenderPrjList.SetObjects(_tenderProjectList);
                };
                // Invoke needs a window handle, so the worker loops until the form's handle exists
                // before marshalling the update.
                while (true)
                {
                    if (this.IsHandleCreated)
                    {
                        this.Invoke(mi);
                        break;
                    }
                }
               
            });
            // A background thread does not keep the process alive if the form closes mid-fetch.
            th.IsBackground = true;
            th.Start();
        }

        #region 事件处理

        /// <summary>
        /// 初始化列表
        /// </summary>
        private void InitializeTenderPrjListContainer()
        {
            // The aspect names Order, TenderNo and TenderName must match TenderProjectInfo
            // property names for the cells to fill.
            this.olvTenderPrjList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("序号", "Order",
                false, 50, HorizontalAlignment.Center, headerFormatStyle));
            this.olvTenderPrjList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("建设项目编号", "TenderNo", true, 150,
                HorizontalAlignment.Left, headerFormatStyle));
            this.olvTenderPrjList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("建设项目名称", "TenderName", true, 150,
                HorizontalAlignment.Left, headerFormatStyle));
            FrmMainControl.Manager.SetOlvStyle(olvTenderPrjList);

        }

        /// <summary>
        /// 初始化分页控件显示
        /// </summary>
        private void InitializePageingItem()
        {
            // cbPageSize_SelectedIndexChanged parses the item's "key" as the page size, so the
            // source must supply numeric keys.
            this.cbPageSize.DataSource = FrmMainControl.Manager.InitializePagingControlDisplay();
            this.cbPageSize.DisplayMember = "value";
            this.cbPageSize.ValueMember = "key";
        }

        #endregion

        private void picReturn_Click(object sender, EventArgs e)
        {
            this.OnBack(sender, e);
        }

        private void FrmRelationProject_Resize(object sender, EventArgs e)
        {
            ReInitControls();
        }

        private void ReInitControls()
        {
            // The four panels share six parts: each title gets one part and each value gets two.
            // At width 799 a part is 133, giving 133 + 266 + 133 + 266 = 798.
            int width = pnlQueryItems.Width / 6;
            var ctrlsArray = GetControls();
            foreach (var ctrl in ctrlsArray)
            {
                if (ctrl.Name.Contains("Title"))
                {
                    ctrl.Width = width;
                }
                else
                    ctrl.Width = width * 2;
            }
        }

        /// <summary>
        /// Yields the four left-docked header panels; ReInitControls sizes each one by whether its
        /// Name contains "Title".
        /// </summary>
        private IEnumerable<PanelEx> GetControls()
        {
            yield return this.pnlPrjNoTitle;
            yield return this.pnlPrjNo;
            yield return this.pnlPrjNameTitle;
            yield return this.pnlPrjName;

        }

        private void llbReturn_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.OnBack(sender, e);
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
        /// Builds the control tree and wires the paging, page-size, return and resize handlers; the
        /// pager starts at page 1 with size 10.
        /// </summary>
        private void InitializeComponent()
        {
            TBorderRenderStyle tBorderRenderStyle1 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle2 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle3 = new TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRelationProject));
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            TBorderRenderStyle tBorderRenderStyle4 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle5 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle6 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle7 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle8 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle9 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle10 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle11 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle12 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle13 = new TBorderRenderStyle();
            this.pnlTitle = new PanelEx();
            this.llbReturn = new LinkLabel();
            this.picReturn = new PictureBox();
            this.pnlProjectMain = new PanelEx();
            this.pnlProjectList = new PanelEx();
            this.picLoading = new PictureBox();
            this.olvTenderPrjList = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.pnlTail = new PanelEx();
            this.panelEx2 = new PanelEx();
            this.cbPageSize = new ComboBox();
            this.ctrlPage = new CtrlPage();
            this.pnlQueryItems = new PanelEx();
            this.pnlBaseCondition = new PanelEx();
            this.pnlPrjName = new PanelEx();
            this.panelEx3 = new PanelEx();
            this.txtProjectName = new TextBox();
            this.pnlPrjNameTitle = new PanelEx();
            this.label2 = new Label();
            this.pnlPrjNo = new PanelEx();
            this.panelEx41 = new PanelEx();
            this.txtProjectNo = new TextBox();
            this.pnlPrjNoTitle = new PanelEx();
            this.label1 = new Label();
            this.hotItemStyle = new ObjectListViewEx.HotItemStyle();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picReturn)).BeginInit();
            this.pnlProjectMain.SuspendLayout();
            this.pnlProjectList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvTenderPrjList)).BeginInit();
            this.pnlTail.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlQueryItems.SuspendLayout();
            this.pnlBaseCondition.SuspendLayout();
            this.pnlPrjName.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.pnlPrjNameTitle.SuspendLayout();
            this.pnlPrjNo.SuspendLayout();
            this.panelEx41.SuspendLayout();
            this.pnlPrjNoTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle1.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlTitle.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlTitle.Controls.Add(this.llbReturn);
            this.pnlTitle.Controls.Add(this.picReturn);
            this.pnlTitle.Dock = DockStyle.Top;
            this.pnlTitle.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(799, 38);
            this.pnlTitle.TabIndex = 84;
            // 
            // llbReturn
            // 
            this.llbReturn.ActiveLinkColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.llbReturn.AutoSize = true;
            this.llbReturn.Cursor = Cursors.Hand;
            this.llbReturn.DisabledLinkColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.llbReturn.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.llbReturn.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.llbReturn.LinkBehavior = LinkBehavior.HoverUnderline;
            this.llbReturn.LinkColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.llbReturn.Location = new System.Drawing.Point(29, 10);
            this.llbReturn.Name = "llbReturn";
            this.llbReturn.Size = new System.Drawing.Size(93, 19);
            this.llbReturn.TabIndex = 50;
            this.llbReturn.TabStop = true;
            this.llbReturn.Text = "关联招标项目";
            this.llbReturn.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llbReturn_LinkClicked);
            // 
            // picReturn
            // 
            this.picReturn.Cursor = Cursors.Hand;
            this.picReturn.Image = WELRITEC.ProjectManage.Properties.Resources.back;
            this.picReturn.Location = new System.Drawing.Point(4, 10);
            this.picReturn.Name = "picReturn";
            this.picReturn.Size = new System.Drawing.Size(19, 19);
            this.picReturn.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picReturn.TabIndex = 49;
            this.picReturn.TabStop = false;
            this.picReturn.Click += new EventHandler(this.picReturn_Click);
            // 
            // pnlProjectMain
            // 
            this.pnlProjectMain.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle2.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle2.LineWidth = 0.5F;
            this.pnlProjectMain.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlProjectMain.Controls.Add(this.pnlProjectList);
            this.pnlProjectMain.Controls.Add(this.pnlTail);
            this.pnlProjectMain.Controls.Add(this.pnlQueryItems);
            this.pnlProjectMain.Dock = DockStyle.Fill;
            this.pnlProjectMain.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlProjectMain.ForeColor = System.Drawing.Color.FromArgb(85, 85, 85);
            this.pnlProjectMain.Location = new System.Drawing.Point(0, 38);
            this.pnlProjectMain.Name = "pnlProjectMain";
            this.pnlProjectMain.Size = new System.Drawing.Size(799, 704);
            this.pnlProjectMain.TabIndex = 86;
            // 
            // pnlProjectList
            // 
            this.pnlProjectList.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle3.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle3.LineWidth = 1F;
            this.pnlProjectList.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlProjectList.Controls.Add(this.picLoading);
            this.pnlProjectList.Controls.Add(this.olvTenderPrjList);
            this.pnlProjectList.Dock = DockStyle.Fill;
            this.pnlProjectList.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlProjectList.Location = new System.Drawing.Point(0, 50);
            this.pnlProjectList.Name = "pnlProjectList";
            this.pnlProjectList.Padding = new Padding(1, 1, 1, 0);
            this.pnlProjectList.Size = new System.Drawing.Size(799, 616);
            this.pnlProjectList.TabIndex = 143;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = AnchorStyles.None;
            this.picLoading.BackColor = System.Drawing.Color.Transparent;
            this.picLoading.Image = ((System.Drawing.Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new System.Drawing.Point(383, 292);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(32, 32);
            this.picLoading.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 140;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // olvTenderPrjList
            // 
            this.olvTenderPrjList.AllowSelectNullItem = false;
            this.olvTenderPrjList.AlternateRowBackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            this.olvTenderPrjList.BackColor = System.Drawing.Color.White;
            this.olvTenderPrjList.BorderStyle = BorderStyle.None;
            this.olvTenderPrjList.CellEditUseWholeCell = false;
            this.olvTenderPrjList.Cursor = Cursors.Default;
            this.olvTenderPrjList.Dock = DockStyle.Fill;
            this.olvTenderPrjList.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.olvTenderPrjList.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvTenderPrjList.FullRowSelect = true;
            this.olvTenderPrjList.GridLineStyle.HasTopLine = false;
            this.olvTenderPrjList.GridLineStyle.LineColor = System.Drawing.Color.FromArgb(223, 230, 236);
            this.olvTenderPrjList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvTenderPrjList.HeaderMaximumHeight = 40;
            this.olvTenderPrjList.HeaderMinimumHeight = 40;
            this.olvTenderPrjList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.olvTenderPrjList.HeaderWordWrap = true;
            this.olvTenderPrjList.HideSelection = false;
            this.olvTenderPrjList.Location = new System.Drawing.Point(1, 1);
            this.olvTenderPrjList.Margin = new Padding(0, 3, 3, 3);
            this.olvTenderPrjList.MultiSelect = false;
            this.olvTenderPrjList.Name = "olvTenderPrjList";
            this.olvTenderPrjList.RowHeight = 40;
            this.olvTenderPrjList.SelectColumnsOnRightClick = false;
            this.olvTenderPrjList.SelectColumnsOnRightClickBehaviour = ObjectListViewEx.ObjectListView.ColumnSelectBehaviour.None;
            this.olvTenderPrjList.SelectedBackColor = System.Drawing.Color.FromArgb(255, 236, 230);
            this.olvTenderPrjList.SelectedForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvTenderPrjList.ShowGroups = false;
            this.olvTenderPrjList.ShowSortIndicators = false;
            this.olvTenderPrjList.Size = new System.Drawing.Size(797, 615);
            this.olvTenderPrjList.TabIndex = 142;
            this.olvTenderPrjList.TabStop = false;
            this.olvTenderPrjList.UnfocusedSelectedBackColor = System.Drawing.Color.FromArgb(255, 236, 230);
            this.olvTenderPrjList.UnfocusedSelectedForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.olvTenderPrjList.UseAlternatingBackColors = true;
            this.olvTenderPrjList.UseCompatibleStateImageBehavior = false;
            this.olvTenderPrjList.UseHotItem = true;
            this.olvTenderPrjList.View = View.Details;
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = System.Drawing.Color.FromArgb(226, 231, 238);
            headerStateStyle1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = System.Drawing.Color.FromArgb(226, 231, 238);
            headerStateStyle2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            headerStateStyle2.FrameColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // pnlTail
            // 
            this.pnlTail.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle4.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle4.LineWidth = 1F;
            this.pnlTail.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlTail.Controls.Add(this.panelEx2);
            this.pnlTail.Controls.Add(this.ctrlPage);
            this.pnlTail.Dock = DockStyle.Bottom;
            this.pnlTail.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlTail.Location = new System.Drawing.Point(0, 666);
            this.pnlTail.Name = "pnlTail";
            this.pnlTail.Size = new System.Drawing.Size(799, 38);
            this.pnlTail.TabIndex = 139;
            // 
            // panelEx2
            // 
            this.panelEx2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.panelEx2.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle5.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle5.LineWidth = 1F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx2.Controls.Add(this.cbPageSize);
            this.panelEx2.Location = new System.Drawing.Point(678, 4);
            this.panelEx2.Margin = new Padding(3, 5, 3, 5);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(110, 29);
            this.panelEx2.TabIndex = 134;
            // 
            // cbPageSize
            // 
            this.cbPageSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPageSize.FlatStyle = FlatStyle.Flat;
            this.cbPageSize.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cbPageSize.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.cbPageSize.FormattingEnabled = true;
            this.cbPageSize.ItemHeight = 17;
            this.cbPageSize.Location = new System.Drawing.Point(1, 1);
            this.cbPageSize.Margin = new Padding(3, 5, 3, 5);
            this.cbPageSize.Name = "cbPageSize";
            this.cbPageSize.Size = new System.Drawing.Size(108, 25);
            this.cbPageSize.TabIndex = 7;
            this.cbPageSize.SelectedIndexChanged += new EventHandler(this.cbPageSize_SelectedIndexChanged);
            // 
            // ctrlPage
            // 
            this.ctrlPage.Anchor = AnchorStyles.Bottom;
            this.ctrlPage.BackColor = System.Drawing.Color.White;
            this.ctrlPage.CurrentPageNumber = 1;
            this.ctrlPage.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ctrlPage.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.ctrlPage.Location = new System.Drawing.Point(165, 4);
            this.ctrlPage.Margin = new Padding(3, 4, 3, 4);
            this.ctrlPage.Name = "ctrlPage";
            this.ctrlPage.PageCount = 0;
            this.ctrlPage.PageSize = 10;
            this.ctrlPage.RecordCount = 0;
            this.ctrlPage.Size = new System.Drawing.Size(468, 31);
            this.ctrlPage.TabIndex = 20;
            this.ctrlPage.TabStop = false;
            this.ctrlPage.EventTurnPage += new CtrlPage.TurnPage(this.ctrlPage1_EventTurnPage);
            // 
            // pnlQueryItems
            // 
            this.pnlQueryItems.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle6.LineColor = System.Drawing.Color.LightGray;
            tBorderRenderStyle6.LineWidth = 0.5F;
            tBorderRenderStyle6.ShowBottomLine = false;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.pnlQueryItems.BorderRenderStyle = tBorderRenderStyle6;
            this.pnlQueryItems.Controls.Add(this.pnlBaseCondition);
            this.pnlQueryItems.Dock = DockStyle.Top;
            this.pnlQueryItems.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlQueryItems.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlQueryItems.Location = new System.Drawing.Point(0, 0);
            this.pnlQueryItems.Name = "pnlQueryItems";
            this.pnlQueryItems.Size = new System.Drawing.Size(799, 50);
            this.pnlQueryItems.TabIndex = 138;
            // 
            // pnlBaseCondition
            // 
            this.pnlBaseCondition.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle7.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle7.LineWidth = 0.5F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.pnlBaseCondition.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlBaseCondition.Controls.Add(this.pnlPrjName);
            this.pnlBaseCondition.Controls.Add(this.pnlPrjNameTitle);
            this.pnlBaseCondition.Controls.Add(this.pnlPrjNo);
            this.pnlBaseCondition.Controls.Add(this.pnlPrjNoTitle);
            this.pnlBaseCondition.Dock = DockStyle.Top;
            this.pnlBaseCondition.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlBaseCondition.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlBaseCondition.Location = new System.Drawing.Point(0, 0);
            this.pnlBaseCondition.Margin = new Padding(0);
            this.pnlBaseCondition.Name = "pnlBaseCondition";
            this.pnlBaseCondition.Size = new System.Drawing.Size(799, 42);
            this.pnlBaseCondition.TabIndex = 124;
            // 
            // pnlPrjName
            // 
            tBorderRenderStyle8.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle8.LineWidth = 1F;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlPrjName.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlPrjName.Controls.Add(this.panelEx3);
            this.pnlPrjName.Dock = DockStyle.Left;
            this.pnlPrjName.Location = new System.Drawing.Point(534, 0);
            this.pnlPrjName.Margin = new Padding(0);
            this.pnlPrjName.Name = "pnlPrjName";
            this.pnlPrjName.Padding = new Padding(0, 0, 0, 1);
            this.pnlPrjName.Size = new System.Drawing.Size(264, 42);
            this.pnlPrjName.TabIndex = 57;
            this.pnlPrjName.Tag = "col2";
            // 
            // panelEx3
            // 
            this.panelEx3.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.panelEx3.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle9.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle9.LineWidth = 0.5F;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle9;
            this.panelEx3.Controls.Add(this.txtProjectName);
            this.panelEx3.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx3.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.panelEx3.Location = new System.Drawing.Point(10, 4);
            this.panelEx3.Margin = new Padding(0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(246, 35);
            this.panelEx3.TabIndex = 117;
            // 
            // txtProjectName
            // 
            this.txtProjectName.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.txtProjectName.BackColor = System.Drawing.Color.White;
            this.txtProjectName.BorderStyle = BorderStyle.None;
            this.txtProjectName.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtProjectName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtProjectName.Location = new System.Drawing.Point(4, 8);
            this.txtProjectName.Margin = new Padding(4, 6, 4, 6);
            this.txtProjectName.MaxLength = 50;
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.ReadOnly = true;
            this.txtProjectName.Size = new System.Drawing.Size(238, 18);
            this.txtProjectName.TabIndex = 0;
            // 
            // pnlPrjNameTitle
            // 
            this.pnlPrjNameTitle.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            tBorderRenderStyle10.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle10.LineWidth = 1F;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.pnlPrjNameTitle.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlPrjNameTitle.Controls.Add(this.label2);
            this.pnlPrjNameTitle.Dock = DockStyle.Left;
            this.pnlPrjNameTitle.Location = new System.Drawing.Point(399, 0);
            this.pnlPrjNameTitle.Margin = new Padding(0);
            this.pnlPrjNameTitle.Name = "pnlPrjNameTitle";
            this.pnlPrjNameTitle.Size = new System.Drawing.Size(135, 42);
            this.pnlPrjNameTitle.TabIndex = 56;
            this.pnlPrjNameTitle.Tag = "col1";
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label2.Location = new System.Drawing.Point(6, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 19);
            this.label2.TabIndex = 0;
            this.label2.Text = "建设项目名称";
            // 
            // pnlPrjNo
            // 
            tBorderRenderStyle11.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle11.LineWidth = 1F;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.pnlPrjNo.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlPrjNo.Controls.Add(this.panelEx41);
            this.pnlPrjNo.Dock = DockStyle.Left;
            this.pnlPrjNo.Location = new System.Drawing.Point(135, 0);
            this.pnlPrjNo.Margin = new Padding(0);
            this.pnlPrjNo.Name = "pnlPrjNo";
            this.pnlPrjNo.Padding = new Padding(0, 0, 0, 1);
            this.pnlPrjNo.Size = new System.Drawing.Size(264, 42);
            this.pnlPrjNo.TabIndex = 55;
            this.pnlPrjNo.Tag = "col2";
            // 
            // panelEx41
            // 
            this.panelEx41.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.panelEx41.BackColor = System.Drawing.Color.White;
            tBorderRenderStyle12.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle12.LineWidth = 0.5F;
            this.panelEx41.BorderRenderStyle = tBorderRenderStyle12;
            this.panelEx41.Controls.Add(this.txtProjectNo);
            this.panelEx41.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.panelEx41.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.panelEx41.Location = new System.Drawing.Point(10, 4);
            this.panelEx41.Margin = new Padding(0);
            this.panelEx41.Name = "panelEx41";
            this.panelEx41.Size = new System.Drawing.Size(246, 35);
            this.panelEx41.TabIndex = 117;
            // 
            // txtProjectNo
            // 
            this.txtProjectNo.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.txtProjectNo.BackColor = System.Drawing.Color.White;
            this.txtProjectNo.BorderStyle = BorderStyle.None;
            this.txtProjectNo.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtProjectNo.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtProjectNo.Location = new System.Drawing.Point(4, 8);
            this.txtProjectNo.Margin = new Padding(4, 6, 4, 6);
            this.txtProjectNo.MaxLength = 50;
            this.txtProjectNo.Name = "txtProjectNo";
            this.txtProjectNo.ReadOnly = true;
            this.txtProjectNo.Size = new System.Drawing.Size(238, 18);
            this.txtProjectNo.TabIndex = 0;
            // 
            // pnlPrjNoTitle
            // 
            this.pnlPrjNoTitle.BackColor = System.Drawing.Color.FromArgb(247, 249, 252);
            tBorderRenderStyle13.LineColor = System.Drawing.Color.FromArgb(224, 224, 224);
            tBorderRenderStyle13.LineWidth = 1F;
            tBorderRenderStyle13.ShowTopLine = false;
            this.pnlPrjNoTitle.BorderRenderStyle = tBorderRenderStyle13;
            this.pnlPrjNoTitle.Controls.Add(this.label1);
            this.pnlPrjNoTitle.Dock = DockStyle.Left;
            this.pnlPrjNoTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlPrjNoTitle.Margin = new Padding(0);
            this.pnlPrjNoTitle.Name = "pnlPrjNoTitle";
            this.pnlPrjNoTitle.Size = new System.Drawing.Size(135, 42);
            this.pnlPrjNoTitle.TabIndex = 54;
            this.pnlPrjNoTitle.Tag = "col1";
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.label1.Location = new System.Drawing.Point(6, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "建设项目编码";
            // 
            // hotItemStyle
            // 
            this.hotItemStyle.BackColor = System.Drawing.Color.FromArgb(255, 236, 230);
            this.hotItemStyle.ForeColor = System.Drawing.Color.FromArgb(96, 98, 102);
            // 
            // FrmRelationProject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(799, 742);
            this.Controls.Add(this.pnlProjectMain);
            this.Controls.Add(this.pnlTitle);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "FrmRelationProject";
            this.Text = "招标项目";
            this.Resize += new EventHandler(this.FrmRelationProject_Resize);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picReturn)).EndInit();
            this.pnlProjectMain.ResumeLayout(false);
            this.pnlProjectList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvTenderPrjList)).EndInit();
            this.pnlTail.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.pnlQueryItems.ResumeLayout(false);
            this.pnlBaseCondition.ResumeLayout(false);
            this.pnlPrjName.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.pnlPrjNameTitle.ResumeLayout(false);
            this.pnlPrjNameTitle.PerformLayout();
            this.pnlPrjNo.ResumeLayout(false);
            this.panelEx41.ResumeLayout(false);
            this.panelEx41.PerformLayout();
            this.pnlPrjNoTitle.ResumeLayout(false);
            this.pnlPrjNoTitle.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
