/*
 * Shows one page of site-inspection notices for the current tender project, with paging controls
 * and per-row operation links. The constructor builds the columns and the page-size choices, then
 * starts the first load. Loads run on a background thread, and the results are passed to the UI
 * thread through Invoke once the window handle exists. Clicking a row's link opens an edit, view
 * or record control over this form. The edit control's return event reloads page one.
 */
using Comm.Library;

using WELRITEC.BaseLibrary;
using WELRITEC.Membership.Membership;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.DWR;
using WELRITEC.ProjectManageService.Model;
using WELRITEC.ProjectManage.UserControls;
using ObjectListViewEx;
using System;
using System.Windows.Forms;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Exploration
{
    /// <summary>
    /// 踏勘列表
    /// </summary>
    public partial class FrmExplorationList : Form
    {
        /// <summary>
        /// 构造
        /// </summary>
        public FrmExplorationList()
        {
            InitializeComponent();

            // Overrides the designer's button colour with the shared constant that the operation
            // links also use.
            btnNew.BackColor = Constants.Const_Color_Blue;
            // Columns must exist before the first load calls SetObjects, so this runs before
            // AsyncGetExplorationList.
            InitializeExplorationListContainer();
            InitializePagingItem();
            AsyncGetExplorationList();
        }

        /// <summary>
        /// 初始化踏勘列表
        /// </summary>
        private void InitializeExplorationListContainer()
        {
            // Each column binds a header text to a property of ListTenderExplorationPagesVo by
            // name, with a width, an alignment and the shared header style; Order is filled by the
            // load methods, not the service.
            olvExplorationList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50, System.Windows.Forms.HorizontalAlignment.Center, headerFormatStyle));
            olvExplorationList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("踏勘场次", "ExplorationNum", false, 80, System.Windows.Forms.HorizontalAlignment.Center, headerFormatStyle));
            olvExplorationList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("通知名称", "NoticeName", true, 100, System.Windows.Forms.HorizontalAlignment.Left, headerFormatStyle));
            olvExplorationList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("关联标段", "PackNames", true, 100, System.Windows.Forms.HorizontalAlignment.Left, headerFormatStyle));
            olvExplorationList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("集合时间", "GatherTimeShort", false, 130, System.Windows.Forms.HorizontalAlignment.Center, headerFormatStyle));
            olvExplorationList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("答疑会时间", "MeetTimeShort", false, 130, System.Windows.Forms.HorizontalAlignment.Center, headerFormatStyle));
            olvExplorationList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("踏勘现场截止时间", "ExplorationSceneEndTimeShort", false, 130, System.Windows.Forms.HorizontalAlignment.Center, headerFormatStyle));
            olvExplorationList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("状态", "UseStatusDesc", false, 60, System.Windows.Forms.HorizontalAlignment.Center, headerFormatStyle));
            // The operation column shows no text of its own; its renderer draws one clickable
            // label for each OperateTypeEnum flag that the aspect returns, and the clicked flag
            // comes back as HitTest.UserData in the click and hover handlers.
            var olvNotifyColumnOper = new OLVColumn()
            {
                Text = "操作",
                Width = 130,
                MinimumWidth = 130,
                FillsFreeSpace = false,
                IsEditable = false,
                HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center,
                HeaderFormatStyle = headerFormatStyle,
                TextAlign = System.Windows.Forms.HorizontalAlignment.Center,
                Renderer = new FlagRendererEx
                {
                    {OperateTypeEnum.Edit,Properties.Resources.Transparent,"[编辑]",Constants.Const_Color_Blue},
                    {OperateTypeEnum.Delete,Properties.Resources.Transparent,"[删除]",Constants.Const_Color_Blue},
                    {OperateTypeEnum.Enter,Properties.Resources.Transparent,"[查看]",Constants.Const_Color_Blue},
                    {OperateTypeEnum.Preview,Properties.Resources.Transparent,"[踏勘记录]",Constants.Const_Color_Blue}
                },
                AspectGetter = x =>
                {
                    ListTenderExplorationPagesVo explo = x as ListTenderExplorationPagesVo;
                    // The row's status code decides the links: "00" gives Edit and Delete, "01"
                    // gives Enter (view) and Preview (inspection record), and any other code
                    // returns null so the cell shows no links.
                    if (explo.UseStatus == "00") return OperateTypeEnum.Edit | OperateTypeEnum.Delete;
                    else if (explo.UseStatus == "01") return OperateTypeEnum.Enter | OperateTypeEnum.Preview;
                    else return null;
                }
            };
            olvExplorationList.Columns.Add(olvNotifyColumnOper);
            // Applies the shared list styling after all columns are added.
            FrmMainControl.Manager.SetOlvStyle(olvExplorationList);
        }

        /// <summary>
        /// 初始化分页控件
        /// </summary>
        private void InitializePagingItem()
        {
            // The combo shows each entry's value and yields its key as SelectedValue, which
            // cbPageSize_SelectedIndexChanged parses as an integer page size.
            cbPageSize.DataSource = FrmMainControl.Manager.InitializePagingControlDisplay();
            cbPageSize.DisplayMember = "value";
            cbPageSize.ValueMember = "key";
        }

        /// <summary>
        /// 显示踏勘规则编辑界面
        /// </summary>
        /// <param name="noticeId"></param>
        private void DisplayExplorationRuleForm(string noticeId)
        {
            try
            {
                // Creates the editor for the given notice id. btnNew reuses this method and passes
                // an empty id.
                var frmExplorationRule = new CtrlExplorationRule(noticeId);
                frmExplorationRule.Parent = this;
                frmExplorationRule.Dock = DockStyle.Fill;
                // Adding the control to this form's parent moves it into the same container as the
                // list and replaces the Parent set above. BringToFront then lays it over the list,
                // which stays loaded underneath.
                this.Parent.Controls.Add(frmExplorationRule);
                frmExplorationRule.BringToFront();
                frmExplorationRule.Show();
                frmExplorationRule.RefreshData();
                // Removing the handler before adding it keeps the list from subscribing twice to
                // this control's return event, so one return causes one reload.
                frmExplorationRule.OnReturnExplorationListForm -= new EventHandler(OnReturnExplorationListForm);
                frmExplorationRule.OnReturnExplorationListForm += new EventHandler(OnReturnExplorationListForm);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("初始化踏勘详情界面异常，", e);
            }
        }

        /// <summary>
        /// 显示踏勘规则预览界面
        /// </summary>
        /// <param name="noticeId"></param>
        private void DisplayViewExplorationRuleForm(string noticeId)
        {
            try
            {
                // The view and record controls get no return handler, so closing them leaves the
                // list as it was.
                var frmViewExploRule = new CtrlViewExplorationRule(noticeId);
                frmViewExploRule.Parent = this;
                frmViewExploRule.Dock = DockStyle.Fill;
                this.Parent.Controls.Add(frmViewExploRule);
                frmViewExploRule.BringToFront();
                frmViewExploRule.Show();
                frmViewExploRule.RefreshData();
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("初始化踏勘详情预览界面异常，", e);
            }
        }

        /// <summary>
        /// 显示踏勘记录
        /// </summary>
        /// <param name="noticeId"></param>
        private void DisplayExplorationRecordForm(string noticeId)
        {
            try
            {
                var frmViewExploRecord = new CtrlExplorationRecord(noticeId);
                frmViewExploRecord.Parent = this;
                frmViewExploRecord.Dock = DockStyle.Fill;
                this.Parent.Controls.Add(frmViewExploRecord);
                frmViewExploRecord.BringToFront();
                frmViewExploRecord.Show();
                frmViewExploRecord.RefreshData();
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("初始化踏勘详情预览界面异常，", e);
            }
        }
        /// <summary>
        /// 异步获取踏勘列表
        /// </summary>
        private void AsyncGetExplorationList()
        {
            // lInfo receives the service's error text and totalCount the total record count as a
            // string. Both are captured by the thread lambda.
            string lInfo = string.Empty;
            string totalCount = string.Empty;
            // The spinner is shown here on the calling thread and hidden inside the invoker, once
            // the result is applied.
            picLoading.Visible = true;
            var thBack = new System.Threading.Thread(() =>
            {
                // Runs on the worker thread and reads the current page number and size from
                // ctrlPage at that moment.
                var list = FrmMainControl.Manager.ListTenderExplorationPages(Constants.tenderProjectInfo.Id, ctrlPage.CurrentPageNumber, ctrlPage.PageSize, out totalCount, ref lInfo);

                System.Windows.Forms.MethodInvoker mi = () =>
                {
                    if (list == null)
                    {
                        FrmMessage.Show("查询踏勘列表异常，" + lInfo);
                    }
                    else
                    {

                        // Giving RecordCount the total lets the pager work out its page count.
                        ctrlPage.RecordCount = Convert.ToInt32(totalCount);
                        // Order restarts at 1 on every page, so page 2 with page size 10 shows 1
                        // to 10, not 11 to 20.
                        int index = 1;
                        foreach (var item in list)
                        {
                            item.Order = index++;
                        }
                    }
                    picLoading.Visible = false;
                    // Runs even when the list is null, after the error message is shown.
                    this.olvExplorationList.SetObjects(list);
                };
                // The constructor starts this thread before the form has a handle, and Invoke
                // needs one. The worker spins here until the handle exists, then marshals the
                // update once and exits.
                while (true)
                {
                    if (this.IsHandleCreated)
                    {
                        this.Invoke(mi);
                        break;
                    }
                }
            })
            {
                // As a background thread, it does not keep the process alive if the application
                // closes mid-load.
                IsBackground = true
            };
            thBack.Start();
        }

        /// <summary>
        /// 异步通过Id删除踏勘
        /// </summary>
        /// <param name="explorationId"></param>
        private void RemoveExplorationById(string explorationId)
        {
            string lInfo = string.Empty;
            string totalCount = string.Empty;
            picLoading.Visible = true;
            var thBack = new System.Threading.Thread(() =>
            {
                // Only the delete call runs on the worker thread; lInfo carries the failure text
                // back.
                var res = FrmMainControl.Manager.RemoveExplorationById(explorationId, ref lInfo);
                System.Windows.Forms.MethodInvoker mi = () =>
                {
                    if (!res)
                    {
                        FrmMessage.Show("删除踏勘异常，" + lInfo);
                    }
                    else
                    {
                        FrmMessage.Show("删除成功");

                        // After a successful delete, the list for the same page is reloaded inside
                        // the invoker, so this service call runs on the UI thread.
                        var list = FrmMainControl.Manager.ListTenderExplorationPages(Constants.tenderProjectInfo.Id, ctrlPage.CurrentPageNumber, ctrlPage.PageSize, out totalCount, ref lInfo);
                        if (list == null)
                        {
                            FrmMessage.Show("查询踏勘列表异常，" + lInfo);
                        }
                        else
                        {

                            ctrlPage.RecordCount = Convert.ToInt32(totalCount);
                            int index = 1;
                            foreach (var item in list)
                            {
                                item.Order = index++;
                            }
                        }

                        this.olvExplorationList.SetObjects(list);
                    }
                    // Hidden whether the delete succeeded or failed.
                    picLoading.Visible = false;
                };
                while (true)
                {
                    if (this.IsHandleCreated)
                    {
                        this.Invoke(mi);
                        break;
                    }
                }
            })
            {
                IsBackground = true
            };
            thBack.Start();
        }

        #region ObjectListView事件

        /// <summary>
        /// 列表Item事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvExplorationList_CellClick(object sender, CellClickEventArgs e)
        {
            // Clicks outside a data row are ignored.
            if (e.Item == null || e.Item.RowObject == null) return;
            string explorationId = (e.Item.RowObject as ListTenderExplorationPagesVo).Id;
            // UserData is set only when the click hits one of the operation labels, so clicks
            // elsewhere in a row do nothing.
            if (e.HitTest.UserData != null)
            {
                switch ((OperateTypeEnum)(e.HitTest.UserData))
                {
                    case OperateTypeEnum.Edit:
                        DisplayExplorationRuleForm(explorationId);
                        break;
                    case OperateTypeEnum.Delete:
                        // Deletion goes ahead only when the confirmation dialog returns OK.
                        var res = FrmMessage.Show("此操作将永久删除该记录，是否继续？", "提示", FrmMessageType.QueryDeleteMessage);
                        if (res == System.Windows.Forms.DialogResult.OK)
                        {
                            RemoveExplorationById(explorationId);
                        }
                        break;
                    case OperateTypeEnum.Enter:
                        DisplayViewExplorationRuleForm(explorationId);
                        break;
                    case OperateTypeEnum.Preview:
                        DisplayExplorationRecordForm(explorationId);
                        break;
                }
            }
        }

        private void olvExplorationList_CellOver(object sender, CellOverEventArgs e)
        {
            // The cursor shows a hand only over an operation label, the same test the click
            // handler uses.
            if (e.HitTest.UserData != null)
            {
                (sender as ObjectListView).Cursor = Cursors.Hand;
            }
            else
            {
                (sender as ObjectListView).Cursor = Cursors.Default;
            }
        }
        #endregion

        private void ctrlPage_EventTurnPage()
        {
            // The pager has already updated CurrentPageNumber, and the reload reads it from there.
            AsyncGetExplorationList();
        }

        private void cbPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reselecting the current size does nothing, which avoids a redundant reload.
            if (ctrlPage.PageSize == Convert.ToInt32(cbPageSize.SelectedValue.ToString()))
                return;
            // The page number is reset before the size changes, so the new request starts at page
            // 1 rather than at a page that may not exist under the new size.
            ctrlPage.CurrentPageNumber = 1;
            ctrlPage.PageSize = Convert.ToInt32(cbPageSize.SelectedValue.ToString());
            AsyncGetExplorationList();
        }

        private void btnNew_Click_Event(object sender, MouseEventArgs e)
        {
            // Opens the same editor as the Edit link, without a notice id.
            DisplayExplorationRuleForm("");
        }

        #region 事件

        //刷新列表信息
        private void OnReturnExplorationListForm(object sender, EventArgs e)
        {
            // The edit control may raise its return event from another thread. Invoke runs the
            // whole reload on the UI thread.
            this.Invoke(new MethodInvoker(() =>
            {
                // Returning from the editor always goes back to page 1 and takes the page size
                // from the combo, since a save or a new notice can change the record count.
                ctrlPage.CurrentPageNumber = 1;
                ctrlPage.PageSize = Convert.ToInt32(cbPageSize.SelectedValue.ToString());
                string lInfo = string.Empty;
                string totalCount = string.Empty;
                picLoading.Visible = true;
                // Unlike AsyncGetExplorationList, this call blocks the UI thread until the service
                // replies.
                var list = FrmMainControl.Manager.ListTenderExplorationPages(Constants.tenderProjectInfo.Id, ctrlPage.CurrentPageNumber, ctrlPage.PageSize, out totalCount, ref lInfo);
                if (list == null)
                {
                    FrmMessage.Show("查询踏勘列表异常，" + lInfo);
                }
                else
                {
                    ctrlPage.RecordCount = Convert.ToInt32(totalCount);
                    int index = 1;
                    foreach (var item in list)
                    {
                        item.Order = index++;
                    }
                }
                picLoading.Visible = false;
                // As in the other loaders, the list is set even when it is null.
                olvExplorationList.SetObjects(list);
            }));
        }
        #endregion 
    }
}
