/*
 * Provides a search-and-list screen for bid evaluation result statistics: four text query boxes, a
 * result grid whose columns are added at construction, a pager and a page-size selector. The
 * constructor builds the controls, binds the page-size list and adds the grid columns before the
 * first list load. Search, page-size changes and page turns write the page number and size into
 * ctrlPage and then call InitializeContractListDisplay. The contract actions confirm with the
 * user, run the manager call on a background thread and use Invoke to show the result, reload the
 * list and hide the picLoading spinner. Child screens are added to Parent.Controls, and their
 * OnBack event reloads this list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManage.ControlManagers;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManageService.Model;
using WELRITEC.ProjectManage.Common;
using Comm.Controls.VCL;
using WELRITEC.ProjectManage.Properties;
using System.Drawing;
using WELRITEC.ProjectManageService.Model.Enum;
using WELRITEC.JsonHelper;
using WELRITEC.BaseModel;

namespace WELRITEC.ProjectManage.Views
{
    /// <summary>
    /// A borderless form (FormBorderStyle.None) whose child screens are added to Parent.Controls,
    /// so a parent container must exist whenever those actions run.
    /// </summary>
    public class FrmStatisticsBidEvaluationResultsListManage : Form
    {
        /// <summary>
        /// Holds the editor from the latest add click; each click creates a new one and overwrites
        /// this reference.
        /// </summary>
        private CtrlEditContract _ctrlEditContract;
        private Label label1;
        private PanelEx pnlTitle;
        private PanelEx pnlSearch;
        private PanelEx pnlProjectMain;
        private PanelEx pnlQueryItems;
        private ObjectListViewEx.HotItemStyle hotItemStyle;
        private PanelEx pnlTail;
        private CtrlPage ctrlPage;
        private PanelEx panelEx2;
        private ComboBox cbPageSize;
        private ObjectListViewEx.HeaderFormatStyle headerFormatStyle;
        private PictureBox picLoading;
        private ObjectListViewEx.ObjectListView olvCashDepositList;
        private PanelEx pnlContractList;
        private PanelEx pnlBaseCondition;
        private Label label3;
        private CtrlRoundPanel btnSearch;
        private CtrlRoundPanel btnClear;
        private PanelEx pnlTenderNo;
        private PanelEx panelEx4;
        private TextBox txtTenderNo;
        private PanelEx pnlDefault;
        private Label label8;
        private Label lblFold;
        private PanelEx pnlRefundOverdueMethod;
        private PanelEx pnlPrjManagerTitle;
        private Label label5;
        private PanelEx pnlPackName;
        private PanelEx panelEx3;
        private TextBox txtPackName;
        private PanelEx pnlTenderNameTitle;
        private Label label2;
        private PanelEx panelEx13;
        private Label label7;
        private PanelEx panelEx1;
        private TextBox txtTenderName;
        private PanelEx pnlPrjManager;
        private PanelEx panelEx6;
        private TextBox txtPrjManager;
        private PanelEx panelEx7;
        private Label label4;
        private PanelEx panelEx14;
        private CtrlRoundPanel btnExportCurrentPage;
        /// <summary>
        /// Owns the CtrlRoundPanel buttons created with it in InitializeComponent and is disposed
        /// with them in Dispose.
        /// </summary>
        private IContainer components = null;

        #region 构造函数
        /// <summary>
        /// The order matters: controls must exist before the combo is bound and the columns are
        /// added, and the columns must be in place before the first list load.
        /// </summary>
        public FrmStatisticsBidEvaluationResultsListManage()
        {
            InitializeComponent();
            InitializePageingItem();

            InitializeDataContainer();
            InitializeContractListDisplay();
        }
        #endregion
        #region 窗体事件
        private void SubmitFinished(object sender, EventArgs e)
        {
            InitializeContractListDisplay();
        }
        #endregion


        /// <summary>
        /// 获取查询项中的文本框集合
        /// </summary>
        /// <returns></returns>
        private IEnumerable<PanelEx> GetControls()
        {
            yield return pnlTenderNo;
            yield return pnlPackName;
            yield return pnlRefundOverdueMethod;
            yield return pnlPrjManager;
        }

        #region 基于查询列表的事件。
        #region 描述: 开始翻页 时间：2018年5月16日
        private void ctrlPage_EventTurnPage()
        {
            InitializeContractListDisplay();
        }
        #endregion
        #region 描述: 设置页大小 时间：2018年5月16日
        private void cbPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue comes from the "key" member bound in InitializePageingItem and must
            // convert to an int. The early return skips a reload when the chosen size already
            // matches, such as choosing 10 while PageSize still holds its designer value of 10.
            if (ctrlPage.PageSize == Convert.ToInt32(cbPageSize.SelectedValue.ToString())) return;
            btnSearch.Focus();
            // The page resets to 1 so a large page number cannot point past the end under the new
            // size: page 5 at size 10 shows rows 41–50, but with 50 records at size 50 only page 1
            // exists.
            ctrlPage.CurrentPageNumber = 1;
            ctrlPage.PageSize = Convert.ToInt32(cbPageSize.SelectedValue.ToString());

            InitializeContractListDisplay();
        }
        #endregion
        #region 描述 查看审批单按钮单击事件 时间 2018年3月14日
        /// <summary>
        /// 查看审批单按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvTenderList_CellClick(object sender, ObjectListViewEx.CellClickEventArgs e)
        {
            // Clicks outside any row, or on a row with no bound object, are ignored.
            if (e.Item == null || e.Item.RowObject == null) return;
            // The as cast yields null when the row object is of another type.
            PretenderingConsignContractPageVo vo = e.Item.RowObject as PretenderingConsignContractPageVo;

            if (e.HitTest.UserData != null)
            {
                // This direct cast throws if a cell puts something other than an OperateType in
                // UserData.
                var type = (OperateType) e.HitTest.UserData;
            }
        }
        #endregion
        #region 描述:返回项目列表列表 时间：2018年5月24日
        private void ReturnProjectListMainForm(object sender, EventArgs e)
        {
            // Creates a new project main form and asks the manager to embed it in the container
            // named by Constants.panelEx.
            FrmProjectMain frmProjectMain = new FrmProjectMain(true);
            FrmMainControl.Manager.EmbedControl(frmProjectMain, Constants.panelEx);
        }

        #endregion
        #endregion
        #region 描述 刷新列表 时间 2018年3月26日
        /// <summary>
        /// 刷新列表
        /// </summary>
        public void RefreshData()
        {
            // The spinner is shown at once on the UI thread.
            picLoading.Visible = true;
            new Thread(() =>
            {
                // The worker thread does no loading itself. Invoke queues the reload and the
                // spinner reset onto the UI thread and blocks the worker until both finish. The
                // form's handle must already exist for Invoke to succeed.
                this.Invoke(new MethodInvoker(() =>
                {
                    InitializeContractListDisplay();
                    picLoading.Visible = false;
                }));
            }) { IsBackground = true }.Start();
        }
        #endregion


        #region 描述：获取列表显示数据
        private void InitializeContractListDisplay()
        {
        }
        #endregion
        #region 描述：删除合同
        private void DeleteContract(string contractId)
        {
            // If the user cancels, the method returns before the spinner appears or any request is
            // made.
            DialogResult dr = FrmMessage.Show("此操作将永久删除该记录，是否继续？", FrmMessageType.OKCancel);
            if (dr != DialogResult.OK) return;
            picLoading.Visible = true;
            // The closure captures errorMsg and passes it by ref, so the text the manager sets on
            // the worker thread can be read later inside the Invoke callback.
            string errorMsg = string.Empty;
            new Thread(() =>
            {
                // The blocking manager call runs off the UI thread, so the form stays responsive
                // while it waits.
                var isOk = FrmMainControl.Manager.DeleteConstractById(contractId, ref errorMsg);
                // Controls may only be touched on the thread that created them, so the result
                // dialog and the reload are marshalled back here.
                this.Invoke(new MethodInvoker(() =>
                {
                    if (isOk)
                    {
                        FrmMessage.Show("删除成功");
                        InitializeContractListDisplay();

                    }
                    else
                    {
                        FrmMessage.ShowModal("操作失败，" + errorMsg);
                    }
                    // The spinner is hidden on both the success path and the failure path.
                    picLoading.Visible = false;
                }));
            })
            { IsBackground = true }.Start();
        }
        #endregion
        #region 描述：判断是否有关联的未废止的招标项目
        private bool GetRelevanceTenderProjectStatus(string contractId)
        {
            var errorMsg = string.Empty;
            // Returns true only when the manager's status string equals "01". Any other value,
            // including null, counts as no link, and the error text is discarded.
            return FrmMainControl.Manager.GetRelevanceTenderProjectStatus(contractId, ref errorMsg) == "01";
        }
        #endregion
        #region 描述：使合同失效
        private void InvalidateContract(string contractId)
        {
            // The link check runs synchronously on the UI thread before the confirmation dialog,
            // so a linked contract never reaches the prompt.
            if (GetRelevanceTenderProjectStatus(contractId))
            {
                FrmMessage.ShowModal("该合同已被招标项目关联，无法失效");
                return;
            }
            if (FrmMessage.Show("确定使该合同失效？", FrmMessageType.OKCancel) != DialogResult.OK) return;
            string errorMsg = string.Empty;
            picLoading.Visible = true;
            new Thread(() =>
            {
                // Apart from its messages, this differs from DiscardContract only in the second
                // argument: "01" here and "00" there.
                var isOk = FrmMainControl.Manager.DiscardOrInvalidContract(contractId, "01", ref errorMsg);
                this.Invoke(new MethodInvoker(() =>
                {
                    if (isOk)
                    {
                        FrmMessage.Show("操作成功");
                        InitializeContractListDisplay();
                    }
                    else
                    {
                        FrmMessage.ShowModal("操作失败，" + errorMsg);
                    }
                    picLoading.Visible = false;
                }));
            })
            { IsBackground = true }.Start();
        }
        #endregion
        #region 描述：废止合同
        /// <summary>
        /// 废止合同
        /// </summary>
        private void DiscardContract(string contractId)
        {

            if (GetRelevanceTenderProjectStatus(contractId))
            {
                FrmMessage.ShowModal("该合同已被招标项目关联，无法废止");
                return;
            }
            if (FrmMessage.Show("确定废止该合同？", FrmMessageType.OKCancel) != DialogResult.OK) return;
            string errorMsg = string.Empty;
            picLoading.Visible = true;
            new Thread(() =>
            {
                // Uses the same flow as InvalidateContract, but passes "00" to
                // DiscardOrInvalidContract.
                var isOk = FrmMainControl.Manager.DiscardOrInvalidContract(contractId, "00", ref errorMsg);
                this.Invoke(new MethodInvoker(() =>
                {
                    if (isOk)
                    {
                        FrmMessage.Show("操作成功");
                        InitializeContractListDisplay();
                    }
                    else
                    {
                        FrmMessage.ShowModal("操作失败，" + errorMsg);
                    }
                    picLoading.Visible = false;
                }));
            })
            { IsBackground = true }.Start();
        }
        #endregion
        #region 描述：显示关联的招标项目
        private void DisplayTenderPrjList(string contractId, string contractNo, string contractName)
        {
            // Opens the related tender project list over this form. It is added to the parent's
            // controls, brought to the front and docked to fill. OnBack reloads this list
            // directly, and nothing here removes the child control.
            CtrlRelatedTenderPrjList ctrlRelatedTenderPrjList = new CtrlRelatedTenderPrjList(contractId, contractNo,
                contractName);
            ctrlRelatedTenderPrjList.OnBack += delegate (object s, EventArgs a) { InitializeContractListDisplay(); };
            // Throws if this form has no parent at this point.
            Parent.Controls.Add(ctrlRelatedTenderPrjList);
            ctrlRelatedTenderPrjList.BringToFront();
            ctrlRelatedTenderPrjList.Dock = DockStyle.Fill;
            ctrlRelatedTenderPrjList.Visible = true;
            ctrlRelatedTenderPrjList.Show();
        }
        #endregion
        #region 描述：初始化数据表格
        private void InitializeDataContainer()
        {
            // Columns appear in the order they are added. Each call passes the header text, the
            // row property to bind, a flag, the width, the alignment and the shared header style.
            olvCashDepositList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50, HorizontalAlignment.Center, headerFormatStyle));
            olvCashDepositList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("项目编号", "ConsignorName", false, 120, HorizontalAlignment.Left, headerFormatStyle));
            olvCashDepositList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("项目名称", "SignDateFormat", true, 120, HorizontalAlignment.Center, headerFormatStyle));
            olvCashDepositList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("部门名称", "ContractStatusDesc", false, 120, HorizontalAlignment.Center, headerFormatStyle));
            olvCashDepositList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("项目经理", "CreateUserName", false, 120, HorizontalAlignment.Center, headerFormatStyle));
            olvCashDepositList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("项目经理电话", "CreateUserName", true, 150, HorizontalAlignment.Center, headerFormatStyle));
            olvCashDepositList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("招标人", "CreateUserName", false, 150, HorizontalAlignment.Center, headerFormatStyle));
            olvCashDepositList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("招标人联系方式", "CreateUserName", false, 150, HorizontalAlignment.Center, headerFormatStyle));
            olvCashDepositList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("招标方式", "CreateUserName", false, 150, HorizontalAlignment.Center, headerFormatStyle));
            olvCashDepositList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("招标公告发布媒体", "CreateUserName", false, 150, HorizontalAlignment.Center, headerFormatStyle));
            olvCashDepositList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("公告发布时间", "CreateUserName", false, 150, HorizontalAlignment.Center, headerFormatStyle));
            olvCashDepositList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("开标时间", "CreateUserName", false, 150, HorizontalAlignment.Center, headerFormatStyle));
            olvCashDepositList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("委托金额（万元）", "CreateUserName", false, 150, HorizontalAlignment.Center, headerFormatStyle));
            olvCashDepositList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("中标金额（万元）", "CreateUserName", false, 150, HorizontalAlignment.Center, headerFormatStyle));
            olvCashDepositList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("中标单位", "CreateUserName", false, 150, HorizontalAlignment.Center, headerFormatStyle));
            olvCashDepositList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("中标时间", "CreateUserName", false, 150, HorizontalAlignment.Center, headerFormatStyle));
            olvCashDepositList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("中标单位联系人", "CreateUserName", false, 150, HorizontalAlignment.Center, headerFormatStyle));
            olvCashDepositList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("中标单位联系电话", "CreateUserName", false, 150, HorizontalAlignment.Center, headerFormatStyle));
            FrmMainControl.Manager.SetOlvStyle(olvCashDepositList, 30, 30);
        }
        #endregion
        #region 描述：初始化分页控件
        private void InitializePageingItem()
        {
            // The combo shows each entry's "value" text, and the handlers parse its "key" as the
            // page size.
            cbPageSize.DataSource = FrmMainControl.Manager.InitializePagingControlDisplay();
            cbPageSize.DisplayMember = "value";
            cbPageSize.ValueMember = "key";
        }
        #endregion

        #region 鼠标经过控件
        private void olvTenderPrjList_CellOver(object sender, ObjectListViewEx.CellOverEventArgs e)
        {
            // Shows a hand cursor over cells that carry UserData, the same condition CellClick
            // checks before treating a click as an operation.
            if (e.HitTest.UserData != null)
            {
                ((ObjectListViewEx.ObjectListView)sender).Cursor = Cursors.Hand;
            }
            else
            {
                ((ObjectListViewEx.ObjectListView)sender).Cursor = Cursors.Default;
            }
        }
        #endregion
        #region 描述 收、展开按钮 时间 2018年3月13日
        /// <summary>
        /// 收、展开按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblFold_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only left clicks go past this line.
            if (e.Button != MouseButtons.Left) return;
        }
        #endregion

        #region 描述 拉动搜索栏宽度，调整按钮坐标 时间 2018年5月8日
        private void pnlBaseCondition_SizeChanged(object sender, EventArgs e)
        {
            // Skips resizing while the panel has zero width, where the width formula would give a
            // negative size.
            if (pnlBaseCondition.Width == 0) return;
            ReInitControls();
        }
        #endregion
        #region 描述：窗体加载事件 时间 2018年4月12日
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmTenerFeeManage_Load(object sender, EventArgs e)
        {
            ReInitControls();
        }
        #region 描述：重新计算各查询条件控件坐标及按钮坐标
        void ReInitControls()
        {
            // Subtracts four label widths from the form width and splits the rest into five equal
            // shares, giving one share to each of the four inputs. Example: (1276 − 4 × 100) / 5 =
            // 876 / 5 = 175 under integer division.
            var itemWidth = (Width - pnlDefault.Width * 4) / 5;
            foreach (var defaultCtrl in GetControls())
            {
                defaultCtrl.Width = itemWidth;
            }
        }
        #endregion
        #endregion
        #region 描述：单击事件
        #region 描述：查询按钮单击事件 时间：2018年4月12日
        /// <summary>
        ///查询按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click_Event(object sender, MouseEventArgs e)
        {
            // Only a left click starts a search.
            if (e.Button != MouseButtons.Left) return;
            btnSearch.Focus();
            // A new query always starts again at page 1, and the page size is re-read from the
            // combo in case it changed.
            ctrlPage.CurrentPageNumber = 1;
            ctrlPage.PageSize = Convert.ToInt32(cbPageSize.SelectedValue.ToString());
            InitializeContractListDisplay();
        }
        #endregion
        #region 描述：重置按钮单击事件 时间：2018年4月14日
        /// <summary>
        /// 重置按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click_Event(object sender, MouseEventArgs e)
        {
            // Reset empties all the query boxes and does not reload the list.
            txtTenderNo.Text = string.Empty;
            txtPackName.Text = string.Empty;
            txtTenderName.Text = string.Empty;
            txtPrjManager.Text = string.Empty;
        }
        #endregion
        #region 描述 添加按钮单击事件 时间：2018年3月12日
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click_Event(object sender, MouseEventArgs e)
        {
            // The editor closes through OnBack, which calls RefreshData and so shows the spinner,
            // unlike the related-list view, which reloads directly.
            _ctrlEditContract = new CtrlEditContract(null);
            _ctrlEditContract.OnBack += delegate (object o, EventArgs a) { RefreshData(); };
            Parent.Controls.Add(_ctrlEditContract);
            _ctrlEditContract.BringToFront();
            _ctrlEditContract.Dock = DockStyle.Fill;
            _ctrlEditContract.Visible = true;
            _ctrlEditContract.Show();
        }
        #endregion
        #endregion

        /// <summary>
        /// Disposes the components container, then the base form, which disposes the child controls
        /// in its Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree with layout suspended and wires all event handlers: the fold
        /// label, the grid CellClick and CellOver, the page-size combo, the pager, the condition
        /// panel's SizeChanged, the two buttons and Load. Docked controls are laid out starting
        /// from the last one added. So pnlTitle docks first at y 0, then pnlSearch at 38, and
        /// pnlProjectMain fills the rest. Likewise pnlDefault sits at x 0 and pnlTenderNo at x 100.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            TBorderRenderStyle tBorderRenderStyle1 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle2 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle3 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle4 = new TBorderRenderStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmStatisticsBidEvaluationResultsListManage));
            ObjectListViewEx.HeaderStateStyle headerStateStyle1 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle2 = new ObjectListViewEx.HeaderStateStyle();
            ObjectListViewEx.HeaderStateStyle headerStateStyle3 = new ObjectListViewEx.HeaderStateStyle();
            TBorderRenderStyle tBorderRenderStyle5 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle6 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle7 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle8 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle9 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle10 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle11 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle12 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle13 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle14 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle15 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle16 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle17 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle18 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle19 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle20 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle21 = new TBorderRenderStyle();
            TBorderRenderStyle tBorderRenderStyle22 = new TBorderRenderStyle();
            this.label1 = new Label();
            this.pnlTitle = new PanelEx();
            this.pnlSearch = new PanelEx();
            this.lblFold = new Label();
            this.label3 = new Label();
            this.pnlProjectMain = new PanelEx();
            this.pnlContractList = new PanelEx();
            this.picLoading = new PictureBox();
            this.olvCashDepositList = new ObjectListViewEx.ObjectListView();
            this.headerFormatStyle = new ObjectListViewEx.HeaderFormatStyle();
            this.panelEx14 = new PanelEx();
            this.btnExportCurrentPage = new CtrlRoundPanel(this.components);
            this.panelEx13 = new PanelEx();
            this.label7 = new Label();
            this.pnlTail = new PanelEx();
            this.panelEx2 = new PanelEx();
            this.cbPageSize = new ComboBox();
            this.ctrlPage = new CtrlPage();
            this.pnlQueryItems = new PanelEx();
            this.pnlBaseCondition = new PanelEx();
            this.pnlPrjManager = new PanelEx();
            this.panelEx6 = new PanelEx();
            this.txtPrjManager = new TextBox();
            this.panelEx7 = new PanelEx();
            this.label4 = new Label();
            this.pnlRefundOverdueMethod = new PanelEx();
            this.panelEx1 = new PanelEx();
            this.txtTenderName = new TextBox();
            this.pnlPrjManagerTitle = new PanelEx();
            this.label5 = new Label();
            this.pnlPackName = new PanelEx();
            this.panelEx3 = new PanelEx();
            this.txtPackName = new TextBox();
            this.pnlTenderNameTitle = new PanelEx();
            this.label2 = new Label();
            this.btnSearch = new CtrlRoundPanel(this.components);
            this.btnClear = new CtrlRoundPanel(this.components);
            this.pnlTenderNo = new PanelEx();
            this.panelEx4 = new PanelEx();
            this.txtTenderNo = new TextBox();
            this.pnlDefault = new PanelEx();
            this.label8 = new Label();
            this.hotItemStyle = new ObjectListViewEx.HotItemStyle();
            this.pnlTitle.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            this.pnlProjectMain.SuspendLayout();
            this.pnlContractList.SuspendLayout();
            ((ISupportInitialize)this.picLoading).BeginInit();
            ((ISupportInitialize)this.olvCashDepositList).BeginInit();
            this.panelEx14.SuspendLayout();
            this.panelEx13.SuspendLayout();
            this.pnlTail.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlQueryItems.SuspendLayout();
            this.pnlBaseCondition.SuspendLayout();
            this.pnlPrjManager.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.panelEx7.SuspendLayout();
            this.pnlRefundOverdueMethod.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.pnlPrjManagerTitle.SuspendLayout();
            this.pnlPackName.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.pnlTenderNameTitle.SuspendLayout();
            this.pnlTenderNo.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.pnlDefault.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft YaHei", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            this.label1.ForeColor = Color.FromArgb(51, 51, 51);
            this.label1.Location = new Point(4, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(177, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "查看评标结果统计分析信息";
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = Color.White;
            tBorderRenderStyle1.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle1.LineWidth = 1F;
            tBorderRenderStyle1.ShowLeftLine = false;
            tBorderRenderStyle1.ShowRightLine = false;
            tBorderRenderStyle1.ShowTopLine = false;
            this.pnlTitle.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlTitle.Controls.Add(this.label1);
            this.pnlTitle.Dock = DockStyle.Top;
            this.pnlTitle.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlTitle.Location = new Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new Size(1276, 38);
            this.pnlTitle.TabIndex = 84;
            // 
            // pnlSearch
            // 
            this.pnlSearch.BackColor = Color.White;
            tBorderRenderStyle2.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle2.LineWidth = 0F;
            tBorderRenderStyle2.ShowLeftLine = false;
            tBorderRenderStyle2.ShowRightLine = false;
            tBorderRenderStyle2.ShowTopLine = false;
            this.pnlSearch.BorderRenderStyle = tBorderRenderStyle2;
            this.pnlSearch.Controls.Add(this.lblFold);
            this.pnlSearch.Controls.Add(this.label3);
            this.pnlSearch.Dock = DockStyle.Top;
            this.pnlSearch.Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlSearch.Location = new Point(0, 38);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new Size(1276, 46);
            this.pnlSearch.TabIndex = 85;
            // 
            // lblFold
            // 
            this.lblFold.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblFold.Cursor = Cursors.Hand;
            this.lblFold.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lblFold.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblFold.Image = Resources.ExpandDown;
            this.lblFold.ImageAlign = ContentAlignment.MiddleLeft;
            this.lblFold.Location = new Point(1155, 15);
            this.lblFold.Name = "lblFold";
            this.lblFold.Size = new Size(110, 17);
            this.lblFold.TabIndex = 124;
            this.lblFold.Text = "展开高级搜索项";
            this.lblFold.TextAlign = ContentAlignment.MiddleRight;
            this.lblFold.Visible = false;
            this.lblFold.MouseClick += new MouseEventHandler(this.lblFold_MouseClick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft YaHei", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            this.label3.ForeColor = Color.FromArgb(51, 51, 51);
            this.label3.Location = new Point(4, 14);
            this.label3.Name = "label3";
            this.label3.Size = new Size(65, 19);
            this.label3.TabIndex = 123;
            this.label3.Text = "查询条件";
            // 
            // pnlProjectMain
            // 
            this.pnlProjectMain.BackColor = Color.White;
            tBorderRenderStyle3.LineColor = Color.LightGray;
            tBorderRenderStyle3.LineWidth = 0.5F;
            this.pnlProjectMain.BorderRenderStyle = tBorderRenderStyle3;
            this.pnlProjectMain.Controls.Add(this.pnlContractList);
            this.pnlProjectMain.Controls.Add(this.panelEx14);
            this.pnlProjectMain.Controls.Add(this.panelEx13);
            this.pnlProjectMain.Controls.Add(this.pnlTail);
            this.pnlProjectMain.Controls.Add(this.pnlQueryItems);
            this.pnlProjectMain.Dock = DockStyle.Fill;
            this.pnlProjectMain.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlProjectMain.ForeColor = Color.FromArgb(85, 85, 85);
            this.pnlProjectMain.Location = new Point(0, 84);
            this.pnlProjectMain.Name = "pnlProjectMain";
            this.pnlProjectMain.Size = new Size(1276, 658);
            this.pnlProjectMain.TabIndex = 86;
            // 
            // pnlContractList
            // 
            this.pnlContractList.BackColor = Color.White;
            tBorderRenderStyle4.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle4.LineWidth = 1F;
            this.pnlContractList.BorderRenderStyle = tBorderRenderStyle4;
            this.pnlContractList.Controls.Add(this.picLoading);
            this.pnlContractList.Controls.Add(this.olvCashDepositList);
            this.pnlContractList.Dock = DockStyle.Fill;
            this.pnlContractList.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlContractList.Location = new Point(0, 137);
            this.pnlContractList.Name = "pnlContractList";
            this.pnlContractList.Padding = new Padding(1, 1, 1, 0);
            this.pnlContractList.Size = new Size(1276, 483);
            this.pnlContractList.TabIndex = 143;
            // 
            // picLoading
            // 
            this.picLoading.Anchor = AnchorStyles.None;
            this.picLoading.BackColor = Color.Transparent;
            this.picLoading.Image = ((Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new Point(625, 224);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new Size(32, 32);
            this.picLoading.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picLoading.TabIndex = 140;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // olvCashDepositList
            // 
            this.olvCashDepositList.AllowSelectNullItem = false;
            this.olvCashDepositList.AlternateRowBackColor = Color.FromArgb(247, 249, 252);
            this.olvCashDepositList.BackColor = Color.White;
            this.olvCashDepositList.BorderStyle = BorderStyle.None;
            this.olvCashDepositList.CellEditUseWholeCell = false;
            this.olvCashDepositList.Cursor = Cursors.Default;
            this.olvCashDepositList.Dock = DockStyle.Fill;
            this.olvCashDepositList.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.olvCashDepositList.ForeColor = Color.FromArgb(51, 51, 51);
            this.olvCashDepositList.FullRowSelect = true;
            this.olvCashDepositList.GridLineStyle.HasTopLine = false;
            this.olvCashDepositList.GridLineStyle.LineColor = Color.FromArgb(223, 230, 236);
            this.olvCashDepositList.HeaderFormatStyle = this.headerFormatStyle;
            this.olvCashDepositList.HeaderMaximumHeight = 40;
            this.olvCashDepositList.HeaderMinimumHeight = 40;
            this.olvCashDepositList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.olvCashDepositList.HeaderWordWrap = true;
            this.olvCashDepositList.HideSelection = false;
            this.olvCashDepositList.Location = new Point(1, 1);
            this.olvCashDepositList.Margin = new Padding(0, 3, 3, 3);
            this.olvCashDepositList.MultiSelect = false;
            this.olvCashDepositList.Name = "olvCashDepositList";
            this.olvCashDepositList.RowHeight = 40;
            this.olvCashDepositList.SelectColumnsOnRightClick = false;
            this.olvCashDepositList.SelectColumnsOnRightClickBehaviour = ObjectListViewEx.ObjectListView.ColumnSelectBehaviour.None;
            this.olvCashDepositList.SelectedBackColor = Color.FromArgb(255, 236, 230);
            this.olvCashDepositList.SelectedForeColor = Color.FromArgb(51, 51, 51);
            this.olvCashDepositList.ShowGroups = false;
            this.olvCashDepositList.ShowSortIndicators = false;
            this.olvCashDepositList.Size = new Size(1274, 482);
            this.olvCashDepositList.TabIndex = 142;
            this.olvCashDepositList.TabStop = false;
            this.olvCashDepositList.UnfocusedSelectedBackColor = Color.FromArgb(255, 236, 230);
            this.olvCashDepositList.UnfocusedSelectedForeColor = Color.FromArgb(51, 51, 51);
            this.olvCashDepositList.UseAlternatingBackColors = true;
            this.olvCashDepositList.UseCompatibleStateImageBehavior = false;
            this.olvCashDepositList.UseHotItem = true;
            this.olvCashDepositList.View = View.Details;
            this.olvCashDepositList.CellClick += new EventHandler<ObjectListViewEx.CellClickEventArgs>(this.olvTenderList_CellClick);
            this.olvCashDepositList.CellOver += new EventHandler<ObjectListViewEx.CellOverEventArgs>(this.olvTenderPrjList_CellOver);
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
            // panelEx14
            // 
            this.panelEx14.BackColor = Color.White;
            tBorderRenderStyle5.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle5.LineWidth = 0.5F;
            tBorderRenderStyle5.ShowBottomLine = false;
            tBorderRenderStyle5.ShowLeftLine = false;
            tBorderRenderStyle5.ShowRightLine = false;
            tBorderRenderStyle5.ShowTopLine = false;
            this.panelEx14.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx14.Controls.Add(this.btnExportCurrentPage);
            this.panelEx14.Dock = DockStyle.Top;
            this.panelEx14.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.panelEx14.ForeColor = Color.FromArgb(51, 51, 51);
            this.panelEx14.Location = new Point(0, 92);
            this.panelEx14.Margin = new Padding(0);
            this.panelEx14.Name = "panelEx14";
            this.panelEx14.Size = new Size(1276, 45);
            this.panelEx14.TabIndex = 148;
            // 
            // btnExportCurrentPage
            // 
            this.btnExportCurrentPage._ForeColor = Color.White;
            this.btnExportCurrentPage._Radius = 10;
            this.btnExportCurrentPage._Title = "导出记录";
            this.btnExportCurrentPage.BackColor = Color.FromArgb(93, 128, 201);
            this.btnExportCurrentPage.Cursor = Cursors.Hand;
            this.btnExportCurrentPage.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.btnExportCurrentPage.Location = new Point(4, 10);
            this.btnExportCurrentPage.Margin = new Padding(4, 5, 4, 5);
            this.btnExportCurrentPage.Name = "btnExportCurrentPage";
            this.btnExportCurrentPage.Size = new Size(78, 28);
            this.btnExportCurrentPage.TabIndex = 132;
            this.btnExportCurrentPage.TabStop = false;
            // 
            // panelEx13
            // 
            this.panelEx13.BackColor = Color.White;
            tBorderRenderStyle6.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle6.LineWidth = 0.5F;
            tBorderRenderStyle6.ShowLeftLine = false;
            tBorderRenderStyle6.ShowRightLine = false;
            tBorderRenderStyle6.ShowTopLine = false;
            this.panelEx13.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx13.Controls.Add(this.label7);
            this.panelEx13.Dock = DockStyle.Top;
            this.panelEx13.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.panelEx13.ForeColor = Color.FromArgb(51, 51, 51);
            this.panelEx13.Location = new Point(0, 50);
            this.panelEx13.Margin = new Padding(0);
            this.panelEx13.Name = "panelEx13";
            this.panelEx13.Size = new Size(1276, 42);
            this.panelEx13.TabIndex = 145;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Microsoft YaHei", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(134)));
            this.label7.ForeColor = Color.FromArgb(51, 51, 51);
            this.label7.Location = new Point(4, 12);
            this.label7.Name = "label7";
            this.label7.Size = new Size(65, 19);
            this.label7.TabIndex = 124;
            this.label7.Text = "查询结果";
            // 
            // pnlTail
            // 
            this.pnlTail.BackColor = Color.White;
            tBorderRenderStyle7.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle7.LineWidth = 1F;
            this.pnlTail.BorderRenderStyle = tBorderRenderStyle7;
            this.pnlTail.Controls.Add(this.panelEx2);
            this.pnlTail.Controls.Add(this.ctrlPage);
            this.pnlTail.Dock = DockStyle.Bottom;
            this.pnlTail.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlTail.Location = new Point(0, 620);
            this.pnlTail.Name = "pnlTail";
            this.pnlTail.Size = new Size(1276, 38);
            this.pnlTail.TabIndex = 139;
            // 
            // panelEx2
            // 
            this.panelEx2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.panelEx2.BackColor = Color.White;
            tBorderRenderStyle8.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle8.LineWidth = 1F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle8;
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
            // ctrlPage
            // 
            this.ctrlPage.Anchor = AnchorStyles.Bottom;
            this.ctrlPage.BackColor = Color.White;
            this.ctrlPage.CurrentPageNumber = 1;
            this.ctrlPage.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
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
            // pnlQueryItems
            // 
            this.pnlQueryItems.BackColor = Color.White;
            tBorderRenderStyle9.LineColor = Color.LightGray;
            tBorderRenderStyle9.LineWidth = 0.5F;
            tBorderRenderStyle9.ShowBottomLine = false;
            tBorderRenderStyle9.ShowLeftLine = false;
            tBorderRenderStyle9.ShowRightLine = false;
            tBorderRenderStyle9.ShowTopLine = false;
            this.pnlQueryItems.BorderRenderStyle = tBorderRenderStyle9;
            this.pnlQueryItems.Controls.Add(this.pnlBaseCondition);
            this.pnlQueryItems.Dock = DockStyle.Top;
            this.pnlQueryItems.Font = new Font("Microsoft YaHei", 13F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlQueryItems.ForeColor = Color.FromArgb(51, 51, 51);
            this.pnlQueryItems.Location = new Point(0, 0);
            this.pnlQueryItems.Name = "pnlQueryItems";
            this.pnlQueryItems.Size = new Size(1276, 50);
            this.pnlQueryItems.TabIndex = 138;
            // 
            // pnlBaseCondition
            // 
            this.pnlBaseCondition.BackColor = Color.White;
            tBorderRenderStyle10.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle10.LineWidth = 0.5F;
            tBorderRenderStyle10.ShowBottomLine = false;
            tBorderRenderStyle10.ShowLeftLine = false;
            tBorderRenderStyle10.ShowRightLine = false;
            tBorderRenderStyle10.ShowTopLine = false;
            this.pnlBaseCondition.BorderRenderStyle = tBorderRenderStyle10;
            this.pnlBaseCondition.Controls.Add(this.pnlPrjManager);
            this.pnlBaseCondition.Controls.Add(this.panelEx7);
            this.pnlBaseCondition.Controls.Add(this.pnlRefundOverdueMethod);
            this.pnlBaseCondition.Controls.Add(this.pnlPrjManagerTitle);
            this.pnlBaseCondition.Controls.Add(this.pnlPackName);
            this.pnlBaseCondition.Controls.Add(this.pnlTenderNameTitle);
            this.pnlBaseCondition.Controls.Add(this.btnSearch);
            this.pnlBaseCondition.Controls.Add(this.btnClear);
            this.pnlBaseCondition.Controls.Add(this.pnlTenderNo);
            this.pnlBaseCondition.Controls.Add(this.pnlDefault);
            this.pnlBaseCondition.Dock = DockStyle.Top;
            this.pnlBaseCondition.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlBaseCondition.ForeColor = Color.FromArgb(51, 51, 51);
            this.pnlBaseCondition.Location = new Point(0, 0);
            this.pnlBaseCondition.Margin = new Padding(0);
            this.pnlBaseCondition.Name = "pnlBaseCondition";
            this.pnlBaseCondition.Size = new Size(1276, 42);
            this.pnlBaseCondition.TabIndex = 124;
            this.pnlBaseCondition.SizeChanged += new EventHandler(this.pnlBaseCondition_SizeChanged);
            // 
            // pnlPrjManager
            // 
            this.pnlPrjManager.BackColor = Color.White;
            tBorderRenderStyle11.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle11.LineWidth = 0.5F;
            tBorderRenderStyle11.ShowBottomLine = false;
            tBorderRenderStyle11.ShowLeftLine = false;
            tBorderRenderStyle11.ShowRightLine = false;
            tBorderRenderStyle11.ShowTopLine = false;
            this.pnlPrjManager.BorderRenderStyle = tBorderRenderStyle11;
            this.pnlPrjManager.Controls.Add(this.panelEx6);
            this.pnlPrjManager.Dock = DockStyle.Left;
            this.pnlPrjManager.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlPrjManager.ForeColor = Color.FromArgb(51, 51, 51);
            this.pnlPrjManager.Location = new Point(940, 0);
            this.pnlPrjManager.Margin = new Padding(0);
            this.pnlPrjManager.Name = "pnlPrjManager";
            this.pnlPrjManager.Size = new Size(180, 42);
            this.pnlPrjManager.TabIndex = 138;
            // 
            // panelEx6
            // 
            this.panelEx6.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelEx6.BackColor = Color.White;
            tBorderRenderStyle12.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle12.LineWidth = 0.5F;
            this.panelEx6.BorderRenderStyle = tBorderRenderStyle12;
            this.panelEx6.Controls.Add(this.txtPrjManager);
            this.panelEx6.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.panelEx6.ForeColor = Color.FromArgb(51, 51, 51);
            this.panelEx6.Location = new Point(9, 8);
            this.panelEx6.Margin = new Padding(0);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new Size(162, 26);
            this.panelEx6.TabIndex = 116;
            // 
            // txtPrjManager
            // 
            this.txtPrjManager.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtPrjManager.BorderStyle = BorderStyle.None;
            this.txtPrjManager.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtPrjManager.ForeColor = Color.FromArgb(51, 51, 51);
            this.txtPrjManager.Location = new Point(4, 6);
            this.txtPrjManager.Margin = new Padding(4, 6, 4, 6);
            this.txtPrjManager.MaxLength = 50;
            this.txtPrjManager.Name = "txtPrjManager";
            this.txtPrjManager.Size = new Size(154, 16);
            this.txtPrjManager.TabIndex = 1;
            // 
            // panelEx7
            // 
            this.panelEx7.BackColor = Color.White;
            tBorderRenderStyle13.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle13.LineWidth = 0.5F;
            tBorderRenderStyle13.ShowBottomLine = false;
            tBorderRenderStyle13.ShowLeftLine = false;
            tBorderRenderStyle13.ShowRightLine = false;
            tBorderRenderStyle13.ShowTopLine = false;
            this.panelEx7.BorderRenderStyle = tBorderRenderStyle13;
            this.panelEx7.Controls.Add(this.label4);
            this.panelEx7.Dock = DockStyle.Left;
            this.panelEx7.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.panelEx7.ForeColor = Color.FromArgb(51, 51, 51);
            this.panelEx7.Location = new Point(840, 0);
            this.panelEx7.Margin = new Padding(0);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new Size(100, 42);
            this.panelEx7.TabIndex = 137;
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label4.ForeColor = Color.FromArgb(51, 51, 51);
            this.label4.Location = new Point(40, 13);
            this.label4.Margin = new Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(44, 17);
            this.label4.TabIndex = 116;
            this.label4.Text = "招标人";
            // 
            // pnlRefundOverdueMethod
            // 
            this.pnlRefundOverdueMethod.BackColor = Color.White;
            tBorderRenderStyle14.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle14.LineWidth = 0.5F;
            tBorderRenderStyle14.ShowBottomLine = false;
            tBorderRenderStyle14.ShowLeftLine = false;
            tBorderRenderStyle14.ShowRightLine = false;
            tBorderRenderStyle14.ShowTopLine = false;
            this.pnlRefundOverdueMethod.BorderRenderStyle = tBorderRenderStyle14;
            this.pnlRefundOverdueMethod.Controls.Add(this.panelEx1);
            this.pnlRefundOverdueMethod.Dock = DockStyle.Left;
            this.pnlRefundOverdueMethod.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlRefundOverdueMethod.ForeColor = Color.FromArgb(51, 51, 51);
            this.pnlRefundOverdueMethod.Location = new Point(660, 0);
            this.pnlRefundOverdueMethod.Margin = new Padding(0);
            this.pnlRefundOverdueMethod.Name = "pnlRefundOverdueMethod";
            this.pnlRefundOverdueMethod.Size = new Size(180, 42);
            this.pnlRefundOverdueMethod.TabIndex = 136;
            // 
            // panelEx1
            // 
            this.panelEx1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelEx1.BackColor = Color.White;
            tBorderRenderStyle15.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle15.LineWidth = 0.5F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle15;
            this.panelEx1.Controls.Add(this.txtTenderName);
            this.panelEx1.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.panelEx1.ForeColor = Color.FromArgb(51, 51, 51);
            this.panelEx1.Location = new Point(9, 8);
            this.panelEx1.Margin = new Padding(0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(162, 26);
            this.panelEx1.TabIndex = 116;
            // 
            // txtTenderName
            // 
            this.txtTenderName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtTenderName.BorderStyle = BorderStyle.None;
            this.txtTenderName.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtTenderName.ForeColor = Color.FromArgb(51, 51, 51);
            this.txtTenderName.Location = new Point(4, 6);
            this.txtTenderName.Margin = new Padding(4, 6, 4, 6);
            this.txtTenderName.MaxLength = 50;
            this.txtTenderName.Name = "txtTenderName";
            this.txtTenderName.Size = new Size(154, 16);
            this.txtTenderName.TabIndex = 1;
            // 
            // pnlPrjManagerTitle
            // 
            this.pnlPrjManagerTitle.BackColor = Color.White;
            tBorderRenderStyle16.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle16.LineWidth = 0.5F;
            tBorderRenderStyle16.ShowBottomLine = false;
            tBorderRenderStyle16.ShowLeftLine = false;
            tBorderRenderStyle16.ShowRightLine = false;
            tBorderRenderStyle16.ShowTopLine = false;
            this.pnlPrjManagerTitle.BorderRenderStyle = tBorderRenderStyle16;
            this.pnlPrjManagerTitle.Controls.Add(this.label5);
            this.pnlPrjManagerTitle.Dock = DockStyle.Left;
            this.pnlPrjManagerTitle.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlPrjManagerTitle.ForeColor = Color.FromArgb(51, 51, 51);
            this.pnlPrjManagerTitle.Location = new Point(560, 0);
            this.pnlPrjManagerTitle.Margin = new Padding(0);
            this.pnlPrjManagerTitle.Name = "pnlPrjManagerTitle";
            this.pnlPrjManagerTitle.Size = new Size(100, 42);
            this.pnlPrjManagerTitle.TabIndex = 135;
            // 
            // label5
            // 
            this.label5.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label5.ForeColor = Color.FromArgb(51, 51, 51);
            this.label5.Location = new Point(40, 13);
            this.label5.Margin = new Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(44, 17);
            this.label5.TabIndex = 116;
            this.label5.Text = "中标人";
            // 
            // pnlPackName
            // 
            this.pnlPackName.BackColor = Color.White;
            tBorderRenderStyle17.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle17.LineWidth = 0.5F;
            tBorderRenderStyle17.ShowBottomLine = false;
            tBorderRenderStyle17.ShowLeftLine = false;
            tBorderRenderStyle17.ShowRightLine = false;
            tBorderRenderStyle17.ShowTopLine = false;
            this.pnlPackName.BorderRenderStyle = tBorderRenderStyle17;
            this.pnlPackName.Controls.Add(this.panelEx3);
            this.pnlPackName.Dock = DockStyle.Left;
            this.pnlPackName.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlPackName.ForeColor = Color.FromArgb(51, 51, 51);
            this.pnlPackName.Location = new Point(380, 0);
            this.pnlPackName.Margin = new Padding(0);
            this.pnlPackName.Name = "pnlPackName";
            this.pnlPackName.Size = new Size(180, 42);
            this.pnlPackName.TabIndex = 134;
            // 
            // panelEx3
            // 
            this.panelEx3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelEx3.BackColor = Color.White;
            tBorderRenderStyle18.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle18.LineWidth = 0.5F;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle18;
            this.panelEx3.Controls.Add(this.txtPackName);
            this.panelEx3.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.panelEx3.ForeColor = Color.FromArgb(51, 51, 51);
            this.panelEx3.Location = new Point(8, 8);
            this.panelEx3.Margin = new Padding(0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new Size(162, 26);
            this.panelEx3.TabIndex = 115;
            // 
            // txtPackName
            // 
            this.txtPackName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtPackName.BorderStyle = BorderStyle.None;
            this.txtPackName.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtPackName.ForeColor = Color.FromArgb(51, 51, 51);
            this.txtPackName.Location = new Point(4, 6);
            this.txtPackName.Margin = new Padding(4, 6, 4, 6);
            this.txtPackName.MaxLength = 50;
            this.txtPackName.Name = "txtPackName";
            this.txtPackName.Size = new Size(154, 16);
            this.txtPackName.TabIndex = 1;
            // 
            // pnlTenderNameTitle
            // 
            this.pnlTenderNameTitle.BackColor = Color.White;
            tBorderRenderStyle19.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle19.LineWidth = 0.5F;
            tBorderRenderStyle19.ShowBottomLine = false;
            tBorderRenderStyle19.ShowLeftLine = false;
            tBorderRenderStyle19.ShowRightLine = false;
            tBorderRenderStyle19.ShowTopLine = false;
            this.pnlTenderNameTitle.BorderRenderStyle = tBorderRenderStyle19;
            this.pnlTenderNameTitle.Controls.Add(this.label2);
            this.pnlTenderNameTitle.Dock = DockStyle.Left;
            this.pnlTenderNameTitle.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlTenderNameTitle.ForeColor = Color.FromArgb(51, 51, 51);
            this.pnlTenderNameTitle.Location = new Point(280, 0);
            this.pnlTenderNameTitle.Margin = new Padding(0);
            this.pnlTenderNameTitle.Name = "pnlTenderNameTitle";
            this.pnlTenderNameTitle.Size = new Size(100, 42);
            this.pnlTenderNameTitle.TabIndex = 133;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label2.ForeColor = Color.FromArgb(51, 51, 51);
            this.label2.Location = new Point(4, 13);
            this.label2.Margin = new Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(92, 17);
            this.label2.TabIndex = 116;
            this.label2.Text = "标段（包）名称";
            // 
            // btnSearch
            // 
            this.btnSearch._ForeColor = Color.White;
            this.btnSearch._Radius = 10;
            this.btnSearch._Title = "搜索";
            this.btnSearch.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSearch.BackColor = Color.FromArgb(93, 128, 201);
            this.btnSearch.Cursor = Cursors.Hand;
            this.btnSearch.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.btnSearch.Location = new Point(1116, 7);
            this.btnSearch.Margin = new Padding(4, 5, 4, 5);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(68, 28);
            this.btnSearch.TabIndex = 131;
            this.btnSearch.TabStop = false;
            this.btnSearch.Click_Event += new MouseEventHandler(this.btnSearch_Click_Event);
            // 
            // btnClear
            // 
            this.btnClear._ForeColor = Color.White;
            this.btnClear._Radius = 10;
            this.btnClear._Title = "重置";
            this.btnClear.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClear.BackColor = Color.Silver;
            this.btnClear.Cursor = Cursors.Hand;
            this.btnClear.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.btnClear.Location = new Point(1194, 7);
            this.btnClear.Margin = new Padding(4, 5, 4, 5);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(68, 28);
            this.btnClear.TabIndex = 132;
            this.btnClear.TabStop = false;
            this.btnClear.Click_Event += new MouseEventHandler(this.btnClear_Click_Event);
            // 
            // pnlTenderNo
            // 
            this.pnlTenderNo.BackColor = Color.White;
            tBorderRenderStyle20.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle20.LineWidth = 0.5F;
            tBorderRenderStyle20.ShowBottomLine = false;
            tBorderRenderStyle20.ShowLeftLine = false;
            tBorderRenderStyle20.ShowRightLine = false;
            tBorderRenderStyle20.ShowTopLine = false;
            this.pnlTenderNo.BorderRenderStyle = tBorderRenderStyle20;
            this.pnlTenderNo.Controls.Add(this.panelEx4);
            this.pnlTenderNo.Dock = DockStyle.Left;
            this.pnlTenderNo.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlTenderNo.ForeColor = Color.FromArgb(51, 51, 51);
            this.pnlTenderNo.Location = new Point(100, 0);
            this.pnlTenderNo.Margin = new Padding(0);
            this.pnlTenderNo.Name = "pnlTenderNo";
            this.pnlTenderNo.Size = new Size(180, 42);
            this.pnlTenderNo.TabIndex = 128;
            // 
            // panelEx4
            // 
            this.panelEx4.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelEx4.BackColor = Color.White;
            tBorderRenderStyle21.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle21.LineWidth = 0.5F;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle21;
            this.panelEx4.Controls.Add(this.txtTenderNo);
            this.panelEx4.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.panelEx4.ForeColor = Color.FromArgb(51, 51, 51);
            this.panelEx4.Location = new Point(9, 8);
            this.panelEx4.Margin = new Padding(0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new Size(162, 26);
            this.panelEx4.TabIndex = 115;
            // 
            // txtTenderNo
            // 
            this.txtTenderNo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtTenderNo.BorderStyle = BorderStyle.None;
            this.txtTenderNo.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtTenderNo.ForeColor = Color.FromArgb(51, 51, 51);
            this.txtTenderNo.Location = new Point(4, 6);
            this.txtTenderNo.Margin = new Padding(4, 6, 4, 6);
            this.txtTenderNo.MaxLength = 50;
            this.txtTenderNo.Name = "txtTenderNo";
            this.txtTenderNo.Size = new Size(154, 16);
            this.txtTenderNo.TabIndex = 0;
            // 
            // pnlDefault
            // 
            this.pnlDefault.BackColor = Color.White;
            tBorderRenderStyle22.LineColor = Color.FromArgb(224, 224, 224);
            tBorderRenderStyle22.LineWidth = 0.5F;
            tBorderRenderStyle22.ShowBottomLine = false;
            tBorderRenderStyle22.ShowLeftLine = false;
            tBorderRenderStyle22.ShowRightLine = false;
            tBorderRenderStyle22.ShowTopLine = false;
            this.pnlDefault.BorderRenderStyle = tBorderRenderStyle22;
            this.pnlDefault.Controls.Add(this.label8);
            this.pnlDefault.Dock = DockStyle.Left;
            this.pnlDefault.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.pnlDefault.ForeColor = Color.FromArgb(51, 51, 51);
            this.pnlDefault.Location = new Point(0, 0);
            this.pnlDefault.Margin = new Padding(0);
            this.pnlDefault.Name = "pnlDefault";
            this.pnlDefault.Size = new Size(100, 42);
            this.pnlDefault.TabIndex = 127;
            // 
            // label8
            // 
            this.label8.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.label8.ForeColor = Color.FromArgb(51, 51, 51);
            this.label8.Location = new Point(16, 13);
            this.label8.Margin = new Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(80, 17);
            this.label8.TabIndex = 116;
            this.label8.Text = "招标项目编号";
            // 
            // hotItemStyle
            // 
            this.hotItemStyle.BackColor = Color.FromArgb(255, 236, 230);
            this.hotItemStyle.ForeColor = Color.FromArgb(96, 98, 102);
            // 
            // FrmStatisticsBidEvaluationResultsListManage
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1276, 742);
            this.Controls.Add(this.pnlProjectMain);
            this.Controls.Add(this.pnlSearch);
            this.Controls.Add(this.pnlTitle);
            this.Font = new Font("Microsoft YaHei", 14F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "FrmStatisticsBidEvaluationResultsListManage";
            this.Text = "招标项目";
            this.Load += new EventHandler(this.FrmTenerFeeManage_Load);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.pnlProjectMain.ResumeLayout(false);
            this.pnlContractList.ResumeLayout(false);
            ((ISupportInitialize)this.picLoading).EndInit();
            ((ISupportInitialize)this.olvCashDepositList).EndInit();
            this.panelEx14.ResumeLayout(false);
            this.panelEx13.ResumeLayout(false);
            this.panelEx13.PerformLayout();
            this.pnlTail.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.pnlQueryItems.ResumeLayout(false);
            this.pnlBaseCondition.ResumeLayout(false);
            this.pnlPrjManager.ResumeLayout(false);
            this.panelEx6.ResumeLayout(false);
            this.panelEx6.PerformLayout();
            this.panelEx7.ResumeLayout(false);
            this.panelEx7.PerformLayout();
            this.pnlRefundOverdueMethod.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.pnlPrjManagerTitle.ResumeLayout(false);
            this.pnlPrjManagerTitle.PerformLayout();
            this.pnlPackName.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.pnlTenderNameTitle.ResumeLayout(false);
            this.pnlTenderNameTitle.PerformLayout();
            this.pnlTenderNo.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            this.pnlDefault.ResumeLayout(false);
            this.pnlDefault.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
