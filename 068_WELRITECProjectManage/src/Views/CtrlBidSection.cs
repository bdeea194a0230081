/*
 * Shows the packages (bid sections) of the current tender in an ObjectListView and lets the user
 * create, edit and delete them. RefreshData hands loading to an AsynchLoader. AsyncLoadData
 * fetches the packages into the shared Constants.packageInfoList, numbers them and attaches their
 * material lists, and AsyncLoadDataComplete then binds that list. Deletion runs on its own
 * background thread: it sends the chosen package ids to the remove service as JSON and marshals
 * the result back through Invoke. Checkbox state lives in each PackageInfo.IsSelected and is
 * mirrored in _checkedPackageList, which the Delete button reads and each successful reload
 * clears.
 */
using Comm.Controls.VCL;
using Comm.Library;
using Comm.Library.Asynchronous;
using WELRITEC.BaseLibrary;
using WELRITEC.JsonHelper;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.Properties;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManageService.Model;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.ProjectManage.Views
{
    /// <summary>
    /// 标段设置页面
    /// </summary>
    public partial class CtrlBidSection : UserControl
    {
        /// <summary>
        /// 返回分包状态设置事件
        /// </summary>
        public EventHandler OnReturnPackageMainForm;
        /// <summary>
        /// Packages whose checkbox is ticked. olvPackList_ItemChecked fills it, a successful reload
        /// empties it, and a successful delete removes the deleted entries from it.
        /// </summary>
        List<PackageInfo> _checkedPackageList = new List<PackageInfo>();

        public CtrlBidSection()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the columns need olvPackList and
            // headerFormatStyle to exist already.
            InitializePackListContainer();
        }

        #region 初始化

        /// <summary>
        /// 初始化设置包件列表
        /// </summary>
        private void InitializePackListContainer()
        {
            OLVColumn column = null;
            // A checkbox column bound to PackageInfo.IsSelected, the same flag
            // olvPackList_ItemChecked flips.
            column = new OLVColumn
            {
                Text = "选择",
                AspectName = "IsSelected",
                FillsFreeSpace = false,
                Width = 50,
                TextAlign = HorizontalAlignment.Center,
                CheckBoxes = true,
                HeaderFormatStyle = headerFormatStyle
            };
            olvPackList.Columns.Add(column);

            // Each second argument names the PackageInfo property the column shows; Order is the
            // 1-based number set by the numbering loops after load and delete.
            olvPackList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50, HorizontalAlignment.Center, headerFormatStyle));
            olvPackList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标段（包）编号", "PackNo", false, 150, HorizontalAlignment.Left, headerFormatStyle));
            olvPackList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标段（包）名称", "PackName", true, 200, HorizontalAlignment.Left, headerFormatStyle));
            olvPackList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("本包预算（元）", "ContractBudget", false, 150, HorizontalAlignment.Right, headerFormatStyle));
            olvPackList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("最高限价（元）", "MaxLimitedPrice", false, 150, HorizontalAlignment.Right, headerFormatStyle));

            #region 操作列
            column = new OLVColumn
            {
                Text = "操作",
                Width = 100,
                FillsFreeSpace = false,
                IsEditable = false,
                HeaderTextAlign = HorizontalAlignment.Center,
                HeaderFormatStyle = headerFormatStyle,
                TextAlign = HorizontalAlignment.Center
            };
            FlagRendererEx flagRenderer = new FlagRendererEx();
            flagRenderer.Add(OperateTypeEnum.Edit, Resources.Transparent, "[编辑]", Constants.Const_BackColor_StepSelected);
            flagRenderer.Add(OperateTypeEnum.Delete, Resources.Transparent, "[删除]", Constants.Const_BackColor_StepSelected);
            column.Renderer = flagRenderer;
            // Every row returns Edit | Delete, so the flag renderer draws both links on each row.
            // CellClick and CellOver read the link that was hit from HitTest.UserData and cast it
            // to OperateTypeEnum.
            column.AspectGetter = new AspectGetterDelegate(x => OperateTypeEnum.Edit | OperateTypeEnum.Delete);
            olvPackList.Columns.Add(column);

            // Called once all seven columns have been added.
            FrmMainControl.Manager.SetOlvStyle(olvPackList);
            #endregion
        }
        #endregion

        /// <summary>
        /// Called after the create and edit dialogs return OK. The spinner it shows is hidden in
        /// AsyncInitializePackInfoListDisplayComplete, whether the load succeeded or not.
        /// </summary>
        public void RefreshData()
        {
            picLoading.Visible = true;

            LoaderObject loaderObject = new LoaderObject();
            loaderObject.Pool = LoaderPool.Pool1;
            StartAsyncPool(loaderObject);
        }

        #region 多线程

        AsynchLoader _asynchLoader;
        private void StartAsyncPool(LoaderObject loaderObject)
        {
            // A new loader is made on every refresh. Removing the handlers before adding them
            // leaves exactly one subscription of each on this fresh instance.
            _asynchLoader = new AsynchLoader();
            _asynchLoader.InvokeParameterizedMethod -= new AsynchLoader.ParameterizedThreadHandler(AsyncLoadData);
            _asynchLoader.InvokeParameterizedMethodCompleted -= new AsynchLoader.ParameterizedThreadHandler(AsyncLoadDataComplete);

            _asynchLoader.InvokeParameterizedMethod += new AsynchLoader.ParameterizedThreadHandler(AsyncLoadData);
            _asynchLoader.InvokeParameterizedMethodCompleted += new AsynchLoader.ParameterizedThreadHandler(AsyncLoadDataComplete);

            _asynchLoader.ParentControl = this;
            _asynchLoader.Start(loaderObject);
        }
        private void AsyncLoadData(ref LoaderObject loaderObject)
        {
            // Only Pool1 does any work; any other pool value leaves Data unset.
            switch (loaderObject.Pool)
            {
                case LoaderPool.Pool1:
                    loaderObject.Data = AsyncInitializePackInfoListDisplay();
                    break;
                default:
                    break;
            }
        }
        private void AsyncLoadDataComplete(ref LoaderObject loaderObject)
        {
            // Pairs with AsyncLoadData: Pool1 results go to the list-binding step and other pools
            // are ignored.
            switch (loaderObject.Pool)
            {
                case LoaderPool.Pool1:
                    AsyncInitializePackInfoListDisplayComplete(ref loaderObject);

                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 初始化设置标段列表数据
        /// </summary>
        /// <returns>返回是否获取标段列表成功</returns>
        private bool AsyncInitializePackInfoListDisplay()
        {
            string strFailReasonResult = string.Empty;
            // Replaces the shared list on each load. A null result means the query failed, and
            // strFailReasonResult then carries the reason for both the message and the log.
            Constants.packageInfoList = FrmMainControl.Manager.GetPackageList(Constants.tenderId, ref strFailReasonResult);
            if (Constants.packageInfoList == null)
            {
                FrmMessage.Show("查询标段列表异常，" + strFailReasonResult);
                LogHelper.WriteLog("查询标段列表异常，" + strFailReasonResult);
                return false;
            }
            else
            {
                // Numbers packages in list order starting at 1, so three packages get Order 1, 2
                // and 3.
                int index = 1;
                foreach (var item in Constants.packageInfoList)
                {
                    item.Order = index++;
                }
                // Materials are fetched here, before true is returned, so the list is complete
                // when the completion step binds it.
                AsyncGetMaterialList();
                return true;
            }
        }
        private void AsyncInitializePackInfoListDisplayComplete(ref LoaderObject loaderObject)
        {
            if (loaderObject != null)
            {
                // Data is the bool returned by AsyncInitializePackInfoListDisplay. On false the
                // previous rows and checked list stay as they were.
                bool resultValue = (bool)loaderObject.Data;
                if (resultValue)
                {
                    // Cleared because SetObjects binds the freshly fetched objects, and the old
                    // references in the checked list would no longer match any row.
                    _checkedPackageList.Clear();
                    olvPackList.SetObjects(Constants.packageInfoList);
                }
                picLoading.Visible = false;
                
            }
        }
        private void AsyncGetMaterialList()
        {
            try
            {
                string strFailReasonResult = string.Empty;
                // Each package is queried separately. A failure on one is logged and the loop
                // moves on, so the other packages still get their materials.
                foreach (var item in Constants.packageInfoList)
                {
                    List<TenderMaterielInfo> materialList = null;
                    try
                    {
                        materialList = FrmMainControl.Manager.ListTenderMaterie(Constants.tenderId, item.PackId, ref strFailReasonResult);
                    }
                    catch (Exception itemEx)
                    {
                        LogHelper.WriteLog(string.Format("查询标段{0}的物料列表异常，", item.PackName), itemEx);
                    }
                    if (materialList == null)
                    {
                        LogHelper.WriteLog(string.Format("查询标段{0}的物料列表异常，", item.PackName) + strFailReasonResult);
                    }
                    else
                    {
                        // Keeps the full material list and also adds each material id to the
                        // package's MatterIdList.
                        item.TenderMaterielInfoList = materialList;
                        foreach (var matterInfo in materialList)
                        {
                            item.MatterIdList.Add(matterInfo.Id);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("查询物料列表异常，", ex);
            }
        }
        #endregion

        #region 删除包件
  
        /// <summary>
        /// Builds one TempPackage per package, serializes them into a single JSON payload and makes
        /// one RemovePackage call, whether a single row or a batch is being deleted.
        /// </summary>
        private void AsyncRemovePackage(List<PackageInfo> packageInfoList)
        {
            string strFailResult = string.Empty;
            picLoading.Visible = true;
            Thread thread = new Thread(
                () =>
                {
                    List<TempPackage> tp = new List<TempPackage>();
                    foreach (PackageInfo item in packageInfoList)
                    {
                        TempPackage tempPack = new TempPackage();
                        tempPack.packId = item.PackId;
                        tempPack.tenderId = Constants.tenderId;
                        tp.Add(tempPack); 
                    }
                    string jsonPackage = JsonResolveTool.Serialize(tp);
                    // strFailResult is captured by both lambdas, so the reason set through ref
                    // here is the one the UI-side handler shows.
                    bool resultValue = FrmMainControl.Manager.RemovePackage(jsonPackage, ref strFailResult);

                    MethodInvoker HandleRemoveResult = new MethodInvoker(
                           () =>
                           {
                               // On failure nothing is removed. On success the packages leave both
                               // the checked list and the shared list, and the rest are
                               // renumbered: Orders 1, 2, 3 with the second deleted become 1, 2.
                               if (!resultValue)        //删除失败
                               {
                                   FrmMessage.Show("删除包件异常，" + strFailResult);
                                   LogHelper.WriteLog("删除包件异常，" + strFailResult);
                               }
                               else
                               {
                                   foreach (PackageInfo item in packageInfoList)
                                   {
                                       _checkedPackageList.Remove(item);
                                       if (Constants.packageInfoList != null && Constants.packageInfoList.Contains(item))
                                       {
                                           Constants.packageInfoList.Remove(item);
                                       }
                                   }
                                   int index = 1;
                                   // Falls back to an empty list so renumbering does nothing when
                                   // the shared list is null.
                                   foreach (var item in Constants.packageInfoList ?? new List<PackageInfo>())
                                   {
                                       item.Order = index++;
                                   }
                                   olvPackList.SetObjects(Constants.packageInfoList);      //显示列表
                               }
                               picLoading.Visible = false;
                           }
                       );
                    // Loops until the control's handle exists, then Invoke runs the result handler
                    // on the UI thread and waits for it before the thread ends.
                    while (true)
                    {
                        if (this.IsHandleCreated)
                        {
                            this.Invoke(HandleRemoveResult);
                            break;
                        }
                    }
                })
            { IsBackground = true };
            thread.Start();
        }
        #endregion


        /// <summary>
        /// 编辑或删除标段
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvPackList_CellClick(object sender, CellClickEventArgs e)
        {
            try
            {
                // Returns when the click is outside a row, or when UserData is null because no
                // operate link was hit.
                if (e.Item == null || e.Item.RowObject == null) return;
                if (e.HitTest.UserData == null) return;
                var packageInfo = e.Item.RowObject as PackageInfo;
                switch ((OperateTypeEnum)e.HitTest.UserData)
                {
                    case OperateTypeEnum.Edit:              //编辑
                    {
                        // The dialog receives the existing package. On OK the whole list is
                        // reloaded from the service rather than patched locally.
                        FrmOperateBidSection frmOperateBidSection = new FrmOperateBidSection(packageInfo);
                        frmOperateBidSection.ResavePackInfoEvent -= new EventHandler(ResavePackInfoEvent);
                        frmOperateBidSection.ResavePackInfoEvent += new EventHandler(ResavePackInfoEvent);
                        if (frmOperateBidSection.ShowDialog() == DialogResult.OK)
                        {
                            RefreshData();
                        }
                    }
                        break;
                    case OperateTypeEnum.Delete:            //删除
                        DialogResult dialogResult = FrmMessage.Show("确定要删除该标段（包）？", FrmMessageType.OKCancel);
                        if (dialogResult == DialogResult.OK)
                        {
                            // Rebinding here does not yet remove the row; it disappears only when
                            // AsyncRemovePackage's success handler rebinds after the service call.
                            olvPackList.SetObjects(Constants.packageInfoList);      //显示列表
                            List<PackageInfo> packageInfoList = new List<PackageInfo>();
                            packageInfoList.Add(packageInfo);
                            // Wrapped in a one-item list so a single delete takes the same path as
                            // a batch delete.
                            AsyncRemovePackage(packageInfoList);
                        }
                        break;
                }

            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("操作标段异常，", ex);
            }
        }
        private void ResavePackInfoEvent(object sender, EventArgs e)
        {
            
        }

        private void olvPackList_CellOver(object sender, CellOverEventArgs e)
        {
            // Shows a hand cursor over either operate link and the default cursor anywhere else.
            if (e.HitTest.UserData != null)
            {
                OperateTypeEnum flagType = (OperateTypeEnum)e.HitTest.UserData;
                switch (flagType)
                {
                    case OperateTypeEnum.Edit:
                    case OperateTypeEnum.Delete:
                        ((ObjectListView)sender).Cursor = Cursors.Hand;
                        break;
                }
            }
            else
            {
                ((ObjectListView)sender).Cursor = Cursors.Default;
            }
        }
        
        private void btnNew_Click_Event(object sender, MouseEventArgs e)
        {

            // A null package opens the dialog in create mode, as opposed to the edit path, which
            // passes the row's package.
            FrmOperateBidSection frmOperateBidSection = new FrmOperateBidSection(null);
            if (frmOperateBidSection.ShowDialog() == DialogResult.OK)
            {
                RefreshData();
            }
        }

        private void llbReturn_Click(object sender, EventArgs e)
        {
            if (OnReturnPackageMainForm != null)
            {
                // Raised with null sender and arguments, so handlers cannot rely on either.
                OnReturnPackageMainForm(null, null);
            }
        }
        private void btnDelete_Click_Event(object sender, MouseEventArgs e)
        {
            // Returns without a message when nothing is loaded; a message is shown only when
            // packages exist but none is ticked.
            if (Constants.packageInfoList == null || Constants.packageInfoList.Count == 0)
                return;
            if (_checkedPackageList.Count == 0)
            {
                FrmMessage.Show("请选择需要删除的标段");
                return;
            }

            DialogResult dialogResult = FrmMessage.Show("确定要删除选择的标段项？", FrmMessageType.OKCancel);
            if (dialogResult == DialogResult.OK)
            {
                // Passes a copy because the success handler removes each given package from
                // _checkedPackageList while looping over the list it was given.
                AsyncRemovePackage(new List<PackageInfo>(_checkedPackageList));
            }
        }

        /// <summary>
        /// 标段选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void olvPackList_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (e.Item == null)
                return;

            PackageInfo packageInfo = ((OLVListItem)e.Item).RowObject as PackageInfo;
            // Flips the flag on every event rather than reading e.Item.Checked. The Contains
            // checks below keep the checked list free of duplicates and missing-item removals.
            packageInfo.IsSelected = !packageInfo.IsSelected;

            if (packageInfo.IsSelected)
            {
                if (!_checkedPackageList.Contains(packageInfo))
                {
                    _checkedPackageList.Add(packageInfo);
                }
            }
            else
            {
                if (_checkedPackageList.Contains(packageInfo))
                {
                    _checkedPackageList.Remove(packageInfo);
                }
            }
        }
    }

    /// <summary>
    /// One entry in the JSON array sent to RemovePackage, pairing a package id with the current
    /// tender id.
    /// </summary>
    public class TempPackage
    {
        public string packId;
        public string tenderId;
    }
}
