/*
 * Shows a paged list of pending approval tasks with three text filters and per-row actions. The
 * constructor builds the controls, adds the list columns, fills the page-size box and starts the
 * first load. Search, page turns and page-size changes set the pager's page and size, then call
 * InitializeTodoListDisplay. That method queries on a background thread and applies the result on
 * the UI thread, where queryVersion drops any result that is no longer the latest. Clicking a
 * row's detail link opens a modal dialog for one process name; for any other name it embeds a
 * project form in the main panel.
 */
namespace WELRITEC.ProjectManage.Views
{
    using Comm.Controls.VCL;
    using Comm.Library;
    using WELRITEC.BaseLibrary;
    using WELRITEC.ProjectManage.Common;
    using WELRITEC.ProjectManage.Properties;
    using WELRITEC.ProjectManage.UserControls;
    using WELRITEC.ProjectManageService.Model;
    using ObjectListViewEx;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// 待办任务管理
    /// </summary>
    public class FrmTodoListManage : Form
    {
        private PanelEx pnlSearch;
        private PanelEx panelEx4;
        private TextBox txtProcessName;
        private Label label8;
        private PanelEx panelEx1;
        private TextBox txtTenderNo;
        private Label label2;
        private CtrlRoundPanel btnSearch;
        private CtrlRoundPanel btnClear;
        private PanelEx pnlProjectMain;
        private HotItemStyle hotItemStyle;
        private PanelEx pnlTail;
        private CtrlPage ctrlPage;
        private PanelEx panelEx2;
        private ComboBox cbPageSize;
        private HeaderFormatStyle headerFormatStyle;
        private PictureBox picLoading;
        private ObjectListView olvTodoList;
        private PanelEx pnlProjectList;
        private PanelEx pnlDefault;
        private PanelEx panelEx8;
        private PanelEx pnlProcessName;
        private PanelEx pnlTenderNo;
        private PanelEx pnlHeader;
        private Label label10;
        private PanelEx panelEx3;
        private Label label3;
        private PanelEx pnlTenderName;
        private PanelEx panelEx6;
        private TextBox txtTenderName;
        private PanelEx panelEx7;
        private Label label1;
        private PanelEx panelEx9;
        private Label label5;
        /// <summary>
        /// Container that owns the two round buttons; Dispose releases it along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Query counter, read and written only on the UI thread. Each load takes the next value,
        /// so a result is applied only when its value still equals this field.
        /// </summary>
        private int queryVersion = 0;

        public FrmTodoListManage()
        {
            // This must run first, because the helper calls below and the colour assignment use
            // the controls it creates.
            this.InitializeComponent();
            this.btnSearch.BackColor = Constants.Const_Color_Blue;

            //初始化待办任务列表样式
            InitializeTodoListContainer();

            //初始化分页控件
            InitializePageingItem();

            //初始化显示待办任务列表
            InitializeTodoListDisplay();
        }

        /// <summary>
        /// 获取所有查询条件控件
        /// </summary>
        /// <returns></returns>
        private IEnumerable<PanelEx> GetControls()
        {
            // The three filter panels whose widths the SizeChanged handler keeps equal; the label
            // panels and buttons are not included.
            yield return this.pnlProcessName;
            yield return pnlTenderNo;
            yield return pnlTenderName;
        }
       
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a left click searches. A search always restarts at page 1 and reads the page
            // size again from the combo box.
            if (e.Button != MouseButtons.Left) return; // 非鼠标左键

            //重置当前页为第一页
            ctrlPage.CurrentPageNumber = 1;

            //每页显示记录数
            ctrlPage.PageSize = Convert.ToInt32(this.cbPageSize.SelectedValue.ToString());

            //显示待办任务列表
            InitializeTodoListDisplay();
        }

        /// <summary>
        /// 重置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_MouseClick(object sender, MouseEventArgs e)
        {
            // Clears the three filters without reloading; the list keeps its current rows until
            // the next search.
            if (e.Button != MouseButtons.Left) return; // 非鼠标左键
            this.txtProcessName.Text = string.Empty;
            this.txtTenderNo.Text = string.Empty;
            this.txtTenderName.Text = string.Empty;
            this.txtProcessName.Focus();
        }

        /// <summary>
        /// 当Form窗体大小更改时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmBiddingProjectManage_SizeChanged(object sender, EventArgs e)
        {
            // Each filter panel gets a fifth of the form width. For example, a width of 1276 gives
            // 255 for each panel. The panels are docked left, so they stay on one row beside the
            // labels.
            var width = this.Width / 5;

            //动态改变控件大小，始终保持均分排在一行
            foreach (var control in GetControls())
            {
                ((Control)control).Width = width;
            }
        }

        /// <summary>
        /// 翻页事件，重新加载待办任务列表
        /// </summary>
        private void ctrlPage_EventTurnPage()
        {
            // The pager has already changed its current page, so a reload fetches that page with
            // the current filters.
            InitializeTodoListDisplay();
        }

