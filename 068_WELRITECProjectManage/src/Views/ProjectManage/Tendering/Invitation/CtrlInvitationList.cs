/*
 * Shows the invitations of the current tender project one page at a time, with an operation column
 * whose links depend on each row's audit status. The constructor builds the columns and fills the
 * page-size list. RefreshData fetches a page on a worker thread and applies it back on the UI
 * thread through Invoke, using _loadVersion to drop results that a newer request has replaced. A
 * click on an operation link first stores the row's id in Constants.invitationId. It then raises
 * OnNewBulletin or OnPreviewBulletin, starts a delete, or embeds the append-invitation form. Both
 * the page control and the page-size combo reload through RefreshData.
 */
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.Properties;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManage.Views.TenderBulletinList;
using WELRITEC.ProjectManageService.Model;
using WELRITEC.Res;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Invitation
{
    public partial class CtrlInvitationList : UserControl
    {
        # region 属性
        /// <summary>
        /// Toggles the whole header panel, which holds only btnNew, so hiding it lets the
        /// Fill-docked body panel take that space.
        /// </summary>
        public bool IsShowNewBulletinButton
        {
            get { return pnlHead.Visible; }
            set { pnlHead.Visible = value; }
        }
        #endregion
        # region 事件
        /// <summary>
        /// These events are always raised with null sender and null args, so subscribers must rely
        /// on Constants.invitationId rather than the arguments.
        /// </summary>
        public EventHandler OnNewBulletin;
        public EventHandler OnRefreshBulletinMainForm;
        public EventHandler OnPreviewBulletin;
        #endregion

        # region 属性
        /// <summary>
        /// Rows of the page on screen, numbered 1 to n by RefreshData.
        /// </summary>
        List<ListTenderInvitationByTenderIdPagesVo> _invitationList;
        ListTenderInvitationByTenderIdPagesVo _invitationInfo;
        FrmAppendInvitation _frmAppendInvitation;
        /// <summary>
        /// Incremented by each RefreshData call; a worker applies its result only if its captured
        /// value is still current, so a slower earlier request cannot overwrite a newer page.
        /// </summary>
        int _loadVersion;
        #endregion

        public CtrlInvitationList()
        {
            InitializeComponent();
            // Replaces the back color set in the designer with the shared constant.
            btnNew.BackColor = Constants.Const_Color_Blue;

            InitializeBulletinListContainer();
            InitializePagingItem();
        }

        /// <summary>
        /// 初始化公告信息列表数据容器。
        /// </summary>
        private void InitializeBulletinListContainer()
        {
            // Order is filled per page in RefreshData, so numbering restarts at 1 on every page.
            olvBulletinList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50, HorizontalAlignment.Center, headerFormatStyle));
            olvBulletinList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标题", "Title", true, 250, HorizontalAlignment.Left, headerFormatStyle));
            olvBulletinList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("关联标段", "PackNos", true, 150, HorizontalAlignment.Left, headerFormatStyle));
            olvBulletinList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("审核状态", "AuditStatusDesc", false, 150, HorizontalAlignment.Center, headerFormatStyle));

            # region 操作菜单
            OLVColumn column = new OLVColumn();
            column.Text = "操作";
            column.Width = 100;
            column.MinimumWidth = 150;
            column.FillsFreeSpace = false;
            column.IsEditable = false;
            column.HeaderTextAlign = HorizontalAlignment.Center;
            column.HeaderFormatStyle = headerFormatStyle;
            column.TextAlign = HorizontalAlignment.Center;
            // Each link is tied to one OperateTypeEnum flag, and CellClick casts the hit-test
            // UserData back to that enum.
            FlagRendererEx flagRenderer = new FlagRendererEx();
            flagRenderer.Add(OperateTypeEnum.Edit, Resources.Transparent, "[编辑]", Constants.Const_BackColor_StepSelected);
            flagRenderer.Add(OperateTypeEnum.Delete, Resources.Transparent, "[删除]", Constants.Const_BackColor_StepSelected);
            flagRenderer.Add(OperateTypeEnum.Preview, Resources.Transparent, "[查看]", Constants.Const_BackColor_StepSelected);
            flagRenderer.Add(OperateTypeEnum.Enter, Resources.Transparent, "[追加邀请函]", Constants.Const_BackColor_StepSelected);
            column.Renderer = flagRenderer;
            // Returns a flag combination per row, and the renderer shows one link per set flag.
            // For example, status "01" with InvitationType "01" and IsBeyondConfirmEndTime "00"
            // gives Preview|Enter. Any other "01" case gives Preview only.
            column.AspectGetter = delegate (object x)
            {
                var rowData = x as ListTenderInvitationByTenderIdPagesVo;

                if (rowData.AuditStatus == "00") //未提交状态，只有“查看”
                {
                    return OperateTypeEnum.Preview;
                }
                else if (rowData.AuditStatus == "01") //审核中状态
                {
                    if (Constants.InvitationType == "01")
                    {
                        if (rowData.IsBeyondConfirmEndTime == "00")  //如果没超过澄清结束时间，邀请函显示为“追加邀请函”，澄清结束时间由公告中的规定的时间为准
                        {
                            return OperateTypeEnum.Preview | OperateTypeEnum.Enter;
                        }
                        else
                        {
                            return OperateTypeEnum.Preview;
                        }
                    }
                    else
                    {
                        return OperateTypeEnum.Preview;
                    }
                }
                else if (rowData.AuditStatus == "02")  //审核通过状态
                {
                    return OperateTypeEnum.Edit | OperateTypeEnum.Delete;
                }
                else if (rowData.AuditStatus == "03") //审核未通过状态
                {
                    return OperateTypeEnum.Edit | OperateTypeEnum.Delete;
                }
                // Any status other than "00" and "01", including unknown codes, falls back to
                // Edit|Delete, the same as "02" and "03".
                return OperateTypeEnum.Edit | OperateTypeEnum.Delete;
            };

            olvBulletinList.Columns.Add(column);
            # endregion

            // Runs after all five columns are added, so the shared style sees the complete column
            // set.
            FrmMainControl.Manager.SetOlvStyle(olvBulletinList);
        }

        /// <summary>
        /// 刷新公告列表数据。
        /// </summary>
        public void RefreshData()
        {
            try
            {
                string totalNumber = string.Empty;
                string lInfo = String.Empty;
                // Captured per call so that the UI callback can tell whether it is still the
                // latest request.
                int version = ++_loadVersion;

                // Hidden again in the callback on both success and failure. A stale callback
                // returns before hiding it, which leaves that to the newer request.
                picLoadingBulletinList.Visible = true;

                // totalNumber and lInfo are captured by the lambda as the out and ref targets. The
                // page number and page size are read when the worker runs, not when RefreshData is
                // called.
                Thread j = new Thread(new ThreadStart(() =>
                {
                    //进行此操作需创建线程，如果不创建线程，进度条将不会转动。
                    var list = FrmMainControl.Manager.ListTenderInvitationByTenderIdPages(Constants.InvitationType, Constants.tenderProjectInfo.Id, ctrlPage.CurrentPageNumber, ctrlPage.PageSize, out totalNumber, ref lInfo);

                    // Invoke blocks the worker until the UI thread has applied the result, because
                    // controls may only be changed on their own thread.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        if (version != _loadVersion) return;
                        _invitationList = list;
                        // A null list marks failure, and lInfo carries the service's reason. The
                        // record count is reset to 0 and SetObjects is still called with null.
                        if (_invitationList == null)
                        {
                            ctrlPage.RecordCount = 0;
                            LogHelper.WriteLog("获取项目下的邀请函列表失败，原因：" + lInfo);
                            FrmMessage.Show("获取项目下的邀请函列表失败，原因：" + lInfo);
                        }
                        else
                        {
                            // totalNumber arrives as text, so "23" becomes 23 and lets the page
                            // control work out the page count.
                            ctrlPage.RecordCount = Convert.ToInt32(totalNumber);

                            // For example, a page with three rows gets Order 1, 2, 3, even when it
                            // is page 2.
                            int i = 1;
                            foreach (ListTenderInvitationByTenderIdPagesVo o in _invitationList)
                            {
                                o.Order = i++;
                            }
                        }
                        picLoadingBulletinList.Visible = false;

                        olvBulletinList.SetObjects(_invitationList);
                    }));
                }));
                // A background thread does not keep the process alive on exit.
                j.IsBackground = true;
                j.Start();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取公告列表时，调用控件异常，", ex);
            }
        }

        /// <summary>
        /// 单击主窗体的新增按钮。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNew_Click_Event(object sender, MouseEventArgs e)
        {
            // The same event is raised for the Edit link, so the handler cannot tell a new item
            // from an edit by the arguments.
            if (OnNewBulletin != null)
            {
                OnNewBulletin(null, null);
            }
        }

        /// <summary>
        /// 当单击请求列表里的操作按钮时。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvBulletinList_CellClick(object sender, CellClickEventArgs e)
        {
            // Clicks on empty space below the rows are ignored.
            if (e.Item == null || e.Item.RowObject == null) return;

            // Constants.invitationId is set before any link is handled. Edit, preview, delete and
            // the append form all read the chosen invitation from that global.
            _invitationInfo = e.Item.RowObject as ListTenderInvitationByTenderIdPagesVo;

            //全局记录输入的邀请函Id号
            Constants.invitationId = _invitationInfo.InvitationId;

            # region 操作相应的事件
            // UserData is null when the click is on the row but not on a link, and then nothing
            // happens.
            if (e.HitTest.UserData != null)
            {
                switch ((OperateTypeEnum)e.HitTest.UserData)
                {
                    case OperateTypeEnum.Edit:

                        if (OnNewBulletin != null)
                        {
                            OnNewBulletin(null, null);
                        }
                        break;

                    case OperateTypeEnum.Delete:

                        // The delete goes ahead only when the dialog returns OK.
                        DialogResult dialogResult = FrmMessage.Show("此操作将永久删除该公告，是否继续？", "提示", FrmMessageType.YesOrNo);

                        if (dialogResult == DialogResult.OK)
                        {
                            AsyncRemoveBulletin();
                        }
                        break;

                    case OperateTypeEnum.Preview:

                        if (OnPreviewBulletin != null)
                        {
                            OnPreviewBulletin(null, null);
                        }
                        break;

                    case OperateTypeEnum.Enter:

                        // Creating the form lazily once also means the return handler is
                        // subscribed once, not on every click. OnRefreshBulletinMainForm must be
                        // assigned before the first Enter click, because its current delegate is
                        // bound here. Later reassignments do not reach the form.
                        if (_frmAppendInvitation == null)
                        {
                            _frmAppendInvitation = new FrmAppendInvitation();
                            _frmAppendInvitation.OnReturnInvitationListForm += new EventHandler(OnRefreshBulletinMainForm.Invoke);
                        }

                        // Places the form inside this control's parent, then loads its data.
                        FrmMainControl.Manager.EmbedControl(_frmAppendInvitation, this.Parent);
                        _frmAppendInvitation.RefreshData();
                        break;

                    // Rows whose aspect is Edit|Delete report single flags per link, so this
                    // combined case does nothing.
                    case OperateTypeEnum.Edit | OperateTypeEnum.Delete:
                        break;
                }
            }
            # endregion
        }

        /// <summary>
        /// 当鼠标在请求列表悬停时。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvBulletinList_CellOver(object sender, CellOverEventArgs e)
        {
            // Shows a hand cursor only while the pointer is over an operation link.
            if (e.HitTest.UserData != null)
            {
                ((ObjectListView)sender).Cursor = Cursors.Hand;
            }
            else
            {
                ((ObjectListView)sender).Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 异步删除公告。
        /// </summary>
        private void AsyncRemoveBulletin()
        {
            try
            {
                string num = string.Empty, lInfo = String.Empty;

                picLoadingBulletinList.Visible = true;

                Thread j = new Thread(new ThreadStart(() =>
                {
                    //进行此操作需创建线程，如果不创建线程，进度条将不会转动。
                    bool result = FrmMainControl.Manager.RemoveInvitationIByInvitationId(Constants.invitationId, ref lInfo);

                    this.Invoke(new MethodInvoker(() =>
                    {
                        // On success the list is not reloaded here. The owner is told through
                        // OnRefreshBulletinMainForm, and the spinner is hidden in both branches.
                        if (!result)
                        {
                            LogHelper.WriteLog("删除公告失败，原因：" + lInfo);
                            FrmMessage.Show("删除公告失败，原因：" + lInfo);
                        }
                        else
                        {
                            if (OnRefreshBulletinMainForm != null)
                            {
                                OnRefreshBulletinMainForm(null, null);
                            }
                        }
                        picLoadingBulletinList.Visible = false;
                    }));
                }));
                j.IsBackground = true;
                j.Start();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("重新刷新公告主窗体异常，", ex);
            }
        }

        /// <summary>
        /// 初始化数据容器的分页信息。
        /// </summary>
        private void InitializePagingItem()
        {
            // Binds the page-size choices as key/value pairs, showing "value" and keeping "key" as
            // the selected value.
            cbPageSize.DataSource = FrmMainControl.Manager.InitializePagingControlDisplay();
            cbPageSize.DisplayMember = "value";
            cbPageSize.ValueMember = "key";
        }

        /// <summary>
        /// 选择分页的条数。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the list when the page-size selection changes.
            RefreshData();
        }

        /// <summary>
        /// 翻页事件触发。
        /// </summary>
        private void ctrlPage_EventTurnPage()
        {
            // Reloads the list after the page control changes its current page.
            RefreshData();
        }
    }
}
