/*
 * Shows a tender project's document-purchase records in two tables: a summary per stage, and a
 * paged list of purchase details per bidder, with export of the details to Excel. The constructor
 * sets up paging, columns and the first load in that order. AsyncGetData runs both queries on a
 * thread-pool thread and passes the results back to the UI thread through Invoke. The page-size
 * combo and the paging control call AsyncGetData again. Both export buttons fetch the detail rows
 * again on a background thread, then show a save dialog on the UI thread and write the rows
 * through ListToDataTable into an Excel template.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManage.BusinessLogic;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.Properties;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManage.Views.ProjectManage.Tendering.BiddingFile;
using WELRITEC.ProjectManageService.Model;
using ObjectListViewEx;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.BiddingFile
{
    /// <summary>
    /// 标书获取记录列表
    /// </summary>
    public partial class FrmGetFileRecord : Form
    {
        private string _procfileId; //工程编号
        private string _bulletinType; //公告类型（01:资格预审公告 02:资格预审补遗公告 03：招标公告 04：招标文件补遗公告）
        /// <summary>
        /// Passed unchanged to every query this form makes, both the summary and detail loads and
        /// the two export refetches.
        /// </summary>
        private string _stageIds;
        /// <summary>
        /// Holds only the detail rows of the page now shown. It is assigned from the worker thread
        /// in AsyncGetData, is null after a failed query, and the export buttons use it only as an
        /// empty-data guard.
        /// </summary>
        private List<TenderRecordDetail> _tenderRecordDetails; //标书获取记录列表的详细信息集合

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="bulletinType">公告类型（01:资格预审公告 02:资格预审补遗公告 03：招标公告 04：招标文件补遗公告）</param>
        public FrmGetFileRecord(string procfileId, string bulletinType, string stageIds)
        {
            // Must run first, because the lines after it set properties on designer-created
            // controls.
            InitializeComponent();
            btnExportAll.BackColor = Constants.Const_Color_Blue;
            btnExportPaySuccess.BackColor = Constants.Const_Color_Blue;
            _procfileId = procfileId;
            _bulletinType = bulletinType;
            _stageIds = stageIds;

            // Only type "02" changes the title; every other bulletin type keeps the title set in
            // the designer.
            if (_bulletinType == "02")
            {
                llbTitle.Text = "资审文件获取记录列表";
                llbTitle.Size = new Size(151, 24);
            }

            // AsyncGetData reads ctrlPage.CurrentPageNumber and PageSize (1 and 10 from the
            // designer) for the first detail query, so paging and columns are prepared before it.
            // The load itself is queued to the thread pool, so the constructor returns before any
            // data arrives.
            InitializePageingItem();
            InitOlvList();
            AsyncGetData();

        }

        /// <summary>
        /// 初始化olv列
        /// </summary>
        private void InitOlvList()
        {
            //初始化标书获取记录列表
            olvRecordList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标段（包）编号", "PackNo", false,
                150, HorizontalAlignment.Left, headerFormatStyle));
            olvRecordList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标段（包）名称", "PackName", true,
                150, HorizontalAlignment.Left, headerFormatStyle));
            olvRecordList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标书获取截止时间", "TenderDocumentReceiveEndTime", false,
                150, HorizontalAlignment.Center, headerFormatStyle));
            olvRecordList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("售" + "价（元）", "DocumentPrice", false,
              150, HorizontalAlignment.Right, headerFormatStyle));
            olvRecordList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("本次支付成功人数（人）", "TotalPay", false,
                150, HorizontalAlignment.Right, headerFormatStyle));
            olvRecordList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("金额总计（元）", "TotalPrice", false,
                150, HorizontalAlignment.Right, headerFormatStyle));
            // Style is applied after all columns are added.
            FrmMainControl.Manager.SetOlvStyle(olvRecordList);

            //初始化购买详情记录列表
            olvBuyRecords.Columns.Add(FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50,
                HorizontalAlignment.Center, headerFormatStyle));
            // The "Order" column is not filled by the server. AsyncGetData numbers the rows of
            // each page from 1.
            olvBuyRecords.Columns.Add(FrmMainControl.Manager.SetOlvColumn("投标人名称", "CreateUser", true,
                210, HorizontalAlignment.Left, headerFormatStyle));
            olvBuyRecords.Columns.Add(FrmMainControl.Manager.SetOlvColumn("联系人", "Linker", false, 130,
                HorizontalAlignment.Center, headerFormatStyle));
            olvBuyRecords.Columns.Add(FrmMainControl.Manager.SetOlvColumn("手机号码", "LinkerTel", false,
                120, HorizontalAlignment.Center, headerFormatStyle));
            olvBuyRecords.Columns.Add(FrmMainControl.Manager.SetOlvColumn("下载时间", "DownloadTime", false,
                140, HorizontalAlignment.Center, headerFormatStyle));
            olvBuyRecords.Columns.Add(FrmMainControl.Manager.SetOlvColumn("订单状态", "PayStatus", false,
                100, HorizontalAlignment.Center, headerFormatStyle));
            // This column is built by hand because it shows a clickable flag instead of a bound
            // value.
            var preview = new OLVColumn
            {
                Text = "操作",
                Width = 60,
                MinimumWidth = 60,
                FillsFreeSpace = false,
                IsEditable = false,
                HeaderTextAlign = HorizontalAlignment.Center,
                HeaderFormatStyle = headerFormatStyle,
                TextAlign = HorizontalAlignment.Center
            };

            // Maps OperateTypeEnum.Preview to a "[查看]" label. olvBuyRecords_CellOver and
            // olvBuyRecords_CellClick treat a non-null HitTest.UserData in this column as that
            // link.
            var r = new FlagRendererEx();
            r.Add(OperateTypeEnum.Preview, Resources.Transparent, "[查看]", Constants.Const_Color_Blue);
            preview.Renderer = r;
            // Returns Preview only for rows whose payStatus is "01". Any other status returns
            // null, so the cell has no link to hover or click.
            preview.AspectGetter = delegate(object x)
            {
                TenderRecordDetail record = x as TenderRecordDetail;
                if (record.payStatus == "01")
                    return OperateTypeEnum.Preview; //可查看
                else
                    return null; //不可操作
            };
            olvBuyRecords.Columns.Add(preview);
            FrmMainControl.Manager.SetOlvStyle(olvBuyRecords);
        }
        /// <summary>
        /// 异步查询数据
        /// </summary>
        private void AsyncGetData()
        {
            // Hidden again by callBack on the UI thread once both queries finish.
            picLoading.Visible = true;
            // Captured by the worker lambda and filled by the queries. Both queries share lInfo,
            // so the detail query can overwrite the summary query's message.
            string totalNum = "";
            string lInfo = "";

            WaitCallback callback = obj =>
            {
                //查询标书获取记录列表（未分页）
                List<TenderRecord> tenderRecords = FrmMainControl.Manager.QueryTenderRecordList(_stageIds, Constants.tenderProjectInfo.Id, ref lInfo);
                // A failed summary query is reported but does not stop the detail query, and the
                // null list is still passed to olvRecordList.SetObjects.
                if (tenderRecords == null)
                {
                    FrmMessage.Show("标书获取记录列表查询失败，" + lInfo);
                    LogHelper.WriteLog("标书获取记录列表查询失败，" + lInfo);
                }

                //查询标书获取记录购买详情列表（已分页!!）
                _tenderRecordDetails = FrmMainControl.Manager.QueryTenderRecordDetailList(ctrlPage.CurrentPageNumber,
                    ctrlPage.PageSize, _stageIds,
                    Constants.tenderProjectInfo.Id, out totalNum, ref lInfo);
                // On failure the detail table and ctrlPage.RecordCount keep whatever the previous
                // load put there.
                if (_tenderRecordDetails == null)
                {
                    FrmMessage.Show("标书获取的详细信息查询失败，" + lInfo);
                    LogHelper.WriteLog("标书获取的详细信息查询失败，" + lInfo);
                }

                // Control updates must happen on the UI thread, so they are gathered into one
                // delegate for Invoke.
                MethodInvoker callBack = () =>
                {
                    olvRecordList.SetObjects(tenderRecords);
                    if (_tenderRecordDetails != null)
                    {
                        // totalNum is the total across all pages, which lets ctrlPage work out the
                        // page count. The table itself only holds the current page.
                        ctrlPage.RecordCount = Convert.ToInt32(totalNum);

                        int order = 1;
                        // Numbering restarts on every page. For example, with page size 10, page 3
                        // shows rows numbered 1 to 10, not 21 to 30.
                        foreach (var record in _tenderRecordDetails) record.Order = order++; //给序号赋值
                        olvBuyRecords.SetObjects(_tenderRecordDetails);
                    }
                    picLoading.Visible = false;
                };

                // The work is queued from the constructor, before the form has a window handle.
                // This loop spins until the handle exists or stops if the form is disposed first.
                while (true)
                {
                    if (IsDisposed)
                        break;
                    if (IsHandleCreated)
                    {
                        try
                        {
                            // Invoke blocks this pool thread until callBack has run on the UI
                            // thread.
                            Invoke(callBack);
                        }
                        catch (ObjectDisposedException)
                        {
                        }
                        catch (InvalidOperationException)
                        {
                            // InvalidOperationException is ignored only while the form is being
                            // torn down. In any other case it is rethrown on the pool thread.
                            if (!IsDisposed && !Disposing)
                                throw;
                        }
                        break;
                    }
                }
            };
            ThreadPool.QueueUserWorkItem(callback);
        }
        /// <summary>
        /// 返回
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PicReturn_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 初始化分页控件
        /// </summary>
        private void InitializePageingItem()
        {
            cbPageSize.DataSource = FrmMainControl.Manager.InitializePagingControlDisplay();
            cbPageSize.DisplayMember = "value";
            cbPageSize.ValueMember = "key";
        }
        /// <summary>
        /// 分页下拉选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reselecting the current size does nothing. For example, switching from 10 to 20
            // resets the page to 1, sets the size to 20 and reloads. The old page number might not
            // exist under the new size.
            if (ctrlPage.PageSize == Convert.ToInt32(cbPageSize.SelectedValue.ToString()))
                return;
            ctrlPage.CurrentPageNumber = 1;
            ctrlPage.PageSize = Convert.ToInt32(cbPageSize.SelectedValue.ToString());
            AsyncGetData();
        }
        /// <summary>
        /// 窗体SIZE改变事件，调整两个表格的高度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmGetFileRecord_SizeChanged(object sender, EventArgs e)
        {
            // Splits the space left after the three fixed bars evenly between the two tables. For
            // example, Height 432 minus 38, 38 and 38 leaves 318, so each gets 159.
            var height = (this.Height - pnlHead.Height - pnlMiddle.Height - pnlTail.Height) / 2;
            pnlRecordList.Height = height;
            pnlBuyRecords.Height = height;
        }
        /// <summary>
        /// 分页操作
        /// </summary>
        private void ctrlPage_EventTurnPage()
        {
            // Reloads both tables using the page number ctrlPage now holds.
            AsyncGetData();
        }
        /// <summary>
        /// cell鼠标经过事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvBuyRecords_CellOver(object sender, CellOverEventArgs e)
        {
            // A hand cursor appears only over cells that carry the "[查看]" link.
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
        /// cell操作如果为查看则查看详情
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvBuyRecords_CellClick(object sender, CellClickEventArgs e)
        {
            // Clicks on empty space or headers have no row object and are ignored.
            if (e.Item == null || e.Item.RowObject == null)
                return;
            var tenderRecordDetail = e.Item.RowObject as TenderRecordDetail;
            if (e.HitTest.UserData != null)
            {
                // Assumes UserData is always an OperateTypeEnum, as set up by the renderer in
                // InitOlvList.
                var type = (OperateTypeEnum)e.HitTest.UserData;
                switch (type)
                {
                    case OperateTypeEnum.Preview:
                        DisplayPurchaseDetails(tenderRecordDetail.StageId, tenderRecordDetail.SupplierId);
                        break;
                }
            }
        }
        /// <summary>
        /// 查看购买详情
        /// </summary>
        /// <param name="stageId">标段编号</param>
        /// <param name="supplierId">供应商编号</param>
        private void DisplayPurchaseDetails(string stageId, string supplierId)
        {
            // The detail view is hosted inside the parent container, not opened as its own window.
            var frm = new FrmObtainDetail(stageId, supplierId);
            frm.Dock = DockStyle.Fill;
            // A form must stop being top-level before it can be added to another control's
            // Controls.
            frm.TopLevel = false;
            frm.FormBorderStyle = FormBorderStyle.None;
            // Stacked over this form in the same container, so this form is still underneath when
            // the detail view is closed.
            Parent.Controls.Add(frm);
            frm.BringToFront();
            frm.Show();
            // Called after Show.
            frm.RefreshData();
        }
        /// <summary>
        /// 导出全部
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportAll_Click_Event(object sender, MouseEventArgs e)
        {
            // The guard checks only the page on screen. The rows actually exported come from the
            // refetch below.
            if (_tenderRecordDetails == null || _tenderRecordDetails.Count == 0)
            {
                FrmMessage.Show("没有可以导出的数据");
                return;
            }
            string lInfo = string.Empty;
            string totalNum = string.Empty;
            picLoading.Visible = true;
            new Thread(() =>
            {
                // Refetches page 1 with a page size of 1000 so the export is not limited to the
                // visible page; rows past the first 1000 are not fetched. The export rows are
                // kept in a local list, so _tenderRecordDetails still holds the page shown in
                // olvBuyRecords.
                List<TenderRecordDetail> exportDetails = FrmMainControl.Manager.QueryTenderRecordDetailList(1,
                    1000, _stageIds,
                    Constants.tenderProjectInfo.Id, out totalNum, ref lInfo);

                // The save dialog and picLoading must be used on the UI thread, so the rest of the
                // export runs through Invoke.
                Invoke(new MethodInvoker(() =>
                {
                    // If the refetch returns nothing, no message is shown; only the loading image
                    // is hidden.
                    if (exportDetails != null && exportDetails.Count > 0)
                    {
                        var saveFileDialog = new SaveFileDialog();
                        saveFileDialog.Filter = @"Excel文件(*.xls)|*.xls|Excel文件(*.xlsx)|*.xlsx";
                        // The default file name is the project's tender name plus a fixed suffix.
                        // The user can change it.
                        saveFileDialog.FileName = Constants.tenderProjectInfo.TenderName + "购买详情信息";
                        if (saveFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            if (!string.IsNullOrEmpty(saveFileDialog.FileName))
                            {
                                var fileInfo = new FileInfo(saveFileDialog.FileName);
                                // Creates the chosen folder if it does not exist yet.
                                fileInfo.Directory.Create();
                            }
                            var dt = ListToDataTable(exportDetails);
                            // Both exports fill the same Excel template found under
                            // Constants.templatePath.
                            var tempFileName = Path.Combine(Constants.templatePath,
                                "BiddingDocPurchaseRecord\\BiddingDocPurchaseRecord.xls");
                            ExcelHelper.ExportExcel(dt, saveFileDialog.FileName, tempFileName);
                        }
                    }
                    picLoading.Visible = false;
                }));

            }) { IsBackground = true }.Start();

        }
        /// <summary>
        /// 导出支付成功项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportPaySuccess_Click_Event(object sender, MouseEventArgs e)
        {
            // As with the full export, this checks only the current page. Whether any rows are
            // paid is checked after the refetch.
            if (_tenderRecordDetails == null || _tenderRecordDetails.Count == 0)
            {
                FrmMessage.Show("没有支付成功的数据");
                return;
            }
            string lInfo = string.Empty;
            string totalNum = string.Empty;
            picLoading.Visible = true;
            new Thread(() =>
            {
                // Same refetch as the full export: up to 1000 rows from page 1, held in a local
                // list before filtering.
                List<TenderRecordDetail> exportDetails = FrmMainControl.Manager.QueryTenderRecordDetailList(1,
                    1000, _stageIds,
                    Constants.tenderProjectInfo.Id, out totalNum, ref lInfo);

                Invoke(new MethodInvoker(() =>
                {
                    if (exportDetails != null && exportDetails.Count > 0)
                    {
                        // Uses the same "01" test as the preview column, so the export holds
                        // exactly the rows that show "[查看]".
                        var data = exportDetails.FindAll(x => x.payStatus == "01");
                        if (data != null && data.Count > 0)
                        {
                            var saveFileDialog = new SaveFileDialog();
                            saveFileDialog.Filter = @"Excel文件(*.xls)|*.xls|Excel文件(*.xlsx)|*.xlsx";
                            saveFileDialog.FileName = Constants.tenderProjectInfo.TenderName + "购买详情支付成功信息";
                            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                            {
                                if (!string.IsNullOrEmpty(saveFileDialog.FileName))
                                {
                                    var fileInfo = new FileInfo(saveFileDialog.FileName);
                                    fileInfo.Directory.Create();
                                }

                                var dt = ListToDataTable(data);
                                var tempFileName = Path.Combine(Constants.templatePath,
                                    "BiddingDocPurchaseRecord\\BiddingDocPurchaseRecord.xls");
                                ExcelHelper.ExportExcel(dt, saveFileDialog.FileName, tempFileName);
                            }
                        }
                        else
                        {
                            // Shown when the refetch has rows but none of them are paid.
                            FrmMessage.Show("没有可以导出的数据");
                        }
                    }
                    picLoading.Visible = false;
                }));

            }) { IsBackground = true }.Start();
        }
        /// <summary>  
        /// 将泛化集合类转换成DataTable  
        /// </summary>  
        /// <param name="list">集合</param>  
        /// <returns>数据集(表)</returns>  
        private DataTable ListToDataTable(IList list)
        {
            // Any reflection or DataTable error is logged and null is returned instead of a table.
            try
            {
                var result = new DataTable();
                // An empty list gives an empty table with no columns.
                if (list.Count > 0)
                {
                    // Columns come from the first item's runtime type, in the order GetProperties
                    // returns them. Every item is read with these same PropertyInfo objects.
                    PropertyInfo[] propertys = list[0].GetType().GetProperties();
                    foreach (PropertyInfo pi in propertys)
                    {
                        Type colType = pi.PropertyType;
                        // DataTable columns cannot be typed as Nullable<T>, so for example int?
                        // becomes an int column.
                        if (colType.IsGenericType && colType.GetGenericTypeDefinition() == typeof(System.Nullable<>))
                        {
                            colType = colType.GetGenericArguments()[0];
                        }
                        result.Columns.Add(pi.Name, colType);
                    }

                    for (int i = 0; i < list.Count; i++)
                    {
                        var tempList = new ArrayList();
                        foreach (PropertyInfo pi in propertys)
                        {
                            object obj = pi.GetValue(list[i], null);
                            tempList.Add(obj);
                        }
                        object[] array = tempList.ToArray();
                        // Passing true accepts each row as it is loaded, so the rows are left in
                        // the Unchanged state.
                        result.LoadDataRow(array, true);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("将数据集合转换成Datatable时异常", ex);
                return null;
            }
        }
    }
}