        /// <summary>
        /// 每页显示记录数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Exits when the selected size equals the pager's size, so choosing the same value
            // does not query again. With the designer's size of 10, choosing 10 returns, while
            // choosing 20 resets to page 1 and reloads.
            if (ctrlPage.PageSize == Convert.ToInt32(this.cbPageSize.SelectedValue.ToString()))
            {
                return; // 不重新加载列表
            }

            //重置当前页为第一页
            ctrlPage.CurrentPageNumber = 1;

            //每页显示记录数（改变）
            ctrlPage.PageSize = Convert.ToInt32(this.cbPageSize.SelectedValue.ToString());

            //显示待办任务列表
            InitializeTodoListDisplay();
        }

        /// <summary>
        /// 点击待办任务条目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvTodoList_CellClick(object sender, CellClickEventArgs e)
        {
            // Exceptions from the click, including those raised while opening the detail view, are
            // logged and not shown to the user.
            try
            {
                // Clicks on empty space or on a row with no object are ignored.
                if (e.Item == null || e.Item.RowObject == null) return;

                //选中的待办任务条目
                var ruTask = e.Item.RowObject as RuTask;

                // UserData is set only when the hit lands on one of the operation links, and it
                // holds that link's operation.
                if (e.HitTest.UserData != null)
                {
                    var operateType = (OperateTypeEnum)e.HitTest.UserData;
                    switch (operateType)
                    {
                        //流程跟踪
                        case OperateTypeEnum.Preview:
                            break;
                        //查看
                        case OperateTypeEnum.Enter:
                            // The detail link passes the clicked task, cast from the row object,
                            // to the detail view.
                            EnterTodoForm(ruTask);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.ToString());
            }
        }
        /// <summary>
        /// 跳转待办详情
        /// </summary>
        /// <param name="ruTask"></param>
        private void EnterTodoForm(RuTask ruTask)
        {
            //查询信息

            string message = string.Empty;

            // Loads the project for the task's TenderId; any error text goes into message.
            var tenderProject = FrmMainControl.Manager.QueryBaseTenderProjectInfo(ruTask.TenderId, ref message);
            switch (ruTask.ProcessName)
            {
                // Tasks with this process name open a modal dialog. The form is disposed after it
                // closes, because a form shown with ShowDialog is hidden rather than disposed when
                // it closes.
                case "立项":
                    var divForm = new FrmShowTodoTask(ruTask.ProcessName, tenderProject);
                    divForm.ShowDialog();
                    divForm.Dispose();
                    break;
                default:
                    // Other process names embed the project form only when the project query
                    // returned a value; otherwise the click has no visible effect.
                    if (tenderProject != null)
                    {
                        var pForm = new FrmProject(tenderProject);
                        // When the project form asks to go back, the project list page replaces it
                        // in the main panel.
                        pForm.ReturnLastFrom += ReturnProjectListMainForm;
                        FrmMainControl.Manager.EmbedControl(pForm, Constants.panelEx);
                    }
                    break;
            }
        }
        /// <summary>
        /// 返回项目管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReturnProjectListMainForm(object sender, EventArgs e)
        {
            //初始化项目列表页面
            var projectMainForm = new FrmProjectMain(true);
            // Builds a new project list page each time and embeds it in the shared main panel.
            FrmMainControl.Manager.EmbedControl(projectMainForm, Constants.panelEx);
        }
        /// <summary>
        /// 初始化显示待办列表
        /// </summary>
        private void InitializeTodoListDisplay()
        {
            string totalNumber = string.Empty;
            string randomKey = string.Empty;
            // The pre-increment gives this load a fresh number that the closure keeps. If a second
            // load starts before the first returns, the first result is dropped.
            var version = ++queryVersion;

            //显示等待加载指示
            picLoading.Visible = true;

            // A background thread keeps the query off the UI thread and does not keep the process
            // alive at exit.
            new Thread(() =>
            {

                // Filters are trimmed, and the pager's current page and size select the slice.
                // totalNumber receives the full match count as text; randomKey holds the failure
                // reason when the list is null.
                var bidTodoList = FrmMainControl.Manager.GetBidTodoList(txtTenderNo.Text.Trim(),
                    txtTenderName.Text.Trim(),txtProcessName.Text.Trim(),
                    ctrlPage.CurrentPageNumber, ctrlPage.PageSize,
                    out totalNumber, ref randomKey);
                MethodInvoker methodInvokerDelegate = () =>
                {
                    // Only the most recently started query updates the list and pager.
                    if (version != queryVersion) return;

                    // A null list means the query failed: the pager count drops to 0, and the
                    // reason is logged and shown.
                    if (bidTodoList == null)
                    {
                        ctrlPage.RecordCount = 0;
                        LogHelper.WriteLog("查询待办任务列表失败，原因：" + randomKey);
                        FrmMessage.Show("查询待办任务列表失败，原因：" + randomKey);
                    }
                    else
                    {
                        // The pager's record count is the total across all pages, not the number
                        // of rows on this page.
                        ctrlPage.RecordCount = Convert.ToInt32(totalNumber);

                        //序号从1开始

                        var index = 1;
                        // Row numbers restart at 1 for every loaded page. For example, page 2 with
                        // size 10 also shows 1 to 10.
                        foreach (var item in bidTodoList)
                        {
                            item.Order = index;
                            index++;
                        }
                    }

                    //不显示等待加载指示
                    picLoading.Visible = false;

                    // The list is replaced even on failure, and the loading indicator is hidden
                    // before this in both cases.
                    olvTodoList.SetObjects(bidTodoList);
                };
                while (true)
                {
                    // Polls until the form has a window handle and the call is off the UI thread.
                    // Invoke then runs the update on the UI thread and waits for it to finish.
                    if (this.IsHandleCreated && this.InvokeRequired)
                    {
                        this.Invoke(methodInvokerDelegate);
                        break;
                    }
                }
            })
            { IsBackground = true }.Start();
        }

        /// <summary>
        /// 初始化待办任务列表样式
        /// </summary>
        private void InitializeTodoListContainer()
        {
            // Each column is bound by name to a task property. The order of these calls sets the
            // column order, from the row number first to the submit time last.
            olvTodoList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50, HorizontalAlignment.Center, this.headerFormatStyle));
            olvTodoList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("审核类型", "ProcessName", false, 160, HorizontalAlignment.Left, this.headerFormatStyle));
            olvTodoList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("业务编号", "TenderNo", false, 150, HorizontalAlignment.Left, this.headerFormatStyle));
            olvTodoList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("业务名称", "TenderName", true, 100, HorizontalAlignment.Left, this.headerFormatStyle));
            olvTodoList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("发起人", "CreateUserRname", false, 100, HorizontalAlignment.Center, this.headerFormatStyle));
            olvTodoList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("提交时间", "CreateDate", false, 150, HorizontalAlignment.Center, this.headerFormatStyle));
            var olvColumn2 = new OLVColumn
            {
                Text = "操作",
                Width = 120,
                MinimumWidth = 120,
                FillsFreeSpace = false,
                IsEditable = false,
                HeaderTextAlign = HorizontalAlignment.Center,
                HeaderFormatStyle = this.headerFormatStyle,
                TextAlign = HorizontalAlignment.Center,
            };
            // One renderer draws both links, each with its text and the blue link colour.
            var renderer = new FlagRendererEx();

            renderer.Add(OperateTypeEnum.Enter, Resources.Transparent, "[详情]", WELRITEC.ProjectManage.Common.Constants.Const_Color_Blue);
            renderer.Add(OperateTypeEnum.Preview, Resources.Transparent, "[流程跟踪]", WELRITEC.ProjectManage.Common.Constants.Const_Color_Blue);

            olvColumn2.Renderer = renderer;

            // Every row returns both flags combined, so every row shows both links.
            olvColumn2.AspectGetter = delegate (object x)
            {
                return OperateTypeEnum.Enter | OperateTypeEnum.Preview;
            };
            this.olvTodoList.Columns.Add(olvColumn2);

            FrmMainControl.Manager.SetOlvStyle(olvTodoList);
        }
        /// <summary>
        /// 初始化页码控件
        /// </summary>
        private void InitializePageingItem()
        {
            // Each item shows its value and uses its key as the selected value; the page-size
            // handlers parse that key as an integer.
            this.cbPageSize.DataSource = FrmMainControl.Manager.InitializePagingControlDisplay();
            this.cbPageSize.DisplayMember = "value";
            this.cbPageSize.ValueMember = "key";
        }

        private void EnterProject(TenderProjectInfo tenderProject)
        {
        }

        /// <summary>
        /// 停留到设置的条目，鼠标处于手的形状
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvTodoList_CellOver(object sender, CellOverEventArgs e)
        {
            // The hand cursor appears only while the pointer is over an operation link.
            if (e.HitTest.UserData != null)
            {
                ((ObjectListView)sender).Cursor = Cursors.Hand;
            }
            else
            {
                ((ObjectListView)sender).Cursor = Cursors.Default;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the components container, then the base form disposes its own controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the header, the query-condition title, the search row, the results title and the
        /// list area with the pager. It also wires the click, cell, page, page-size and resize
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            TBorderRenderStyle tBorderRenderStyle1 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle2 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle3 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle4 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle5 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle6 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle7 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle8 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle9 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle10 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle11 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle12 = new TBorderRenderStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTodoListManage));
            HeaderStateStyle headerStateStyle1 = new HeaderStateStyle();
            HeaderStateStyle headerStateStyle2 = new HeaderStateStyle();
            HeaderStateStyle headerStateStyle3 = new HeaderStateStyle();
            TBorderRenderStyle tBorderRenderStyle13 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle14 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle15 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle16 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle17 = new TBorderRenderStyle();
            this.pnlSearch = new PanelEx();
            this.pnlTenderName = new PanelEx();
            this.panelEx6 = new PanelEx();
            this.txtTenderName = new TextBox();
            this.panelEx7 = new PanelEx();
            this.label1 = new Label();
            this.btnSearch = new CtrlRoundPanel(this.components);
            this.btnClear = new CtrlRoundPanel(this.components);
            this.pnlTenderNo = new PanelEx();
            this.panelEx1 = new PanelEx();
            this.txtTenderNo = new TextBox();
            this.panelEx8 = new PanelEx();
            this.label2 = new Label();
            this.pnlProcessName = new PanelEx();
            this.panelEx4 = new PanelEx();
            this.txtProcessName = new TextBox();
            this.pnlDefault = new PanelEx();
            this.label8 = new Label();
            this.pnlProjectMain = new PanelEx();
            this.pnlProjectList = new PanelEx();
            this.picLoading = new PictureBox();
            this.olvTodoList = new ObjectListView();
            this.headerFormatStyle = new HeaderFormatStyle();
            this.pnlTail = new PanelEx();
            this.panelEx2 = new PanelEx();
            this.cbPageSize = new ComboBox();
            this.ctrlPage = new CtrlPage();
            this.hotItemStyle = new HotItemStyle();
            this.pnlHeader = new PanelEx();
            this.label10 = new Label();
            this.panelEx3 = new PanelEx();
            this.label3 = new Label();
            this.panelEx9 = new PanelEx();
            this.label5 = new Label();
            this.pnlSearch.SuspendLayout();
            this.pnlTenderName.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.panelEx7.SuspendLayout();
            this.pnlTenderNo.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx8.SuspendLayout();
            this.pnlProcessName.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.pnlDefault.SuspendLayout();
            this.pnlProjectMain.SuspendLayout();
            this.pnlProjectList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvTodoList)).BeginInit();
            this.pnlTail.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx9.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSearch
            // 
            this.pnlSearch.BackColor = Color.White;
            tBorderRenderStyle1.LineColor = Color.LightGray;
            tBorderRenderStyle1.LineWidth = 0F;
            tBorderRenderStyle1.ShowBottomLine = false;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlSearch.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlSearch.Controls.Add(this.pnlTenderName);
            this.pnlSearch.Controls.Add(this.panelEx7);
            this.pnlSearch.Controls.Add(this.btnSearch);
            this.pnlSearch.Controls.Add(this.btnClear);
            this.pnlSearch.Controls.Add(this.pnlTenderNo);
            this.pnlSearch.Controls.Add(this.panelEx8);
            this.pnlSearch.Controls.Add(this.pnlProcessName);
            this.pnlSearch.Controls.Add(this.pnlDefault);
            this.pnlSearch.Dock = DockStyle.Top;
            this.pnlSearch.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlSearch.Location = new Point(0, 84);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new Size(1276, 46);
            this.pnlSearch.TabIndex = 85;
            // 
            // pnlTenderName
            // 
            this.pnlTenderName.BackColor = Color.White;
            tBorderRenderStyle2.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle2.LineWidth = 0.5F;
            tBorderRenderStyle2.ShowBottomLine = false;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlTenderName.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlTenderName.Controls.Add(this.panelEx6);
            this.pnlTenderName.Dock = DockStyle.Left;
            this.pnlTenderName.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlTenderName.ForeColor = Color.FromArgb(51, 51, 51);
            this.pnlTenderName.Location = new Point(710, 0);
            this.pnlTenderName.Margin = new Padding(0);
            this.pnlTenderName.Name = "pnlTenderName";
            this.pnlTenderName.Size = new Size(238, 46);
            this.pnlTenderName.TabIndex = 128;
            // 
            // panelEx6
            // 
            this.panelEx6.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelEx6.BackColor = Color.White;
            tBorderRenderStyle3.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle3.LineWidth = 0.5F;
            this.panelEx6.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx6.Controls.Add(this.txtTenderName);
            this.panelEx6.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.panelEx6.ForeColor = Color.FromArgb(51, 51, 51);
            this.panelEx6.Location = new Point(8, 8);
            this.panelEx6.Margin = new Padding(0);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new Size(224, 30);
            this.panelEx6.TabIndex = 117;
            // 
            // txtTenderName
            // 
            this.txtTenderName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtTenderName.BorderStyle = BorderStyle.None;
            this.txtTenderName.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtTenderName.ForeColor = Color.FromArgb(51, 51, 51);
            this.txtTenderName.Location = new Point(4, 6);
            this.txtTenderName.Margin = new Padding(4, 6, 4, 6);
            this.txtTenderName.MaxLength = 50;
            this.txtTenderName.Name = "txtTenderName";
            this.txtTenderName.Size = new Size(215, 16);
            this.txtTenderName.TabIndex = 1;
            // 
            // panelEx7
            // 
            this.panelEx7.BackColor = Color.White;
            tBorderRenderStyle4.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle4.LineWidth = 0.5F;
            tBorderRenderStyle4.ShowBottomLine = false;
            tBorderRenderStyle4.ShowLeftLine = false;
            tBorderRenderStyle4.ShowRightLine = false;
            tBorderRenderStyle4.ShowTopLine = false;
            this.panelEx7.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx7.Controls.Add(this.label1);
            this.panelEx7.Dock = DockStyle.Left;
            this.panelEx7.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.panelEx7.ForeColor = Color.FromArgb(51, 51, 51);
            this.panelEx7.Location = new Point(632, 0);
            this.panelEx7.Margin = new Padding(0);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new Size(78, 46);
            this.panelEx7.TabIndex = 127;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label1.ForeColor = Color.FromArgb(51, 51, 51);
            this.label1.Location = new Point(19, 13);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(56, 17);
            this.label1.TabIndex = 118;
            this.label1.Text = "业务名称";
            // 
            // btnSearch
            // 
            this.btnSearch._ForeColor = Color.White;
            this.btnSearch._Radius = 9;
            this.btnSearch._Title = "搜索";
            this.btnSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSearch.BackColor = Color.FromArgb(66, 117, 171);
            this.btnSearch.Cursor = Cursors.Hand;
            this.btnSearch.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSearch.Location = new Point(1117, 9);
            this.btnSearch.Margin = new Padding(4, 5, 4, 5);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(68, 28);
            this.btnSearch.TabIndex = 121;
            this.btnSearch.TabStop = false;
            this.btnSearch.Click_Event += new MouseEventHandler(this.btnSearch_MouseClick);
            // 
            // btnClear
            // 
            this.btnClear._ForeColor = Color.White;
            this.btnClear._Radius = 9;
            this.btnClear._Title = "重置";
            this.btnClear.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClear.BackColor = Color.Silver;
            this.btnClear.Cursor = Cursors.Hand;
            this.btnClear.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.btnClear.Location = new Point(1195, 9);
            this.btnClear.Margin = new Padding(4, 5, 4, 5);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(68, 28);
            this.btnClear.TabIndex = 122;
            this.btnClear.TabStop = false;
            this.btnClear.Click_Event += new MouseEventHandler(this.btnClear_MouseClick);
            // 
            // pnlTenderNo
            // 
            this.pnlTenderNo.BackColor = Color.White;
            tBorderRenderStyle5.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle5.LineWidth = 0.5F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.pnlTenderNo.BorderRenderStyle = tBorderRenderStyle5;
            this.pnlTenderNo.Controls.Add(this.panelEx1);
            this.pnlTenderNo.Dock = DockStyle.Left;
            this.pnlTenderNo.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlTenderNo.ForeColor = Color.FromArgb(51, 51, 51);
            this.pnlTenderNo.Location = new Point(394, 0);
            this.pnlTenderNo.Margin = new Padding(0);
            this.pnlTenderNo.Name = "pnlTenderNo";
            this.pnlTenderNo.Size = new Size(238, 46);
            this.pnlTenderNo.TabIndex = 126;
            // 
            // panelEx1
            // 
            this.panelEx1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelEx1.BackColor = Color.White;
            tBorderRenderStyle6.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle6.LineWidth = 0.5F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx1.Controls.Add(this.txtTenderNo);
            this.panelEx1.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.panelEx1.ForeColor = Color.FromArgb(51, 51, 51);
            this.panelEx1.Location = new Point(8, 8);
            this.panelEx1.Margin = new Padding(0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(224, 30);
            this.panelEx1.TabIndex = 117;
            // 
            // txtTenderNo
            // 
            this.txtTenderNo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtTenderNo.BorderStyle = BorderStyle.None;
            this.txtTenderNo.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtTenderNo.ForeColor = Color.FromArgb(51, 51, 51);
            this.txtTenderNo.Location = new Point(4, 6);
            this.txtTenderNo.Margin = new Padding(4, 6, 4, 6);
            this.txtTenderNo.MaxLength = 50;
            this.txtTenderNo.Name = "txtTenderNo";
            this.txtTenderNo.Size = new Size(215, 16);
            this.txtTenderNo.TabIndex = 1;
            // 
            // panelEx8
            // 
            this.panelEx8.BackColor = Color.White;
            tBorderRenderStyle7.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle7.LineWidth = 0.5F;
            tBorderRenderStyle7.ShowBottomLine = false;
            tBorderRenderStyle7.ShowLeftLine = false;
            tBorderRenderStyle7.ShowRightLine = false;
            tBorderRenderStyle7.ShowTopLine = false;
            this.panelEx8.BorderRenderStyle = tBorderRenderStyle7;
            this.panelEx8.Controls.Add(this.label2);
            this.panelEx8.Dock = DockStyle.Left;
            this.panelEx8.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.panelEx8.ForeColor = Color.FromArgb(51, 51, 51);
            this.panelEx8.Location = new Point(316, 0);
            this.panelEx8.Margin = new Padding(0);
            this.panelEx8.Name = "panelEx8";
            this.panelEx8.Size = new Size(78, 46);
            this.panelEx8.TabIndex = 125;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label2.ForeColor = Color.FromArgb(51, 51, 51);
            this.label2.Location = new Point(19, 13);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(56, 17);
            this.label2.TabIndex = 118;
            this.label2.Text = "业务编号";
            // 
            // pnlProcessName
            // 
            this.pnlProcessName.BackColor = Color.White;
            tBorderRenderStyle8.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle8.LineWidth = 0.5F;
            tBorderRenderStyle8.ShowBottomLine = false;
            tBorderRenderStyle8.ShowLeftLine = false;
            tBorderRenderStyle8.ShowRightLine = false;
            tBorderRenderStyle8.ShowTopLine = false;
            this.pnlProcessName.BorderRenderStyle = tBorderRenderStyle8;
            this.pnlProcessName.Controls.Add(this.panelEx4);
            this.pnlProcessName.Dock = DockStyle.Left;
            this.pnlProcessName.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlProcessName.ForeColor = Color.FromArgb(51, 51, 51);
            this.pnlProcessName.Location = new Point(78, 0);
            this.pnlProcessName.Margin = new Padding(0);
            this.pnlProcessName.Name = "pnlProcessName";
            this.pnlProcessName.Size = new Size(238, 46);
            this.pnlProcessName.TabIndex = 124;
            // 
            // panelEx4
            // 
            this.panelEx4.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelEx4.BackColor = Color.White;
            tBorderRenderStyle9.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle9.LineWidth = 0.5F;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle9;
            this.panelEx4.Controls.Add(this.txtProcessName);
            this.panelEx4.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.panelEx4.ForeColor = Color.FromArgb(51, 51, 51);
            this.panelEx4.Location = new Point(8, 8);
            this.panelEx4.Margin = new Padding(0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new Size(220, 30);
            this.panelEx4.TabIndex = 115;
            // 
            // txtProcessName
            // 
            this.txtProcessName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtProcessName.BorderStyle = BorderStyle.None;
            this.txtProcessName.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtProcessName.ForeColor = Color.FromArgb(51, 51, 51);
            this.txtProcessName.Location = new Point(4, 6);
            this.txtProcessName.Margin = new Padding(4, 6, 4, 6);
            this.txtProcessName.MaxLength = 50;
            this.txtProcessName.Name = "txtProcessName";
            this.txtProcessName.Size = new Size(212, 16);
            this.txtProcessName.TabIndex = 0;
            // 
            // pnlDefault
            // 
            this.pnlDefault.BackColor = Color.White;
            tBorderRenderStyle10.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle10.LineWidth = 0.5F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.pnlDefault.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlDefault.Controls.Add(this.label8);
            this.pnlDefault.Dock = DockStyle.Left;
            this.pnlDefault.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlDefault.ForeColor = Color.FromArgb(51, 51, 51);
            this.pnlDefault.Location = new Point(0, 0);
            this.pnlDefault.Margin = new Padding(0);
            this.pnlDefault.Name = "pnlDefault";
            this.pnlDefault.Size = new Size(78, 46);
            this.pnlDefault.TabIndex = 123;
            // 
            // label8
            // 
            this.label8.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label8.AutoSize = true;
            this.label8.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label8.ForeColor = Color.FromArgb(51, 51, 51);
            this.label8.Location = new Point(19, 13);
            this.label8.Margin = new Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(56, 17);
            this.label8.TabIndex = 116;
            this.label8.Text = "审批类型";
            // 
            // pnlProjectMain
            // 
            this.pnlProjectMain.BackColor = Color.White;
            tBorderRenderStyle11.LineColor = Color.LightGray;
            tBorderRenderStyle11.LineWidth = 0.5F;
            this.pnlProjectMain.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlProjectMain.Controls.Add(this.pnlProjectList);
            this.pnlProjectMain.Controls.Add(this.pnlTail);
            this.pnlProjectMain.Dock = DockStyle.Fill;
            this.pnlProjectMain.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlProjectMain.ForeColor = Color.FromArgb(85, 85, 85);
            this.pnlProjectMain.Location = new Point(0, 176);
            this.pnlProjectMain.Name = "pnlProjectMain";
            this.pnlProjectMain.Size = new Size(1276, 566);
            this.pnlProjectMain.TabIndex = 86;
            // 
            // pnlProjectList
            // 
            this.pnlProjectList.BackColor = Color.White;
            tBorderRenderStyle12.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle12.LineWidth = 1F;
            this.pnlProjectList.BorderRenderStyle = tBorderRenderStyle12;
            this.pnlProjectList.Controls.Add(this.picLoading);
            this.pnlProjectList.Controls.Add(this.olvTodoList);
            this.pnlProjectList.Dock = DockStyle.Fill;
            this.pnlProjectList.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlProjectList.Location = new Point(0, 0);
            this.pnlProjectList.Name = "pnlProjectList";
            this.pnlProjectList.Padding = new Padding(1, 1, 1, 0);
            this.pnlProjectList.Size = new Size(1276, 528);
            this.pnlProjectList.TabIndex = 143;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = AnchorStyles.None;
            this.picLoading.BackColor = Color.Transparent;
            this.picLoading.Image = ((Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new Point(625, 246);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new Size(32, 32);
            this.picLoading.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 140;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // olvTodoList
            // 
            this.olvTodoList.AllowSelectNullItem = false;
            this.olvTodoList.AlternateRowBackColor = Color.FromArgb(247, 249, 252);
            this.olvTodoList.BackColor = Color.White;
            this.olvTodoList.BorderStyle = BorderStyle.None;
            this.olvTodoList.CellEditUseWholeCell = false;
            this.olvTodoList.Cursor = Cursors.Default;
            this.olvTodoList.Dock = DockStyle.Fill;
            this.olvTodoList.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.olvTodoList.ForeColor = Color.FromArgb(51, 51, 51);
            this.olvTodoList.FullRowSelect = true;
            this.olvTodoList.GridLineStyle.HasTopLine = false;
            this.olvTodoList.GridLineStyle.LineColor = Color.FromArgb(223, 230, 236);
            this.olvTodoList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvTodoList.HeaderMaximumHeight = 40;
            this.olvTodoList.HeaderMinimumHeight = 40;
            this.olvTodoList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.olvTodoList.HeaderWordWrap = true;
            this.olvTodoList.HideSelection = false;
            this.olvTodoList.Location = new Point(1, 1);
            this.olvTodoList.Margin = new Padding(0, 3, 3, 3);
            this.olvTodoList.MultiSelect = false;
            this.olvTodoList.Name = "olvTodoList";
            this.olvTodoList.RowHeight = 40;
            this.olvTodoList.SelectColumnsOnRightClick = false;
            this.olvTodoList.SelectColumnsOnRightClickBehaviour = ObjectListView.ColumnSelectBehaviour.None;
            this.olvTodoList.SelectedBackColor = Color.FromArgb(255, 236, 230);
            this.olvTodoList.SelectedForeColor = Color.FromArgb(51, 51, 51);
            this.olvTodoList.ShowGroups = false;
            this.olvTodoList.ShowSortIndicators = false;
            this.olvTodoList.Size = new Size(1274, 527);
            this.olvTodoList.TabIndex = 142;
            this.olvTodoList.TabStop = false;
            this.olvTodoList.UnfocusedSelectedBackColor = Color.FromArgb(255, 236, 230);
            this.olvTodoList.UnfocusedSelectedForeColor = Color.FromArgb(51, 51, 51);
            this.olvTodoList.UseAlternatingBackColors = true;
            this.olvTodoList.UseCompatibleStateImageBehavior = false;
            this.olvTodoList.UseHotItem = true;
            this.olvTodoList.View = View.Details;
            this.olvTodoList.CellClick += new EventHandler<CellClickEventArgs>(this.olvTodoList_CellClick);
            this.olvTodoList.CellOver += new EventHandler<CellOverEventArgs>(this.olvTodoList_CellOver);
            // 
            // headerFormatStyle
            // 
            headerStateStyle1.BackColor = Color.FromArgb(226, 231, 238);
            headerStateStyle1.ForeColor = Color.FromArgb(51, 51, 51);
            this.headerFormatStyle.Hot = headerStateStyle1;
            headerStateStyle2.BackColor = Color.FromArgb(226, 231, 238);
            headerStateStyle2.ForeColor = Color.FromArgb(51, 51, 51);
            headerStateStyle2.FrameColor = Color.FromArgb(64, 64, 64);
            this.headerFormatStyle.Normal = headerStateStyle2;
            this.headerFormatStyle.Pressed = headerStateStyle3;
            // 
            // pnlTail
            // 
            this.pnlTail.BackColor = Color.White;
            tBorderRenderStyle13.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle13.LineWidth = 1F;
            this.pnlTail.BorderRenderStyle = tBorderRenderStyle13;
            this.pnlTail.Controls.Add(this.panelEx2);
            this.pnlTail.Controls.Add(this.ctrlPage);
            this.pnlTail.Dock = DockStyle.Bottom;
            this.pnlTail.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlTail.Location = new Point(0, 528);
            this.pnlTail.Name = "pnlTail";
            this.pnlTail.Size = new Size(1276, 38);
            this.pnlTail.TabIndex = 139;
            // 
            // panelEx2
            // 
            this.panelEx2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.panelEx2.BackColor = Color.White;
            tBorderRenderStyle14.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle14.LineWidth = 1F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle14;
            this.panelEx2.Controls.Add(this.cbPageSize);
            this.panelEx2.Location = new Point(1155, 4);
            this.panelEx2.Margin = new Padding(3, 5, 3, 5);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new Size(110, 29);
            this.panelEx2.TabIndex = 134;
            // 
            // cbPageSize
            // 
            this.cbPageSize.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPageSize.FlatStyle = FlatStyle.Flat;
            this.cbPageSize.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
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
            // ctrlPage
            // 
            this.ctrlPage.Anchor = AnchorStyles.Bottom;
            this.ctrlPage.BackColor = Color.White;
            this.ctrlPage.CurrentPageNumber = 1;
            this.ctrlPage.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ctrlPage.ForeColor = Color.FromArgb(51, 51, 51);
            this.ctrlPage.Location = new Point(393, 4);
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
            // hotItemStyle
            // 
            this.hotItemStyle.BackColor = Color.FromArgb(255, 236, 230);
            this.hotItemStyle.ForeColor = Color.FromArgb(96, 98, 102);
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = Color.WhiteSmoke;
            tBorderRenderStyle15.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle15.LineWidth = 1F;
            this.pnlHeader.BorderRenderStyle = tBorderRenderStyle15;
            this.pnlHeader.Controls.Add(this.label10);
            this.pnlHeader.Dock = DockStyle.Top;
            this.pnlHeader.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlHeader.Location = new Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new Size(1276, 38);
            this.pnlHeader.TabIndex = 87;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            this.label10.ForeColor = Color.FromArgb(51, 51, 51);
            this.label10.Location = new Point(12, 9);
            this.label10.Name = "label10";
            this.label10.Size = new Size(93, 19);
            this.label10.TabIndex = 0;
            this.label10.Text = "待办事务列表";
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = Color.White;
            tBorderRenderStyle16.LineColor = Color.LightGray;
            tBorderRenderStyle16.LineWidth = 0F;
            tBorderRenderStyle16.ShowBottomLine = false;
            tBorderRenderStyle16.ShowLeftLine = false;
            tBorderRenderStyle16.ShowRightLine = false;
            tBorderRenderStyle16.ShowTopLine = false;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle16;
            this.panelEx3.Controls.Add(this.label3);
            this.panelEx3.Dock = DockStyle.Top;
            this.panelEx3.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.panelEx3.Location = new Point(0, 38);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new Size(1276, 46);
            this.panelEx3.TabIndex = 88;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label3.ForeColor = Color.FromArgb(51, 51, 51);
            this.label3.Location = new Point(12, 13);
            this.label3.Margin = new Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(65, 19);
            this.label3.TabIndex = 116;
            this.label3.Text = "查询条件";
            // 
            // panelEx9
            // 
            this.panelEx9.BackColor = Color.White;
            tBorderRenderStyle17.LineColor = Color.LightGray;
            tBorderRenderStyle17.LineWidth = 0F;
            tBorderRenderStyle17.ShowBottomLine = false;
            tBorderRenderStyle17.ShowLeftLine = false;
            tBorderRenderStyle17.ShowRightLine = false;
            tBorderRenderStyle17.ShowTopLine = false;
            this.panelEx9.BorderRenderStyle = tBorderRenderStyle17;
            this.panelEx9.Controls.Add(this.label5);
            this.panelEx9.Dock = DockStyle.Top;
            this.panelEx9.Font = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.panelEx9.Location = new Point(0, 130);
            this.panelEx9.Name = "panelEx9";
            this.panelEx9.Size = new Size(1276, 46);
            this.panelEx9.TabIndex = 89;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("微软雅黑", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.label5.ForeColor = Color.FromArgb(51, 51, 51);
            this.label5.Location = new Point(12, 13);
            this.label5.Margin = new Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(65, 19);
            this.label5.TabIndex = 116;
            this.label5.Text = "查询结果";
            // 
            // FrmTodoListManage
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1276, 742);
            this.Controls.Add(this.pnlProjectMain);
            this.Controls.Add(this.panelEx9);
            this.Controls.Add(this.pnlSearch);
            this.Controls.Add(this.panelEx3);
            this.Controls.Add(this.pnlHeader);
            this.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "FrmTodoListManage";
            this.Text = "招标项目";
            this.SizeChanged += new EventHandler(this.FrmBiddingProjectManage_SizeChanged);
            this.pnlSearch.ResumeLayout(false);
            this.pnlTenderName.ResumeLayout(false);
            this.panelEx6.ResumeLayout(false);
            this.panelEx6.PerformLayout();
            this.panelEx7.ResumeLayout(false);
            this.panelEx7.PerformLayout();
            this.pnlTenderNo.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.panelEx8.ResumeLayout(false);
            this.panelEx8.PerformLayout();
            this.pnlProcessName.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            this.pnlDefault.ResumeLayout(false);
            this.pnlDefault.PerformLayout();
            this.pnlProjectMain.ResumeLayout(false);
            this.pnlProjectList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvTodoList)).EndInit();
            this.pnlTail.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.panelEx9.ResumeLayout(false);
            this.panelEx9.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
