/*
 * Shows the material list of the current tender (Constants.tenderId) in a paged grid, and lets the
 * user add, edit, delete, download a template for, and import materials. Loading, deleting and
 * saving share one path. StartAsyncPool hands a LoaderObject tagged with a LoaderPool value to a
 * new AsynchLoader; AsyncLoadData picks the work step by that tag and stores its bool result in
 * Data; AsyncLoadDataComplete then routes the same object to the matching completion step. The
 * fetched rows live in the shared Constants.tenderMaterielInfoList, which IsValid checks and the
 * save step serializes whole. _totalNum carries the record count from a fetch to its completion,
 * and _reloadAfterSave makes an import's save end with a reload.
 */
using Comm.Library;
using Comm.Library.Asynchronous;
using WELRITEC.BaseLibrary;
using WELRITEC.JsonHelper;
using WELRITEC.ProjectManage.BusinessLogic;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.Properties;
using WELRITEC.ProjectManageService.Model;
using ObjectListViewEx;
using SkinForm;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using WELRITEC.ProjectManage.UserControls;

namespace WELRITEC.ProjectManage.Views
{
    /// <summary>
    /// 标段物料清单
    /// </summary>
    public partial class CtrlMaterial : UserControl
    {
        /// <summary>
        /// Record count as text, filled through the out parameter of ListTenderMateriePages during
        /// a fetch and read in the matching completion step; null or empty is treated as zero.
        /// </summary>
        private string _totalNum;
        /// <summary>
        /// Set only by the import handler and cleared in AsyncSaveTenderMaterielInfoComplete, so
        /// only a save started by an import is followed by a reload.
        /// </summary>
        private bool _reloadAfterSave;
        /// <summary>
        /// Replaced by a new loader on every StartAsyncPool call.
        /// </summary>
        AsynchLoader _asynchLoader;
        /// <summary>
        /// InitializeComponent must run first because both following calls use designer fields
        /// (olvMaterial, headerFormatStyle, cbPageSize); if binding cbPageSize raises
        /// SelectedIndexChanged with a size other than ctrlPage's 20, that handler already reloads
        /// here.
        /// </summary>
        public CtrlMaterial()
        {
            InitializeComponent();
            InitializeMaterialInfoContainer();
            InitializePageingItem();
        }
        /// <summary>
        /// Public entry for reloading the page given by ctrlPage.CurrentPageNumber and
        /// ctrlPage.PageSize; used after dialogs, page-size changes, page turns and import saves.
        /// </summary>
        public void RefreshData()
        {
            //物料数据初始化
            picLoading.Visible = true;
            LoaderObject loaderObject = new LoaderObject();
            loaderObject.Pool = LoaderPool.InitializeData;
            StartAsyncPool(loaderObject);
        }
        /// <summary>
        /// Each call builds a fresh loader, so the removals find nothing to remove and each handler
        /// ends up subscribed once on that loader.
        /// </summary>
        void StartAsyncPool(LoaderObject loaderObject)
        {

            _asynchLoader = new AsynchLoader();
            _asynchLoader.InvokeParameterizedMethod -= AsyncLoadData;
            _asynchLoader.InvokeParameterizedMethodCompleted -= AsyncLoadDataComplete;
            _asynchLoader.InvokeParameterizedMethod += AsyncLoadData;
            _asynchLoader.InvokeParameterizedMethodCompleted += AsyncLoadDataComplete;
            _asynchLoader.ParentControl = this;
            _asynchLoader.Start(loaderObject);
        }
        /// <summary>
        /// Every listed branch stores a bool in Data, which the completion steps cast back; a Pool
        /// value not listed leaves Data untouched.
        /// </summary>
        void AsyncLoadData(ref LoaderObject loaderObject)
        {
            switch (loaderObject.Pool)
            {
                case LoaderPool.InitializeData:
                    loaderObject.Data = AsyncInitializeMaterialInfoDisplay();
                    break;
                case LoaderPool.RemoveData:
                    loaderObject.Data = AsyncRemoveTenderMaterialInfo(ref loaderObject);
                    break;
                case LoaderPool.SaveData:
                    loaderObject.Data = AsyncSaveTenderMaterielInfo();
                    break;
            }
        }
        /// <summary>
        /// Routes by the same Pool tag the work step used, so each work step is always paired with
        /// its own completion step.
        /// </summary>
        void AsyncLoadDataComplete(ref LoaderObject loaderObject)
        {
            switch (loaderObject.Pool)
            {
                case LoaderPool.InitializeData:
                    AsyncInitializeMaterialInfoDisplayComplete(ref loaderObject);
                    break;
                case LoaderPool.RemoveData:
                    AsyncRemoveTenderMaterialInfoComplete(ref loaderObject);
                    break;
                case LoaderPool.SaveData:
                    AsyncSaveTenderMaterielInfoComplete(ref loaderObject);
                    break;
            }
        }
        /// <summary>
        /// Items shown by their "value" member; the "key" member is what
        /// cbPageSize_SelectedIndexChanged parses as the integer page size.
        /// </summary>
        void InitializePageingItem()
        {
            cbPageSize.DataSource = FrmMainControl.Manager.InitializePagingControlDisplay();
            cbPageSize.DisplayMember = "value";
            cbPageSize.ValueMember = "key";
        }
        /// <summary>
        /// Arguments to SetOlvColumn are header text, bound property name, a flag, width, alignment
        /// and header style; the second argument must match a TenderMaterielInfo property such as
        /// Order or TotalBudget.
        /// </summary>
        void InitializeMaterialInfoContainer()
        {
            //序号
            olvMaterial.Columns.Add(FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50, HorizontalAlignment.Center,headerFormatStyle));
            //物料编码
            olvMaterial.Columns.Add(FrmMainControl.Manager.SetOlvColumn("物料编码", "ProductNo", false, 120, HorizontalAlignment.Left, headerFormatStyle));
            //产品名称
            olvMaterial.Columns.Add(FrmMainControl.Manager.SetOlvColumn("产品名称", "ProductName", true, 100, HorizontalAlignment.Left, headerFormatStyle));
            //型号
            olvMaterial.Columns.Add(FrmMainControl.Manager.SetOlvColumn("型号", "ProductModel", false, 100, HorizontalAlignment.Left, headerFormatStyle));
            //数量
            olvMaterial.Columns.Add(FrmMainControl.Manager.SetOlvColumn("数量", "Quantity", false, 100, HorizontalAlignment.Right, headerFormatStyle));
            //单位
            olvMaterial.Columns.Add(FrmMainControl.Manager.SetOlvColumn("单位", "Unit", false, 100, HorizontalAlignment.Center, headerFormatStyle));
            //预算单价（元）
            olvMaterial.Columns.Add(FrmMainControl.Manager.SetOlvColumn("预算单价（元）", "UnitBudget", false, 120, HorizontalAlignment.Right, headerFormatStyle));
            //预算总额（元）
            olvMaterial.Columns.Add(FrmMainControl.Manager.SetOlvColumn("预算总额（元）", "TotalBudget", false, 120, HorizontalAlignment.Right, headerFormatStyle));
            //操作
            OLVColumn operateColumn = new OLVColumn();
            // The operate column has no bound property; it gets its value from the AspectGetter
            // below and is drawn by FlagRendererEx.
            operateColumn.Text = "操作";
            operateColumn.Width = 100;
            operateColumn.FillsFreeSpace = false;
            operateColumn.IsEditable = false;
            operateColumn.HeaderTextAlign = HorizontalAlignment.Center;
            operateColumn.HeaderFormatStyle = this.headerFormatStyle;
            operateColumn.TextAlign = HorizontalAlignment.Center;
            var flagEx = new FlagRendererEx();
            flagEx.Add(OperateTypeEnum.Edit, Resources.Transparent, "[编辑]", Constants.Const_BackColor_StepSelected);
            flagEx.Add(OperateTypeEnum.Delete, Resources.Transparent, "[删除]", Constants.Const_BackColor_StepSelected);
            operateColumn.Renderer = flagEx;
            // Ignores the row and returns both flags for every row, so each row shows both the
            // edit and the delete label; the handlers below read the clicked flag back from
            // HitTest.UserData.
            operateColumn.AspectGetter = x => OperateTypeEnum.Edit | OperateTypeEnum.Delete;
            olvMaterial.Columns.Add(operateColumn);
            // Applied after all nine columns are added, so the shared style covers the operate
            // column too.
            FrmMainControl.Manager.SetOlvStyle(olvMaterial);
        }
        /// <summary>
        /// Serializes a Material query (tenderId, pageNo, pageSize) to JSON and replaces the shared
        /// list with the returned page; a null list means failure, which is shown, logged and
        /// returned as false.
        /// </summary>
        bool AsyncInitializeMaterialInfoDisplay()
        {
            string strError = string.Empty;
            string json = string.Empty;
            Material objMaterial = new Material();
            objMaterial.tenderId = Constants.tenderId;
            objMaterial.pageNo = ctrlPage.CurrentPageNumber;
            objMaterial.pageSize = ctrlPage.PageSize;
            json = JsonResolveTool.Serialize(objMaterial);
            Constants.tenderMaterielInfoList = FrmMainControl.Manager.ListTenderMateriePages(json, out _totalNum, ref strError);
            if (Constants.tenderMaterielInfoList == null)
            {
                FrmMessage.Show("查询物料信息异常，" + strError);
                LogHelper.WriteLog("查询物料信息异常，" + strError);
                return false;
            }
            return true;
        }
        void AsyncInitializeMaterialInfoDisplayComplete(ref LoaderObject loaderObject)
        {
            try
            {
                if (loaderObject != null)
                {
                    bool blnResult = (bool)loaderObject.Data;
                    if (blnResult)
                    {
                        // For example, _totalNum "135" sets RecordCount to 135, while null or ""
                        // gives 0.
                        ctrlPage.RecordCount = string.IsNullOrEmpty(_totalNum) ? 0 : Convert.ToInt32(_totalNum);
                        // Numbering restarts at 1 for every page: page 2 with size 20 shows Order
                        // 1 to 20, not 21 to 40.
                        int order = 1;
                        foreach (var info in Constants.tenderMaterielInfoList)
                        {
                            info.Order = order++;
                        }
                        olvMaterial.SetObjects(Constants.tenderMaterielInfoList);
                    }
                }
                // After a failed fetch (Data false) the grid keeps its previous rows and only the
                // spinner is hidden.
                picLoading.Visible = false;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// The id comes from loaderObject.Obj via an as-cast, so it is null when Obj is not a
        /// string; it is passed to RemoveTenderMaterielInfo either way.
        /// </summary>
        bool AsyncRemoveTenderMaterialInfo(ref LoaderObject loaderObject)
        {
            picLoading.Visible = true;
            string strError = string.Empty;
            string id = string.Empty;
            if (loaderObject != null)
            {
                id = loaderObject.Obj as string;
            }
            bool blnResult = FrmMainControl.Manager.RemoveTenderMaterielInfo(id, ref strError);
            if (!blnResult)
            {
                FrmMessage.Show("删除物料失败，" + strError);
                return false;
            }
            return true;
        }
        /// <summary>
        /// On success it fetches page 1 directly, repeating the query of
        /// AsyncInitializeMaterialInfoDisplay rather than calling RefreshData, so the view returns
        /// to the first page after a deletion.
        /// </summary>
        void AsyncRemoveTenderMaterialInfoComplete(ref LoaderObject loaderObject)
        {
            if (loaderObject != null)
            {
                bool blnResult = (bool)loaderObject.Data;
                if (blnResult)
                {
                    string strError = string.Empty;
                    string json = string.Empty;
                    ctrlPage.CurrentPageNumber = 1;
                    Material objMaterial = new Material();
                    objMaterial.tenderId = Constants.tenderId;
                    objMaterial.pageNo = ctrlPage.CurrentPageNumber;
                    objMaterial.pageSize = ctrlPage.PageSize;
                    json = JsonResolveTool.Serialize(objMaterial);
                    Constants.tenderMaterielInfoList = FrmMainControl.Manager.ListTenderMateriePages(json, out _totalNum, ref strError);
                    if (Constants.tenderMaterielInfoList == null)
                    {
                        FrmMessage.Show("查询物料信息异常，" + strError);
                        LogHelper.WriteLog("查询物料信息异常，" + strError);
                    }
                    else
                    {
                        ctrlPage.RecordCount = string.IsNullOrEmpty(_totalNum) ? 0 : Convert.ToInt32(_totalNum);
                        int order = 1;
                        foreach (var info in Constants.tenderMaterielInfoList)
                        {
                            info.Order = order++;
                        }
                        olvMaterial.SetObjects(Constants.tenderMaterielInfoList);
                    }
                }
            }
            // Hidden on every path, including a failed delete or a null loader object.
            picLoading.Visible = false;
        }
        /// <summary>
        /// Checks only the shared list, which holds the last fetched page, or that page plus
        /// imported rows after an import.
        /// </summary>
        public bool IsValid()
        {
            if (Constants.tenderMaterielInfoList == null || Constants.tenderMaterielInfoList.Count == 0)
            {
                FrmMessage.Show("标的物清单不能为空");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Does not set _reloadAfterSave, so a save started from outside ends without reloading the
        /// grid.
        /// </summary>
        public void SaveTenderMaterielInfo()
        {
            //物料清单入库
            LoaderObject loaderObject = new LoaderObject();
            loaderObject.Pool = LoaderPool.SaveData;
            StartAsyncPool(loaderObject);
        }
        bool AsyncSaveTenderMaterielInfo()
        {
            picLoading.Visible = true;
            string strError = string.Empty;
            // The whole shared list is sent, not only changed rows.
            string json = JsonResolveTool.Serialize(Constants.tenderMaterielInfoList);
            bool blnResult = FrmMainControl.Manager.SaveTenderMaterielInfo(json, ref strError);
            if (!blnResult)
            {
                FrmMessage.Show("保存物料信息异常，" + strError);
                LogHelper.WriteLog("保存物料信息异常，" + strError);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Data is not read here, so an import-triggered reload runs whether the save succeeded or
        /// not.
        /// </summary>
        void AsyncSaveTenderMaterielInfoComplete(ref LoaderObject loaderObject)
        {
            picLoading.Visible = false;
            if (_reloadAfterSave)
            {
                _reloadAfterSave = false;
                RefreshData();
            }
        }
        /// <summary>
        /// A null argument opens the dialog for a new item; the grid reloads only when the dialog
        /// returns OK.
        /// </summary>
        private void btnAddMaterial_Click_Event(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //增加物料
            FrmOperateMaterial frmOperateMaterial = new FrmOperateMaterial(null);
            var fom = frmOperateMaterial.ShowDialog();
            if (fom == DialogResult.OK)
            {
                RefreshData();
            }
        }
        /// <summary>
        /// Clicks outside a row, or on a cell whose renderer reported no flag, are ignored; Edit
        /// passes the clicked row object to the dialog.
        /// </summary>
        private void olvMaterial_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.Item == null || e.Item.RowObject == null) return;
            if (e.HitTest.UserData == null) return;
            TenderMaterielInfo info = e.Item.RowObject as TenderMaterielInfo;
            switch ((OperateTypeEnum)e.HitTest.UserData)
            {
                case OperateTypeEnum.Edit: //编辑
                    FrmOperateMaterial frmOperateMaterial = new FrmOperateMaterial(info);
                    var fom = frmOperateMaterial.ShowDialog();
                    if (fom == DialogResult.OK)
                    {
                        RefreshData();
                    }
                    break;
                case OperateTypeEnum.Delete:
                    //删除物料信息
                    var dialogresult = FrmMessage.Show("确定要删除该物料项？", FrmMessageType.YesNo);
                    // FrmMessage reports a "yes" (是) in its YesNo mode as DialogResult.Yes.
                    if (dialogresult == DialogResult.Yes)
                    {
                        LoaderObject loaderObject = new LoaderObject();
                        loaderObject.Pool = LoaderPool.RemoveData;
                        // The row id rides in Obj, and AsyncRemoveTenderMaterialInfo reads it back
                        // as a string.
                        loaderObject.Obj = info.Id;
                        StartAsyncPool(loaderObject);
                    }
                    break;
            }
        }
        /// <summary>
        /// Shows the hand cursor over the edit or delete label and the default cursor where no flag
        /// is hit; any other flag value leaves the cursor unchanged.
        /// </summary>
        private void olvMaterial_CellOver(object sender, CellOverEventArgs e)
        {
            if (e.HitTest.UserData != null)
            {
                var op = (OperateTypeEnum)e.HitTest.UserData;
                switch (op)
                {
                    case OperateTypeEnum.Edit: //编辑
                    case OperateTypeEnum.Delete: //删除
                        ((ObjectListView)sender).Cursor = Cursors.Hand;
                        break;
                }
            }
            else
            {
                ((ObjectListView)sender).Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Copies the template from the Template\MaterialTemplate folder under the startup root
        /// path to the chosen file, overwriting it; cancelling returns, and a failure is only
        /// logged, with no message to the user.
        /// </summary>
        private void btnDownloadTemplate_Click_Event(object sender, MouseEventArgs e)
        {
            try
            {
                SaveFileDialog sfDialog = new SaveFileDialog();
                sfDialog.Filter = "模板文件（*.xls）|*.xls";
                sfDialog.Title = "下载模板文件";
                sfDialog.FilterIndex = 1;
                sfDialog.FileName = "物料模板" + ".xls";
                if (sfDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return;
                File.Copy(WELRITEC.BaseLibrary.Application.GetApplicationStartupRootPath() + "\\Template\\MaterialTemplate\\物料模板.xls", sfDialog.FileName, true);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("下载模板文件失败，原因：" + ex);
            }
        }

        /// <summary>
        /// Works on a copy of the chosen workbook in the temp folder, named by a new GUID plus the
        /// original extension; the finally block deletes that copy on every path.
        /// </summary>
        private void btnImportTemplate_Click_Event(object sender, MouseEventArgs e)
        {
            string srcFile = string.Empty;
            try
            {
                OpenFileDialog ofdlg = new OpenFileDialog();
                ofdlg.Filter = "标段模板文件(*.xls)|*.xls";
                ofdlg.Title = "请选择导入文件";
                if (ofdlg.ShowDialog() != DialogResult.OK)
                    return;
                var extensionFile = System.IO.Path.GetExtension(ofdlg.FileName);
                var guid = Guid.NewGuid().ToString("N");
                srcFile = WELRITEC.BaseLibrary.Application.GetApplicationStarupPath() + "\\temp\\" + guid + extensionFile;
                System.IO.File.Copy(ofdlg.FileName, srcFile, true);
                int rowCount;
                DataTable dtList = ExcelHelper.ReadExcel(srcFile, out rowCount);
                string strMsg = string.Empty;
                // Reported row numbers start at 2, so the first data row counts as sheet row 2.
                int rowIndex = 2;
                List<TenderMaterielInfo> items = new List<TenderMaterielInfo>();
                // Columns are looked up by their Chinese header names; a missing header makes
                // DataRow throw, which lands in the outer catch.
                foreach (DataRow dr in dtList.Rows)
                {

                    TenderMaterielInfo info = new TenderMaterielInfo();
                    string str = string.Empty;
                    //物料编码
                    info.ProductNo = dr["物料编码"].ToString();
                    //产品名称
                    info.ProductName = dr["产品名称"].ToString();
                    //型号
                    info.ProductModel = dr["型号"].ToString();
                    //数量
                    try
                    {
                        info.Quantity = Convert.ToInt32(dr["数量"].ToString());
                    }
                    catch (Exception)
                    {
                        str += "【数量】";
                    }
                    //单位
                    info.Unit = dr["单位"].ToString();
                    //预算单价
                    try
                    {
                        info.UnitBudget = Convert.ToDouble(dr["预算单价（元）"].ToString());
                    }
                    catch (Exception)
                    {
                        str += "【预算单价（元）】";
                    }
                    //预算总额（元）
                    try
                    {
                        info.TotalBudget = Convert.ToDouble(dr["预算总额（元）"].ToString());
                    }
                    catch (Exception)
                    {
                        str += "【预算总额（元）】";
                    }
                    // For example, sheet row 3 with an unparsable quantity and unit price adds
                    // "第3行：【数量】【预算单价（元）】"; any error at all aborts the whole import.
                    if (str.Length > 0)
                    {
                        strMsg += string.Format("第{0}行：{1}\n", rowIndex, str);
                    }
                    // Fixed defaults for every imported row, bound to the current tender.
                    info.IsBelong = "00";
                    info.PlanDetailId = "";
                    info.PlanMainId = "";
                    info.PriceUnit = "01";
                    info.SortNo = 0;
                    info.Split = "00";
                    info.TenderId = Constants.tenderId;
                    info.UseStatus = "00";
                    rowIndex++;
                    // Inserting at 0 reverses file order: rows A, B, C become C, B, A.
                    items.Insert(0, info);
                }
                if (strMsg.Length > 0)
                {
                    strMsg = "导入的文件存在以下错误\n" + strMsg;
                    FrmMessage.ShowModal(strMsg);
                    return;
                }
                if (Constants.tenderMaterielInfoList == null)
                    Constants.tenderMaterielInfoList = new List<TenderMaterielInfo>();
                // The imported rows are placed before the current page's rows, and the combined
                // list is renumbered from 1.
                Constants.tenderMaterielInfoList.InsertRange(0, items);
                var order = 1;
                foreach (var info in Constants.tenderMaterielInfoList)
                {
                    info.Order = order++;
                }

                // The count shown is rowCount as returned by ExcelHelper.ReadExcel.
                FrmMessage.Show(string.Format("成功导入{0}条物料信息", rowCount));
                // Must be set before the save starts, so that the save's completion step sees it
                // and reloads.
                _reloadAfterSave = true;
                SaveTenderMaterielInfo();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("导入标段Excel模板异常，", ex);
                FrmMessage.Show("导入物料异常，请下载使用正确的模板文件");
            }
            finally
            {
                if (File.Exists(srcFile))
                    File.Delete(srcFile);
            }
        }

        /// <summary>
        /// SelectedValue is the "key" of the bound item; the list reloads from page 1 only when the
        /// size actually changes.
        /// </summary>
        private void cbPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ctrlPage.PageSize != Convert.ToInt32(cbPageSize.SelectedValue.ToString()))
            {
                ctrlPage.CurrentPageNumber = 1;
                ctrlPage.PageSize = Convert.ToInt32(cbPageSize.SelectedValue.ToString());
                RefreshData();
            }
        }

        /// <summary>
        /// Reloads using whatever CurrentPageNumber ctrlPage holds when it raises the event.
        /// </summary>
        private void ctrlPage_EventTurnPage()
        {
            RefreshData();
        }
    }
}
