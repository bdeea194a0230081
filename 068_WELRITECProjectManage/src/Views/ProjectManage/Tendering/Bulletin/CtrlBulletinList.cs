/*
 * Shows one page of the current tender project's bulletins, or of its invitation letters, in a
 * list with a per-row operation column, and turns clicks on that column into events for the
 * hosting form. TenderMethod on Constants.tenderProjectInfo picks the data source: "00" loads
 * bulletins and "01" loads invitations. RefreshData fetches a page on a background thread and
 * hands the result to the UI thread through InvokeWhenShown, which waits for the window handle.
 * The pager and the page-size box both just call RefreshData again. Deleting and re-embedding are
 * left to the owner through OnRefreshBulletinMainForm, which this control raises but does not
 * handle.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManage.Views.TenderBulletinList;
using WELRITEC.ProjectManageService.Model;
using Comm.Library;
using ObjectListViewEx;


namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin
{
    public partial class CtrlBulletinList : UserControl
    {
        /// <summary>
        /// Raised with null sender and args by the New button and by the Edit operation; the owner
        /// reads Constants.bulletinId to tell editing from creating.
        /// </summary>
        public EventHandler OnNewBulletin;
        /// <summary>
        /// Raised after a successful delete, and forwarded from FrmAppendInvitation; this control
        /// never reloads itself after those.
        /// </summary>
        public EventHandler OnRefreshBulletinMainForm;
        public EventHandler OnPreviewBulletin;

        /// <summary>
        /// Last loaded page, written on the worker thread before the UI delegate reads it; only the
        /// list matching TenderMethod is refreshed.
        /// </summary>
        private List<ListTenderBulletinByTenderIdPagesVo> _bulletinList;
        private List<ListTenderInvitationByTenderIdPagesVo> _invitationList;

        /// <summary>
        /// Last clicked bulletin row; stays null or stale when an invitation row is clicked.
        /// </summary>
        private ListTenderBulletinByTenderIdPagesVo _bulletinInfo;
        private ListTenderInvitationByTenderIdPagesVo _invitationInfo;

        /// <summary>
        /// Created on the first Enter click and then reused, so its return handler is attached only
        /// once.
        /// </summary>
        private FrmAppendInvitation _frmAppendInvitation;

		/// <summary>
		/// 是否显示 新增公告按钮
		/// </summary>
	    public bool IsShowNewBulletinButton
	    {
		    // Hides the whole header strip, not just the button, so the body panel fills the freed
		    // space.
		    get { return pnlHead.Visible; }
		    set { pnlHead.Visible = value; }
	    }

	    public CtrlBulletinList()
        {
            // Must run first: the column and paging setup below use olvBulletinList and
            // cbPageSize, which InitializeComponent creates.
            InitializeComponent();

            btnNew.BackColor = Constants.Const_Color_Blue;
            InitializeBulletinListContainer();
            // Runs last because binding cbPageSize can start a load, and the columns must already
            // exist.
            InitializePagingItem();
        }

        private void InitializeBulletinListContainer()
        {
            //格式化队列
            olvBulletinList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50, HorizontalAlignment.Center, headerFormatStyle));
            // Aspect names must match properties of both row types; "Order" is not from the
            // service but is filled by RefreshData.
            olvBulletinList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标题", "Title", true, 250, HorizontalAlignment.Left, headerFormatStyle));
            olvBulletinList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("关联标段", "PackNos", true, 150, HorizontalAlignment.Left, headerFormatStyle));
            olvBulletinList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("审核状态", "AuditStatusDesc", false, 120, HorizontalAlignment.Center, headerFormatStyle));

            //格式化列_模式_操作
            var operateColumn = new OLVColumn {
                Text = @"操作",
                Width = 100,
                MinimumWidth = 150,
                FillsFreeSpace = false,
                IsEditable = false,
                HeaderTextAlign = HorizontalAlignment.Center,
                HeaderFormatStyle = headerFormatStyle,
                TextAlign = HorizontalAlignment.Center
            };

            // Each flag maps an OperateTypeEnum value to an image, caption and color; the
            // AspectGetter below chooses one flag per row.
            var flagRenderer = new FlagRendererEx();

            flagRenderer.Add(OperateTypeEnum.Edit, Properties.Resources.Transparent, "[编辑]", Constants.Const_BackColor_StepSelected);
            flagRenderer.Add(OperateTypeEnum.Delete, Properties.Resources.Transparent, "[删除]", Constants.Const_BackColor_StepSelected);
            flagRenderer.Add(OperateTypeEnum.Preview, Properties.Resources.Transparent, "[查看]", Constants.Const_BackColor_StepSelected);
            flagRenderer.Add(OperateTypeEnum.Enter, Properties.Resources.Transparent, "[追加邀请函]", Constants.Const_BackColor_StepSelected);

            operateColumn.Renderer = flagRenderer;


            //设置操作列内容
            operateColumn.AspectGetter = x =>
            {
                //公告类别(00:公告 01:邀请函)
                if (Constants.tenderProjectInfo.TenderMethod == "00")
                {
                    // The cast assumes the rows were loaded under the same TenderMethod that is
                    // read here at paint time; a row of the other type would give null.
                    var bulletinInfo = x as ListTenderBulletinByTenderIdPagesVo;

                    //草稿
                    if (bulletinInfo.AuditStatus == "00")
                    {
                        // Draft and approved bulletins both get only the view action; rejected or
                        // any other status gets no action.
                        return OperateTypeEnum.Preview;
                    }
                    //通过
                    if (bulletinInfo.AuditStatus == "01")
                    {
                        return OperateTypeEnum.Preview;
                    }
                    //未通过
                    if (bulletinInfo.AuditStatus == "02")
                    {
                        return OperateTypeEnum.NoAction;
                    }
                    //未提交
                    return OperateTypeEnum.NoAction;
                }

                // Any TenderMethod other than "00" lands here, not only "01".
                var invitationInfo = x as ListTenderInvitationByTenderIdPagesVo;
                //草稿
                if (invitationInfo.AuditStatus == "00")
                {
                    // Draft and approved invitations offer appending; any other status offers
                    // nothing.
                    return OperateTypeEnum.Enter;
                }
                //通过
                if (invitationInfo.AuditStatus == "01")
                {
                    return OperateTypeEnum.Enter;
                }
                //未通过
                if (invitationInfo.AuditStatus == "02")
                {
                    return OperateTypeEnum.NoAction;
                }
                //未提交
                return OperateTypeEnum.NoAction;
            };

            olvBulletinList.Columns.Add(operateColumn);

            //格式化Listview
            FrmMainControl.Manager.SetOlvStyle(olvBulletinList);
        }
        /// <summary>
        /// 刷新公告列表数据
        /// </summary>
        public void RefreshData()
        {
            try
            {
                // Filled by the service call through out/ref; both are captured by the worker
                // closure and read later inside the UI delegate.
                string totalNumber = string.Empty;
                string lInfo = String.Empty;

                // Shown at once on the calling thread; it is hidden again only inside the UI
                // delegates below.
                picLoadingBulletinList.Visible = true;

                // The service call blocks, so it runs off the UI thread; the catch below covers
                // only creating and starting this thread, not what runs inside it.
                var loadingTaskThread = new System.Threading.Thread(() =>
                {
                    // Only "00" and "01" load anything; for other values the worker ends without
                    // touching the list.
                    if (Constants.tenderProjectInfo.TenderMethod == "00")
                    {
                        // Page number and size come from ctrlPage, not from cbPageSize.
                        this._bulletinList = FrmMainControl.Manager.listTenderBulletinByTenderIdPages(Constants.tenderProjectInfo.Id, Constants.BulletinType, this.ctrlPage.CurrentPageNumber, this.ctrlPage.PageSize, out totalNumber,ref lInfo);

                        InvokeWhenShown(new MethodInvoker(delegate
                        {
                            // A null list signals failure, with lInfo carrying the reason; the
                            // pager is reset to zero records but the list is still set to null
                            // below.
                            if (_bulletinList == null)
                            {
                                ctrlPage.RecordCount = 0;
                                LogHelper.WriteLog("获取项目下的公告列表失败，原因：" + lInfo);
                                FrmMessage.Show("获取项目下的项目公告列表失败，原因：" + lInfo);
                            }
                            else
                            {
                                // Convert.ToInt32 of a null string gives 0; a non-numeric total
                                // would throw inside the UI delegate.
                                ctrlPage.RecordCount = Convert.ToInt32(totalNumber);

                                // Numbering restarts at 1 on each page, e.g. page 2 with size 10
                                // shows 1 to 10, not 11 to 20.
                                int i = 1;
                                foreach (var p in _bulletinList)
                                {
                                    p.Order = i++;
                                }
                            }
                            picLoadingBulletinList.Visible = false;
                            olvBulletinList.SetObjects(_bulletinList);
                        }));
                    }
                    else if (Constants.tenderProjectInfo.TenderMethod == "01")
                    {
                        _invitationList = FrmMainControl.Manager.ListTenderInvitationByTenderIdPages("01", Constants.tenderProjectInfo.Id, ctrlPage.CurrentPageNumber, ctrlPage.PageSize, out totalNumber,ref lInfo);
                        InvokeWhenShown(new MethodInvoker(delegate
                        {
                            if (_invitationList == null)
                            {
                                ctrlPage.RecordCount = 0;
                                LogHelper.WriteLog("获取项目下的邀请函列表失败，原因：" + lInfo);
                                FrmMessage.Show("获取项目下的邀请函列表失败，原因：" + lInfo);
                            }
                            else
                            {
                                ctrlPage.RecordCount = Convert.ToInt32(totalNumber);

                                int i = 1;
                                foreach (var p in _invitationList)
                                {
                                    p.Order = i++;
                                }
                            }
                            picLoadingBulletinList.Visible = false;
                            olvBulletinList.SetObjects(_invitationList);
                        }));
                    }
                });
                // Background, so an unfinished load does not keep the process alive on exit.
                loadingTaskThread.IsBackground = true;
                loadingTaskThread.Start();
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("获取公告列表时，调用控件异常，", e);
            }
        }
        /// <summary>
        /// The list is loaded before it is embedded (FrmBulletinMain), so its worker waits for the window before it
        /// hands the result to it (Invoke before the handle exists throws on the worker); a list closed before that
        /// gets nothing.
        /// </summary>
        private void InvokeWhenShown(MethodInvoker method)
        {
            // Polls every 20 ms; the loop only exits once the handle exists and the caller is off
            // the UI thread, or returns early if the control is disposed.
            while (!(IsHandleCreated && InvokeRequired))
            {
                if (IsDisposed)
                    return;
                System.Threading.Thread.Sleep(20);
            }
            Invoke(method);
        }

        /// <summary>
        /// 删除某个公告
        /// </summary>
        private void AsyncRemoveBulletin()
        {
            try
            {
                string totalNumber = string.Empty;
                string lInfo = String.Empty;

                // Turned off in the UI delegate whether the delete succeeds or fails.
                picLoadingBulletinList.Visible = true;

                var loadingTaskThread = new System.Threading.Thread(() =>
                {
                    bool result;
                    // Uses the ids kept in Constants rather than the clicked row: bulletinId is
                    // set in the click handler, while invitationId is not set in this class.
                    if (Constants.tenderProjectInfo.TenderMethod == "00")
                    {
                        result = FrmMainControl.Manager.RemoveBulletinByBulletinId(Constants.bulletinId, ref lInfo);
                    }
                    else
                    {
                        result = FrmMainControl.Manager.RemoveInvitationIByInvitationId(Constants.invitationId, ref lInfo);
                    }
                    // Calls Invoke directly rather than InvokeWhenShown, since a delete is only
                    // reachable from a click on a visible list.
                    this.Invoke(new MethodInvoker(delegate
                    {
                        if (!result)
                        {
                            LogHelper.WriteLog("删除公告失败，原因：" + lInfo);
                            FrmMessage.Show("删除公告失败，原因：" + lInfo);
                        }
                        else
                        {
                            // On success the owner is asked to refresh; this list is not reloaded
                            // here.
                            if (this.OnRefreshBulletinMainForm != null)
                            {
                                OnRefreshBulletinMainForm.Invoke(null, null);
                            }
                        }
                        picLoadingBulletinList.Visible = false;
                    }));
                });
                loadingTaskThread.IsBackground = true;
                loadingTaskThread.Start();
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("重新刷新公告主窗体异常，", e);
            }
        }
        /// <summary>
        /// 初始化页码相关信息
        /// </summary>
        private void InitializePagingItem()
        {
            // The handler is already wired by InitializeComponent, so any selection change raised
            // by this binding starts a load during construction.
            this.cbPageSize.DataSource = FrmMainControl.Manager.InitializePagingControlDisplay();
            // Items must expose members named "value" for display text and "key" for the selected
            // value.
            this.cbPageSize.DisplayMember = "value";
            this.cbPageSize.ValueMember = "key";
        }
        /// <summary>
        /// 页码改变事件
        /// </summary>
        private void cbPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only reloads; RefreshData reads the page size from ctrlPage, not from this box.
            this.RefreshData();
        }
        /// <summary>
        /// 新增公告点击事件
        /// </summary>
        private void btnNew_Click_Event(object sender, MouseEventArgs e)
        {
            if (OnNewBulletin != null)
            {
                OnNewBulletin.Invoke(null, null);
            }
        }

        private void olvBulletinList_CellClick(object sender, ObjectListViewEx.CellClickEventArgs e)
        {
            // Clicks on the header or empty space carry no row and are ignored.
            if (e.Item == null || e.Item.RowObject == null) return;

            _bulletinInfo = e.Item.RowObject as ListTenderBulletinByTenderIdPagesVo;
            if (_bulletinInfo != null)
            {
                // Set before the action switch so every event handler below sees the clicked
                // bulletin; invitation rows leave the previous id in place.
                Constants.bulletinId = _bulletinInfo.BulletinId;
            }

            // Only clicks whose hit test carries UserData trigger an action; it is cast to
            // OperateTypeEnum, so any other type stored there would throw.
            if (e.HitTest.UserData != null)
            {
                switch ((OperateTypeEnum)e.HitTest.UserData)
                {
                    case OperateTypeEnum.Edit:
                        if (OnNewBulletin != null)
                        {
                            OnNewBulletin.Invoke(null, null);
                        }
                        break;

                    case OperateTypeEnum.Delete:
                        // Removal happens only after the user confirms with OK.
                        DialogResult dlgResult = FrmMessage.Show("此操作将永久删除该公告，是否继续？", "提示", FrmMessageType.OKCancel);
                        if (dlgResult == DialogResult.OK)
                        {
                            this.AsyncRemoveBulletin();
                        }
                        break;

                    case OperateTypeEnum.Preview:
                        if (OnPreviewBulletin != null)
                        {
                            OnPreviewBulletin.Invoke(null, null);
                        }
                        break;

                    case OperateTypeEnum.Enter:
                        if (_frmAppendInvitation == null)
                        {
                            _frmAppendInvitation = new FrmAppendInvitation();
                            // Binds OnRefreshBulletinMainForm's Invoke as it is at this moment, so
                            // a handler assigned to that field later is not reached through this
                            // form.
                            _frmAppendInvitation.OnReturnInvitationListForm += OnRefreshBulletinMainForm.Invoke;
                        }
                        // Embedded into this control's parent, taking the list's place, and loaded
                        // after embedding.
                        FrmMainControl.Manager.EmbedControl(_frmAppendInvitation, Parent);
                        _frmAppendInvitation.RefreshData();
                        break;

                    case OperateTypeEnum.NoAction:
                        break;
                }
            }
        }

        private void olvBulletinList_CellOver(object sender, ObjectListViewEx.CellOverEventArgs e)
        {
            // Shows the hand cursor only while over a cell that has operation data, matching the
            // cells the click handler acts on.
            if (e.HitTest.UserData != null)
            {
                ((ObjectListViewEx.ObjectListView)sender).Cursor = Cursors.Hand;
            }
            else
            {
                ((ObjectListViewEx.ObjectListView)sender).Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 页码改变事件
        /// </summary>
        private void ctrlPage_EventTurnPage()
        {
            // CtrlPage has already changed CurrentPageNumber, which RefreshData reads when it
            // requests the page.
            this.RefreshData();
        }
    }
}
