/*
 * Shows a paged list of purchase-method change requests, with per-row edit, delete and view links.
 * The constructor only builds the page-size list and the columns, so a caller must call
 * RefreshData to load the first page. Every load goes through GetExceptionList, which reads the
 * page number and size from ctrlPage and replaces the list rows. Paging changes reload directly on
 * the UI thread, while refresh and delete start a background thread that hands the load back
 * through Invoke. Edit, new and view open panels that are added to the form's parent container and
 * laid over this form.
 */
using Aspose.Words;
using Comm.Controls.VCL;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.GeneralFileService;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManageService;
using WELRITEC.ProjectManageService.Model;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.ChangeBulletin
{
    public partial class FrmChangePurchaseMethod : Form
    {
        public FrmChangePurchaseMethod()
        {
            InitializeComponent();
            this.btnNew.BackColor = Constants.Const_Color_Blue;
            InitializePagingItem();
            this.InitializeChangeListContainer();
        }
        private void InitializePagingItem()
        {
            // The list's "key" is the page size that cbPageSize_SelectedIndexChanged converts to
            // an int, and "value" is the text shown to the user.
            this.cbPageSize.DataSource = FrmMainControl.Manager.InitializePagingControlDisplay();
            this.cbPageSize.DisplayMember = "value";
            this.cbPageSize.ValueMember = "key";
        }
        private void InitializeChangeListContainer()
        {
            // The aspect names must match property names on GetExceptionListVo. "Order" is filled
            // in by GetExceptionList, not by the service.
            this.olvChangeList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50, HorizontalAlignment.Center, this.headerFormatStyle));
            this.olvChangeList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标段（包）编号", "PackNo", true, 100, HorizontalAlignment.Left, this.headerFormatStyle));
            this.olvChangeList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("提交时间", "CreateTime", false, 150, HorizontalAlignment.Center, this.headerFormatStyle));
            this.olvChangeList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("拟变更采购方式", "NewProcurementMethodDesc", false, 120, HorizontalAlignment.Center, this.headerFormatStyle));
            this.olvChangeList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("状态", "AuditStatusDesc", false, 100, HorizontalAlignment.Center, this.headerFormatStyle));
            //操作
            OLVColumn operate_column = new OLVColumn();
            operate_column.Text = "操作";
            operate_column.Width = 120;
            operate_column.MinimumWidth = 120;
            operate_column.FillsFreeSpace = false;
            operate_column.IsEditable = false;
            operate_column.HeaderTextAlign = HorizontalAlignment.Center;
            operate_column.HeaderFormatStyle = this.headerFormatStyle;
            operate_column.TextAlign = HorizontalAlignment.Center;
            // Each flag added here is drawn as a clickable link. A cell shows every flag set in
            // the value that AspectGetter returns, so Edit | Delete shows two links.
            FlagRendererEx operateRender = new FlagRendererEx();
            operateRender.Add(OperateTypeEnum.Edit, WELRITEC.ProjectManage.Properties.Resources.Transparent, "[编辑]", Constants.Const_BackColor_StepSelected);
            operateRender.Add(OperateTypeEnum.Delete, WELRITEC.ProjectManage.Properties.Resources.Transparent, "[删除]", Constants.Const_BackColor_StepSelected);
            operateRender.Add(OperateTypeEnum.Preview, WELRITEC.ProjectManage.Properties.Resources.Transparent, "[查看]", Constants.Const_BackColor_StepSelected);
            operate_column.Renderer = operateRender;
            operate_column.AspectGetter = x =>
            {
                // Rows with status "00" or "01" get the view link. Every other status gets the edit
                // and delete links.
                GetExceptionListVo exceptionInfo = x as GetExceptionListVo;
                if (exceptionInfo.AuditStatus == "00" || exceptionInfo.AuditStatus == "01")
                {
                    return OperateTypeEnum.Preview;
                }
                else
                {
                    // Combining the values with | only works if OperateTypeEnum holds bit-flag
                    // values, because the renderer and the CellClick switch tell the links apart
                    // by those values.
                    return OperateTypeEnum.Edit | OperateTypeEnum.Delete;
                }
            };
            this.olvChangeList.Columns.Add(operate_column);

            FrmMainControl.Manager.SetOlvStyle(this.olvChangeList);
        }
        /// <summary>
        /// 刷新数据
        /// </summary>
        public void RefreshData()
        {
            // The loading image is hidden again at the end of GetExceptionList, on both the
            // success and the error path.
            picLoading.Visible = true;
            Thread th = new Thread(new ThreadStart(GetExceptionList));
            th.IsBackground = true;
            th.Start();
        }
        /// <summary>
        /// 获取列表
        /// </summary>
        private void GetExceptionList()
        {
            string msg = string.Empty, totalCount = string.Empty;
            // Invoke runs the whole body on the UI thread, including the service call, so it can
            // read ctrlPage and update controls. A background caller waits until the body
            // finishes. Called from the UI thread, the body simply runs in place.
            this.Invoke(new MethodInvoker(() =>
            {
                // A null list means the call failed and msg holds the reason. An empty list is a
                // valid result and clears the grid.
                List<GetExceptionListVo> list = FrmMainControl.Manager.GetExceptionList(this.ctrlPage.CurrentPageNumber, this.ctrlPage.PageSize, out totalCount, ref msg);
                if (list == null)
                {
                    FrmMessage.Show(msg);
                }
                else
                {
                    // An empty count is treated as 0. A non-numeric count would make
                    // Convert.ToInt32 throw.
                    this.ctrlPage.RecordCount = string.IsNullOrEmpty(totalCount) ? 0 : Convert.ToInt32(totalCount);
                    if (list.Count > 0)
                    {
                        // Numbering restarts at 1 on every load, so it counts rows within the
                        // page. For example, page 2 at size 10 shows 1 to 10, not 11 to 20.
                        int order = 1;
                        foreach (GetExceptionListVo item in list)
                        {
                            item.Order = order;
                            ++order;
                        }
                    }
                    // SetObjects replaces all rows, so nothing from the previous page is kept.
                    olvChangeList.SetObjects(list);
                }
                picLoading.Visible = false;
            }));
        }
        /// <summary>
        /// 删除记录
        /// </summary>
        /// <param name="exceptionId"></param>
        private void DeleteExceptionItem(string exceptionId)
        {
            if (string.IsNullOrEmpty(exceptionId))
                return;
            //删除确认
            if (FrmMessage.Show("是否要删除该记录？", FrmMessageType.OkCancel)
                == DialogResult.Yes)
            {
                string msg = string.Empty;
                picLoading.Visible = true;
                // Only the delete call runs on the worker thread. On success, GetExceptionList
                // reloads the current page through Invoke and hides the loading image itself. On
                // failure, this thread must hide it and show msg through Invoke.
                Thread th = new Thread(new ThreadStart(() =>
                   {
                       bool blDelete = FrmMainControl.Manager.DeleteExpectionInfo(exceptionId, ref msg);
                       if (blDelete)
                       {
                           GetExceptionList();
                       }
                       else
                       {
                           this.Invoke(new MethodInvoker(() =>
                           {
                               picLoading.Visible = false;
                               FrmMessage.Show(msg);
                           }));
                       }
                   }));
                th.IsBackground = true;
                th.Start();
            }
        }
        /// <summary>
        /// 鼠标样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvChangeList_CellOver(object sender, CellOverEventArgs e)
        {
            // UserData is set when the pointer is over one of the operation links. CellClick casts
            // that same value to OperateTypeEnum.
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
        /// 单击单元格模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvChangeList_CellClick(object sender, CellClickEventArgs e)
        {
            // Clicks on the header or on empty space below the rows have no row object and are
            // ignored.
            if (e.Item == null || e.Item.RowObject == null)
                return;

            GetExceptionListVo exceptionInfo = e.Item.RowObject as GetExceptionListVo;
            if (e.HitTest.UserData != null)
            {
                switch ((OperateTypeEnum)e.HitTest.UserData)
                {
                    case OperateTypeEnum.Edit:
                        //编辑
                        CtrlNewPurMethod ctrlNewPurMethod = new CtrlNewPurMethod(exceptionInfo.ExceptionId);
                        // Setting Parent to this is overridden two lines later, because adding the
                        // control to this.Parent.Controls moves it there. The editor ends up
                        // beside this form in its container, and BringToFront puts it on top.
                        ctrlNewPurMethod.Parent = this;
                        ctrlNewPurMethod.Dock = DockStyle.Fill;
                        this.Parent.Controls.Add(ctrlNewPurMethod);
                        ctrlNewPurMethod.BringToFront();
                        ctrlNewPurMethod.Show();
                        // The editor is built with the record id, and RefreshData then loads that
                        // record. The new-record path in btnNew_Click_Event skips this call.
                        ctrlNewPurMethod.RefreshData();
                        // Removing the handler before adding it keeps it to one subscription even
                        // if this code runs again on the same instance.
                        ctrlNewPurMethod.OnReturnMainForm -= new EventHandler(OnReturnMainForm);
                        ctrlNewPurMethod.OnReturnMainForm += new EventHandler(OnReturnMainForm);
                        break;
                    case OperateTypeEnum.Delete:
                        //删除
                        this.DeleteExceptionItem(exceptionInfo.ExceptionId);
                        break;
                    case OperateTypeEnum.Preview:
                        //查看
                        CtrlNewPurMethodPreview ctrlPreview = new CtrlNewPurMethodPreview();
                        ctrlPreview.Parent = this;
                        ctrlPreview.Dock = DockStyle.Fill;
                        this.Parent.Controls.Add(ctrlPreview);
                        ctrlPreview.BringToFront();
                        ctrlPreview.Show();
                        ctrlPreview.RefreshData(exceptionInfo.ExceptionId);
                        break;
                    default:
                        break;
                }
            }
        }

        private void btnNew_Click_Event(object sender, MouseEventArgs e)
        {
            try
            {
                // The editor is built without an id, which opens it for a new record. Any
                // exception while building or showing it is logged, and the list stays as it was.
                CtrlNewPurMethod ctrlNewPurMethod = new CtrlNewPurMethod();
                ctrlNewPurMethod.Parent = this;
                ctrlNewPurMethod.Dock = DockStyle.Fill;
                this.Parent.Controls.Add(ctrlNewPurMethod);
                ctrlNewPurMethod.BringToFront();
                ctrlNewPurMethod.Show();
                ctrlNewPurMethod.OnReturnMainForm -= new EventHandler(OnReturnMainForm);
                ctrlNewPurMethod.OnReturnMainForm += new EventHandler(OnReturnMainForm);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("初始化踏勘详情界面异常，", ex);
            }
        }

        private void OnReturnMainForm(object sender, EventArgs e)
        {
        }

        private void cbPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returning early avoids a reload when the selected size equals the current one.
            if (this.ctrlPage.PageSize == Convert.ToInt32(cbPageSize.SelectedValue.ToString()))
            {
                return;
            }
            // The page number is reset before the size changes because the old page may not exist
            // at the new size. For example, page 5 at size 10 shows rows 41 to 50. At size 50,
            // page 5 would ask for rows 201 to 250.
            this.ctrlPage.CurrentPageNumber = 1;
            this.ctrlPage.PageSize = Convert.ToInt32(cbPageSize.SelectedValue.ToString());
            // This reload runs directly on the UI thread and does not show the loading image.
            this.GetExceptionList();
        }

        private void ctrlPage_EventTurnPage()
        {
            // ctrlPage holds the new page number by the time this event fires, so GetExceptionList
            // only has to read it.
            this.GetExceptionList();
        }
    }
}
