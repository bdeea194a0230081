/*
 * Lists the clarification receipts for Constants.clarificationId, one row per receipt. The
 * constructor builds the columns, and Load fetches the rows on a background thread, then fills the
 * list on the UI thread. The operation column shows a "[查看回执]" flag only for receipts whose
 * ReceiptStatus is "01". The Return button hides the form and raises
 * OnRefreshClarificationListForm so the owner can reload its own list.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library;
using ObjectListViewEx;
using WELRITEC.ProjectManage;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.Properties;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManageService;
using WELRITEC.ProjectManageService.Model;
using WELRITEC.BaseLibrary;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Clarify
{
    public partial class FrmReceiptOrganizationList : Form
    {
        //自定义事件
        public EventHandler OnRefreshClarificationListForm;

        public FrmReceiptOrganizationList()
        {
            InitializeComponent();

            // Columns are built once here, before Load queries data, so rows set later are drawn
            // with every column in place.
            InitializeReceiptOrgListContainer();
        }
        private void FrmReceiptOrganizationList_Load(object sender, EventArgs e)
        {
            // Starts the background query; the loading image stays visible until the result is
            // handled on the UI thread.
            InitializeReceiptOrgListDisplay();
        }
        /// <summary>
        /// 回执机构列表
        /// </summary>
        private void InitializeReceiptOrgListContainer()
        {
            //序号，投标供应商，联系人，联系电话，状态，回执时间，操作
            olvOrganizationList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50, HorizontalAlignment.Center, headerFormatStyle));
            olvOrganizationList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("投标供应商", "SupplierName", true, 100, HorizontalAlignment.Left, headerFormatStyle));
            olvOrganizationList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("联系人", "LinkName", false, 200, HorizontalAlignment.Left, headerFormatStyle));
            olvOrganizationList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("联系电话", "LinkPhone", false, 150, HorizontalAlignment.Center, headerFormatStyle));
            olvOrganizationList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("状态", "ReceiptStatusDesc", false, 100, HorizontalAlignment.Center, headerFormatStyle));
            olvOrganizationList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("回执时间", "ReceiptTime", false, 150, HorizontalAlignment.Center, headerFormatStyle));

            // This column is built by hand rather than through SetOlvColumn because it needs a
            // flag renderer and a custom aspect getter.
            OLVColumn columnOperation = new OLVColumn();
            columnOperation.Text = "操作";
            columnOperation.Width = 100;
            columnOperation.MinimumWidth = 100;
            columnOperation.FillsFreeSpace = false;
            columnOperation.IsEditable = false;
            columnOperation.HeaderTextAlign = HorizontalAlignment.Center;
            columnOperation.HeaderFormatStyle = headerFormatStyle;
            columnOperation.TextAlign = HorizontalAlignment.Center;

            FlagRendererEx rendererOper = new FlagRendererEx();
            rendererOper.Add(OperateTypeEnum.Preview, Resources.Transparent, "[查看回执]", Constants.Const_BackColor_StepSelected);
            columnOperation.Renderer = rendererOper;
            // Returns OperateTypeEnum.Preview only when ReceiptStatus equals "01". Any other
            // status returns null, which leaves the cell without the flag.
            columnOperation.AspectGetter = delegate (object x)
            {
                ListClarificationReceiptVo shipper = x as ListClarificationReceiptVo;
                if (shipper.ReceiptStatus == "01")
                    return OperateTypeEnum.Preview;
                return null;
            };

            olvOrganizationList.Columns.Add(columnOperation);
            // The shared style is applied after all seven columns are added.
            FrmMainControl.Manager.SetOlvStyle(olvOrganizationList);
        }
        /// <summary>
        /// 初始化回执机构列表
        /// </summary>
        private void InitializeReceiptOrgListDisplay()
        {
            // lInfo is passed by ref so the service call can fill in a message, which is shown
            // when the list comes back null.
            string lInfo = string.Empty;
            picLoading.Visible = true;

            new Thread(() =>
            {
                // The query runs off the UI thread. Only the result handling is marshalled back
                // with Invoke, because controls may be touched only on the thread that created
                // them.
                List<ListClarificationReceiptVo> list = FrmMainControl.Manager.ListClarificationReceipt(Constants.clarificationId, ref lInfo);
                try
                {
                    Invoke(new MethodInvoker(() =>
                    {
                        if (list == null)
                        {
                            FrmMessage.Show("查询回执机构列表异常，" + lInfo);
                            LogHelper.WriteLog("查询回执机构列表异常，" + lInfo);
                        }
                        else
                        {
                            // Numbering follows list order from 1. For example, three receipts get
                            // Order 1, 2 and 3 for the 序号 column.
                            int idx = 1;
                            foreach (ListClarificationReceiptVo item in list)
                            {
                                item.Order = idx;
                                idx++;
                            }

                            olvOrganizationList.SetObjects(list);
                        }
                        // The loading image is hidden on both the error and success paths.
                        picLoading.Visible = false;
                    }));
                }
                catch (InvalidOperationException) when (IsDisposed || !IsHandleCreated)
                {
                    // The form was closed while the query ran, so there is nothing left to show.
                }
            })
            { IsBackground = true }.Start();
        }
        /// <summary>
        /// 返回按钮
        /// </summary>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            // The form is hidden rather than closed, so this instance and its list stay alive. The
            // subscriber is then called with null sender and null args.
            this.Visible = false;
            if (OnRefreshClarificationListForm != null)
            {
                OnRefreshClarificationListForm.Invoke(null, null);
            }
        }
        /// <summary>
        /// 回执机构列表操作单元格单击事件
        /// </summary>
        private void olvOrganizationList_CellClick(object sender, CellClickEventArgs e)
        {
            // Clicks outside any row, or on a row without an object, are ignored.
            if (e.Item == null || e.Item.RowObject == null) return;

            ListClarificationReceiptVo receipt = e.Item.RowObject as ListClarificationReceiptVo;
            if (e.HitTest.UserData != null)
            {
            }
        }
        /// <summary>
        /// 回执机构列表操作单元格鼠标滑动事件
        /// </summary>
        private void olvOrganizationList_CellOver(object sender, CellOverEventArgs e)
        {
            // The cursor becomes a hand only while the hit test carries UserData, and it returns
            // to the default otherwise.
            if (e.HitTest.UserData != null)
            {
                (sender as ObjectListView).Cursor = Cursors.Hand;
            }
            else
            {
                (sender as ObjectListView).Cursor = Cursors.Default;
            }
        }
    }
}
