/*
 * Lists the suppliers for the current bid-evaluation clarification, with a "[查看回复]" link on rows
 * whose ReceiptStatus is "01". The constructor builds the columns; Load starts a background query
 * keyed by Constants.clarificationId, then switches to the UI thread to number the rows and bind
 * them, or to report the error. Clicking a link cell opens a CtrlPreviewBulletin that covers this
 * form inside the same parent, and its return brings this form back to the front. The Return
 * button hides this form and raises OnRefreshClarificationListForm.
 */
using ObjectListViewEx;
using WELRITEC.ProjectManage.UserControls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using WELRITEC.ProjectManageService.Model;
using Comm.Controls;
using Comm.Library;
using WELRITEC.ProjectManage.Common;
using WELRITEC.BaseLibrary;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Clarify
{
    /// <summary>
    /// 评标澄清回复机构列表
    /// </summary>
    public partial class FrmReplyOrganizationList : Form
    {
        /// <summary>
        /// Raised with null sender and args after the form is hidden, so subscribers must not read
        /// the arguments.
        /// </summary>
        public EventHandler OnRefreshClarificationListForm;

        #region 构造函数
        /// <summary>
        /// 机构回执列表窗口初始化
        /// </summary>
        public FrmReplyOrganizationList()
        {
            InitializeComponent();
            // Columns and the operation AspectGetter are set up before Load binds any rows.
            InitializeReceiptOrgListContainer();
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// 承载窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmReceiptOrganizationList_Load(object sender, EventArgs e)
        {
            InitializeReceiptOrgListDisplay();
        }

        /// <summary>
        /// 返回事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            // The form is hidden, not closed, so it stays in its parent and can be shown again.
            this.Visible = false;
            if (OnRefreshClarificationListForm != null)
            {
                OnRefreshClarificationListForm(null, null);
            }
        }

        /// <summary>
        /// 机构列表选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvOrganizationList_CellClick(object sender, CellClickEventArgs e)
        {
            // Clicks on empty space below the rows arrive without an item.
            if (e.Item == null || e.Item.RowObject == null)
                return;

            ListClarificationReplyVo userInfo = e.Item.RowObject as ListClarificationReplyVo;

            // This is the same UserData test CellOver uses for the hand cursor, so a preview opens
            // only where the pointer showed a hand.
            if ((e.HitTest.UserData != null))
            {
                //回执内容
                CtrlPreviewBulletin ctrlPreviewBulletin = new CtrlPreviewBulletin("回复内容", userInfo.BidClarificationSupplierRecordId, "bid_clarification_receipt_content", "bid_clarification_receipt_attachment");
                // Returning from the preview puts this list back on top.
                ctrlPreviewBulletin.OnReturnBulletinListMainForm += (s, ee) =>
                {
                    this.BringToFront();
                };
                ctrlPreviewBulletin.Parent = this;
                ctrlPreviewBulletin.Dock = DockStyle.Fill;
                // Adding the preview to another Controls collection reparents it, so it ends up as
                // a sibling of this form, filling and covering the parent. This requires the form
                // to be hosted in a parent control.
                this.Parent.Controls.Add(ctrlPreviewBulletin);
                ctrlPreviewBulletin.BringToFront();
                ctrlPreviewBulletin.Show();
                // The preview loads its content after it is shown.
                ctrlPreviewBulletin.RefreshData();
            }
        }

        /// <summary>
        /// 鼠标移到单元格上方时触发，可点击的单元格显示手形光标。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvOrganizationList_CellOver(object sender, CellOverEventArgs e)
        {
            if ((e.HitTest.UserData != null))
            {
                ((ObjectListView)sender).Cursor = Cursors.Hand;
            }
            else
            {
                ((ObjectListView)sender).Cursor = Cursors.Default;
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 初始化回执机构列表容器
        /// </summary>
        private void InitializeReceiptOrgListContainer()
        {
            //机构列表列
            olvOrganizationList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50, HorizontalAlignment.Center, headerFormatStyle));
            olvOrganizationList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("投标人供应商", "SupplierName", true, 100, HorizontalAlignment.Left, headerFormatStyle));
            olvOrganizationList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("查看时间", "FirstCheckTime", false, 200, HorizontalAlignment.Left, headerFormatStyle));
            olvOrganizationList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("回复时间", "ReceiptTime", false, 200, HorizontalAlignment.Center, headerFormatStyle));
            olvOrganizationList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("回复状态", "ReceiptStatusDesc", false, 100, HorizontalAlignment.Center, headerFormatStyle));
            // The operation column is built by hand because it needs the flag renderer and a
            // custom AspectGetter.
            OLVColumn column_2 = new OLVColumn
            {
                Text = "操作",
                Width = 100,
                MinimumWidth = 100,
                FillsFreeSpace = false,
                IsEditable = false,
                HeaderTextAlign = HorizontalAlignment.Center,
                HeaderFormatStyle = headerFormatStyle,
                TextAlign = HorizontalAlignment.Center,
                Renderer = new FlagRendererEx()
            };
            //设置超链接样式
            ((FlagRendererEx)(column_2.Renderer)).Add(OperateTypeEnum.Preview, Properties.Resources.Transparent, "[查看回复]", Constants.Const_BackColor_StepSelected);
            
            // Only rows with ReceiptStatus exactly "01" return the Preview flag registered above.
            // Any other status, including null, returns null instead.
            column_2.AspectGetter = delegate (object x)
            {
                ListClarificationReplyVo organization = x as ListClarificationReplyVo;

                if (organization.ReceiptStatus == "01")
                    return OperateTypeEnum.Preview;
                else
                    return null;
            };
            olvOrganizationList.Columns.Add(column_2);

            FrmMainControl.Manager.SetOlvStyle(olvOrganizationList);

        }

        /// <summary>
        /// 初始化回执机构列表展示
        /// </summary>
        private void InitializeReceiptOrgListDisplay()
        {
            // lInfo is captured by the lambda and passed by ref, so the error text written by the
            // query can be read later in the UI callback.
            string lInfo = string.Empty;
            // Shown before the thread starts and hidden in the UI callback on both the success and
            // failure paths.
            picLoading.Visible = true;

            // The query runs off the UI thread so the form stays responsive, and IsBackground
            // keeps the thread from holding the process open.
            var thread = new System.Threading.Thread(() =>
            {
                // A null result is treated as a failure, and lInfo then explains it.
                List<ListClarificationReplyVo> supplierList = FrmMainControl.Manager.GetBidClarificationSupplierInfo(Constants.clarificationId, ref lInfo);

                try
                {
                    // Control updates must run on the UI thread, so the result is handed over with
                    // Invoke.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        if (supplierList == null)
                        {
                            FrmMessage.Show("查询回执机构列表异常，" + lInfo);
                            LogHelper.WriteLog("查询回执机构列表异常，" + lInfo);
                        }
                        else
                        {
                            // Rows are numbered from 1 in list order for the "序号" column; for
                            // example, three suppliers get 1, 2 and 3.
                            int order = 1;
                            foreach (ListClarificationReplyVo supplierInfo in supplierList)
                            {
                                supplierInfo.Order = order;
                                order++;
                            }
                            // SetObjects replaces any rows already shown with this list.
                            olvOrganizationList.SetObjects(supplierList);
                        }

                        picLoading.Visible = false;
                    }));
                }
                catch (InvalidOperationException) when (this.IsDisposed || !this.IsHandleCreated)
                {
                    // The form was closed while the query ran, so there is nothing left to show.
                }
            })
            { IsBackground = true };
            thread.Start();
        }

        #endregion

    }
}
