/*
 * Lists stop-bidding bulletins one page at a time in an ObjectListView and sends each row's action
 * links to edit, delete or preview screens. The constructor builds the columns and the page-size
 * choices. GetDataList then fetches the current page on a worker thread, numbers its rows and
 * hands the rows, total count and loading-icon state back to the UI thread through Invoke.
 * Page-size changes and page turns both reload through GetDataList, which reads the page number
 * and size from ctrlPage. The new and edit screens share the _ctrlNewStopBiddingBulletin field and
 * are laid over this form in its parent container; when one raises OnReturnMainForm, the list
 * reloads in place and that screen is disposed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManageService.Model;
using WELRITEC.ProjectManage.Common;
using ObjectListViewEx;
using System.Threading;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.ChangeBulletin
{
    public partial class FrmStopBiddingBulletinList : Form
    {
        /// <summary>
        /// The most recently opened new or edit screen; OnReturnMainForm disposes whatever this
        /// field points to at that moment.
        /// </summary>
        private CtrlNewStopBiddingBulletin _ctrlNewStopBiddingBulletin;

        public FrmStopBiddingBulletinList()
        {
            // InitializeComponent must run first because the two setup methods use the controls it
            // creates; the constructor itself loads no rows, that only happens through
            // GetDataList.
            InitializeComponent();
            InitializeDataContainer();
            InitializePagingItem();

            btnNew.BackColor = Constants.Const_Color_Blue;
        }

        #region 初始化分页  ( InitializePagingItem )
        private void InitializePagingItem()
        {
            // The source supplies key/value pairs: "value" is the text shown and "key" is what
            // cbPageSize_SelectedIndexChanged converts to an int page size.
            cbPageSize.DataSource = FrmMainControl.Manager.InitializePagingControlDisplay();
            cbPageSize.DisplayMember = "value";
            cbPageSize.ValueMember = "key";
        }
        #endregion

        #region 初始化绑定控件  ( InitializeDataContainer )
        private void InitializeDataContainer()
        {
            // Each aspect name binds to a property of GetStopbiddingBulletinListVo; "Order" is the
            // per-page row number filled in by the loaders below.
            olvDataList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50, HorizontalAlignment.Center, headerFormatStyle));
            olvDataList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("终止公告", "Title", true, 100, HorizontalAlignment.Left, headerFormatStyle));
            olvDataList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标段（包）编号", "PackNo", true, 100, HorizontalAlignment.Left, headerFormatStyle));
            olvDataList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("发布时间", "BulletinPublishTime", false, 150, HorizontalAlignment.Center, headerFormatStyle));
            olvDataList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("异常原因", "UnusualReasonTypeDesc", false, 120, HorizontalAlignment.Center, headerFormatStyle));
            olvDataList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("状态", "AuditStatusDesc", false, 100, HorizontalAlignment.Center, headerFormatStyle));

            OLVColumn colOption = new OLVColumn();
            colOption.Text = "操作";
            colOption.Width = 120;
            colOption.MinimumWidth = 120;
            colOption.FillsFreeSpace = false;
            colOption.IsEditable = false;
            colOption.HeaderTextAlign = HorizontalAlignment.Center;
            colOption.HeaderFormatStyle = headerFormatStyle;
            colOption.TextAlign = HorizontalAlignment.Center;
            // The click and hover handlers below treat HitTest.UserData as the OperateTypeEnum of
            // the label under the mouse, so the flags added here are the values those handlers
            // switch on.
            FlagRendererEx flagRender = new FlagRendererEx();
            flagRender.Add(OperateTypeEnum.Edit, Properties.Resources.Transparent, "[编辑]", Constants.Const_BackColor_StepSelected);
            flagRender.Add(OperateTypeEnum.Delete, Properties.Resources.Transparent, "[删除]", Constants.Const_BackColor_StepSelected);
            flagRender.Add(OperateTypeEnum.Preview, Properties.Resources.Transparent, "[查看]", Constants.Const_BackColor_StepSelected);
            colOption.Renderer = flagRender;
            // The aspect is a flag combination, not text; for example an AuditStatus of "02"
            // yields Edit | Delete, so both of those entries apply to that row.
            colOption.AspectGetter = delegate(object x)
            {
                GetStopbiddingBulletinListVo stopbiddingBulletin = x as GetStopbiddingBulletinListVo;
                // Statuses "00" and "01" get the [查看] link; every other status gets [编辑] and
                // [删除].
                if (stopbiddingBulletin.AuditStatus == "00" || stopbiddingBulletin.AuditStatus == "01")
                {
                    return OperateTypeEnum.Preview;
                }
                else
                {
                    return OperateTypeEnum.Edit | OperateTypeEnum.Delete;
                }
            };
            olvDataList.Columns.Add(colOption);

            // Runs after every column, including the operations column, has been added.
            FrmMainControl.Manager.SetOlvStyle(olvDataList);
        }
        #endregion

        #region 获取数据列表  ( GetDataList )
        /// <summary>
        /// Shows the loading icon before the worker starts; the worker reads
        /// ctrlPage.CurrentPageNumber and PageSize when it runs, and totalCount comes back as a
        /// string that is parsed only on the UI thread.
        /// </summary>
        private void GetDataList()
        {
            picLoading.Visible = true;
            string message = string.Empty, totalCount = string.Empty;
            new Thread(() =>
            {
                List<GetStopbiddingBulletinListVo> dataList = FrmMainControl.Manager.GetStopbiddingBulletinList(ctrlPage.CurrentPageNumber, ctrlPage.PageSize, out totalCount, ref message);
                // On failure RecordCount keeps its old value, but the null list is still passed to
                // SetObjects and the icon is hidden.
                if (dataList == null)
                {
                    FrmMessage.Show(message);
                }
                else
                {
                    // Numbering restarts at 1 on every page, so on page 2 with size 10 the rows
                    // show 1 to 10 again, not 11 to 20.
                    int order = 1;
                    foreach (GetStopbiddingBulletinListVo item in dataList)
                    {
                        item.Order = order;
                        order += 1;
                    }
                }
                // Invoke runs this block on the UI thread and blocks the worker until it finishes.
                this.Invoke(new MethodInvoker(() =>
                {
                    if (dataList != null) ctrlPage.RecordCount = int.Parse(totalCount);
                    olvDataList.SetObjects(dataList);
                    picLoading.Visible = false;
                }));
            }) { IsBackground = true }.Start();
        }
        /// <summary>
        /// Public entry point that starts the same asynchronous reload as paging.
        /// </summary>
        public void RefreshData()
        {
            GetDataList();
        }
        #endregion
        #region 删除终止公告  ( DeleteBulletinItem )
        /// <summary>
        /// An empty id returns without asking; the confirmation runs on the UI thread before any
        /// worker starts, so answering No leaves the list and icon untouched.
        /// </summary>
        private void DeleteBulletinItem(string stopbiddingBulletinId)
        {
            if (string.IsNullOrEmpty(stopbiddingBulletinId)) return;
            if (FrmMessage.Show("是否要删除该记录？", FrmMessageType.YesNo) != DialogResult.Yes) return;
            string errorMsg = string.Empty;
            picLoading.Visible = true;
            new Thread(() =>
            {
                bool deleteResult = FrmMainControl.Manager.DeleteStopbiddingInfo(stopbiddingBulletinId, ref errorMsg);
                if (deleteResult)
                {
                    string totalCount = string.Empty;
                    // After a successful delete the same page number is requested again; it is not
                    // adjusted for the row that was removed.
                    List<GetStopbiddingBulletinListVo> dataList = FrmMainControl.Manager.GetStopbiddingBulletinList(ctrlPage.CurrentPageNumber, ctrlPage.PageSize, out totalCount, ref errorMsg);
                    if (dataList == null)
                    {
                        FrmMessage.Show(errorMsg);
                    }
                    else
                    {
                        int order = 1;
                        foreach (GetStopbiddingBulletinListVo item in dataList)
                        {
                            item.Order = order;
                            order += 1;
                        }
                    }
                    this.Invoke(new MethodInvoker(() =>
                    {
                        if (dataList != null) ctrlPage.RecordCount = int.Parse(totalCount);
                        olvDataList.SetObjects(dataList);
                        picLoading.Visible = false;
                    }));
                }
                else
                {
                    // On a failed delete the list is left as it was and only the loading icon is
                    // hidden.
                    FrmMessage.Show(errorMsg);
                    this.Invoke(new MethodInvoker(() => picLoading.Visible = false));
                }
            }) { IsBackground = true }.Start();
        }
        #endregion

        #region 预览终止公告  ( PreviewStopBiddingBulletin )
        /// <summary>
        /// Opens a read-only preview with the bulletin id and the two template and file keys passed
        /// through unchanged; returning only brings this form to the front and does not reload the
        /// list.
        /// </summary>
        private void PreviewStopBiddingBulletin(string stopbiddingBulletinId)
        {
            UserControls.CtrlPreviewBulletin ctrlPreviewBulletin = new UserControls.CtrlPreviewBulletin("终止公告列表", stopbiddingBulletinId, "stopbidding_bulletin_template_pdf_base", "stopbidding_bulletin_file_base");
            ctrlPreviewBulletin.OnReturnBulletinListMainForm += delegate(object s, EventArgs e)
            {
                this.BringToFront();
            };
            ctrlPreviewBulletin.Parent = this;
            ctrlPreviewBulletin.Dock = DockStyle.Fill;
            // Adding the preview to this.Parent.Controls makes the form's container its final
            // parent, so it docks over this form; this requires the form to already have a parent.
            this.Parent.Controls.Add(ctrlPreviewBulletin);
            ctrlPreviewBulletin.BringToFront();
            ctrlPreviewBulletin.Show();
            ctrlPreviewBulletin.RefreshData();
        }
        #endregion

        #region 修改分页 ( cbPageSize_SelectedIndexChanged )
        private void cbPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns early when the chosen size already matches, so re-selecting the same size,
            // or binding a list whose first value equals the current size of 10, triggers no
            // reload.
            if (ctrlPage.PageSize == Convert.ToInt32(cbPageSize.SelectedValue.ToString())) return;
            // The page resets before the size changes, so the next request starts at the first
            // page of the new size; for example, page 4 at size 10 becomes page 1 at size 50.
            ctrlPage.CurrentPageNumber = 1;
            ctrlPage.PageSize = Convert.ToInt32(cbPageSize.SelectedValue.ToString());
            GetDataList();
        }
        #endregion

        #region 翻页事件 ( ctrlPage_EventTurnPage )
        /// <summary>
        /// Reloads with whatever page number ctrlPage holds when it raises the event.
        /// </summary>
        private void ctrlPage_EventTurnPage()
        {
            GetDataList();
        }
        #endregion

        #region 新建终止公告  ( btnNew_Click_Event )
        private void btnNew_Click_Event(object sender, MouseEventArgs e)
        {
            try
            {
                // The parameterless constructor opens the screen for creating a bulletin; the -=
                // before += leaves at most one subscription of OnReturnMainForm on the new
                // instance.
                _ctrlNewStopBiddingBulletin = new CtrlNewStopBiddingBulletin();
                _ctrlNewStopBiddingBulletin.OnReturnMainForm -= new EventHandler(OnReturnMainForm);
                _ctrlNewStopBiddingBulletin.OnReturnMainForm += new EventHandler(OnReturnMainForm);

                _ctrlNewStopBiddingBulletin.Parent = this;
                _ctrlNewStopBiddingBulletin.Dock = DockStyle.Fill;
                this.Parent.Controls.Add(_ctrlNewStopBiddingBulletin);
                _ctrlNewStopBiddingBulletin.BringToFront();
                _ctrlNewStopBiddingBulletin.Show();
                _ctrlNewStopBiddingBulletin.RefreshData();
            }
            catch (Exception ex)
            {
                // Any exception while building or showing the screen is reported here, and the
                // list stays visible.
                FrmMessage.Show("打开新增公告界面异常，" + ex.Message);
            }
        }
        #endregion

        #region DataList(ObjectListView)  - OnCellOver
        private void olvDataList_CellOver(object sender, CellOverEventArgs e)
        {
            // The hand cursor appears only over cell areas that carry UserData, meaning the
            // operation labels; everywhere else the default cursor is used.
            if (e.HitTest.UserData != null)
            {
                ((ObjectListView)sender).Cursor = Cursors.Hand;
            }
            else
            {
                ((ObjectListView)sender).Cursor = Cursors.Default;
            }
        }
        #endregion
        #region DataList(ObjectListView)  - OnCellClick
        private void olvDataList_CellClick(object sender, CellClickEventArgs e)
        {
            // Clicks on empty space or rows without a bound object are ignored, and clicks inside
            // a row but outside a label leave UserData null and also do nothing.
            if (e.Item == null || e.Item.RowObject == null) return;
            GetStopbiddingBulletinListVo stopbiddingBulletin = e.Item.RowObject as GetStopbiddingBulletinListVo;
            if (e.HitTest.UserData != null)
            {
                switch ((OperateTypeEnum)e.HitTest.UserData)
                {
                    case OperateTypeEnum.Edit:
                        // Editing passes both the bulletin id and the stop-bidding record id,
                        // unlike preview and delete, which use only the bulletin id.
                        _ctrlNewStopBiddingBulletin = new CtrlNewStopBiddingBulletin(stopbiddingBulletin.StopbiddingBulletinId, stopbiddingBulletin.StopbiddingRecordId);
                        _ctrlNewStopBiddingBulletin.OnReturnMainForm -= new EventHandler(OnReturnMainForm);
                        _ctrlNewStopBiddingBulletin.OnReturnMainForm += new EventHandler(OnReturnMainForm);

                        _ctrlNewStopBiddingBulletin.Parent = this;
                        _ctrlNewStopBiddingBulletin.Dock = DockStyle.Fill;
                        this.Parent.Controls.Add(_ctrlNewStopBiddingBulletin);
                        _ctrlNewStopBiddingBulletin.BringToFront();
                        _ctrlNewStopBiddingBulletin.Show();
                        _ctrlNewStopBiddingBulletin.RefreshData();
                        break;
                    case OperateTypeEnum.Delete:
                        DeleteBulletinItem(stopbiddingBulletin.StopbiddingBulletinId);
                        break;
                    case OperateTypeEnum.Preview:
                        PreviewStopBiddingBulletin(stopbiddingBulletin.StopbiddingBulletinId);
                        break;
                }
            }
        }
        #endregion

        #region 返回主页面  ( OnReturnMainForm )
        /// <summary>
        /// Reloads the current page on the calling thread, with no worker and no loading icon, then
        /// disposes the screen held in _ctrlNewStopBiddingBulletin. If the service returns null,
        /// the message is shown and the list is left unchanged, but the screen is still disposed;
        /// errors from parsing or disposal go to the catch.
        /// </summary>
        private void OnReturnMainForm(object sender, EventArgs e)
        {
            try
            {
                string errorMsg = string.Empty;
                string totalCount = string.Empty;
                List<GetStopbiddingBulletinListVo> dataList = FrmMainControl.Manager.GetStopbiddingBulletinList(ctrlPage.CurrentPageNumber, ctrlPage.PageSize, out totalCount, ref errorMsg);
                if (dataList == null)
                {
                    FrmMessage.Show(errorMsg);
                }
                else
                {
                    int order = 1;
                    foreach (GetStopbiddingBulletinListVo item in dataList)
                    {
                        item.Order = order;
                        order += 1;
                    }

                    ctrlPage.RecordCount = int.Parse(totalCount);
                    olvDataList.SetObjects(dataList);
                }

                _ctrlNewStopBiddingBulletin.Dispose();
            }
            catch (Exception ex)
            {
                FrmMessage.Show(ex.Message);
            }
        }
        #endregion
    }
}
