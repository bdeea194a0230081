/*
 * A user control that lists bidder qualification requirements in an ObjectListView and saves,
 * edits and deletes them through FrmMainControl.Manager. The mode string passed to the constructor
 * decides which columns stay, whether rows get checkboxes and whether the template library loads
 * at once. Every server call runs on a background thread, and the result is marshalled back to the
 * UI thread with Invoke once the control's handle exists. Saves and deletes do not change the rows
 * themselves; on success they call QueryAction so the owner can reload the list. The cached
 * dictionary in _qualificationInitInfo fills each row's QualificationName and is passed to the
 * edit dialog, and SelectedBidderQualificationList tracks checked rows and is reset to null on
 * each load.
 */
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManageService.Model;


namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin
{
    public partial class CtrlQualificationOlvList : UserControl
    {
        //选择列
        private OLVColumn _colSelect;
        //序号列
        private OLVColumn _colOrder;
        //资格要求列
        private OLVColumn _colQualificationRequirement;
        //资质类型列
        private OLVColumn _colQualificationType;
        //操作列
        private OLVColumn _colOption;
        //已勾选的资格要求
        public List<BidderQualification> SelectedBidderQualificationList { get; set; }

        //下拉选项集合缓存
        public QualificationInitInfo _qualificationInitInfo = null;

        /// <summary>
        /// Callback run on the UI thread after a successful save or delete; when it is null, the
        /// list is not refreshed after those operations.
        /// </summary>
        public Action QueryAction = null;

        public CtrlQualificationOlvList(string model)
        {
            InitializeComponent();
            // InitOlvList adds columns to olvQualificationList and uses headerFormatStyle, both
            // created by InitializeComponent, so this call must come second.
            InitOlvList(model);
        }
        /// <summary>
        /// 初始化列表
        /// </summary>
        private void InitOlvList(string model)
        { 
            //选择列
            _colSelect = FrmMainControl.Manager.SetOlvColumn("选择", "", false, 50, HorizontalAlignment.Center, headerFormatStyle);
            this.olvQualificationList.Columns.Add(_colSelect); 

            //序号列
            _colOrder = FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50, HorizontalAlignment.Center, headerFormatStyle);
            this.olvQualificationList.Columns.Add(_colOrder);

            //资格要求列
            _colQualificationRequirement = FrmMainControl.Manager.SetOlvColumn("资格要求", "QualificationRequirement", true, 100, HorizontalAlignment.Left, headerFormatStyle);
            this.olvQualificationList.Columns.Add(_colQualificationRequirement);

            //资质类型列
            _colQualificationType = FrmMainControl.Manager.SetOlvColumn("资质类型", "QualificationName", false, 110, HorizontalAlignment.Center, headerFormatStyle);
            this.olvQualificationList.Columns.Add(_colQualificationType);

            //操作
            _colOption = FrmMainControl.Manager.SetOlvColumn("操作", "Option", false, 100, HorizontalAlignment.Center, headerFormatStyle);
            this.olvQualificationList.Columns.Add(_colOption);
            // The Option column draws a flag for each registered operation; CellOver and CellClick
            // read the flag under the mouse back from HitTest.UserData as an OperateTypeEnum.
            FlagRendererEx flagRendererEx = new FlagRendererEx();
            flagRendererEx.Add(OperateTypeEnum.Edit, Properties.Resources.Transparent, "[修改]", Constants.Const_BackColor_StepSelected);
            flagRendererEx.Add(OperateTypeEnum.Delete, Properties.Resources.Transparent, "[删除]", Constants.Const_BackColor_StepSelected);
            _colOption.Renderer = flagRendererEx;
            // Every row returns the same flag set, so each row shows both [修改] and [删除]; View is
            // included but has no entry registered in this renderer.
            _colOption.AspectGetter = delegate (object x) {
                return OperateTypeEnum.View | OperateTypeEnum.Edit | OperateTypeEnum.Delete;
            };
            olvQualificationList.HeaderMaximumHeight = 40;

            // "01" is read-only with no checkboxes and drops the select column; "02" adds
            // checkboxes and drops the option column; "03" is the same as "02" and also starts the
            // template load. Any other value keeps all five columns and the designer's
            // single-click cell editing.
            if (model == "01")
            { 
                //不可编辑
                olvQualificationList.CellEditActivation = ObjectListView.CellEditActivateMode.None;
                olvQualificationList.CheckBoxes = false;

                this.olvQualificationList.Columns.Remove(_colSelect);
            }
            else if (model == "02")
            { 
                //不可编辑
                olvQualificationList.CellEditActivation = ObjectListView.CellEditActivateMode.None;
                //列表支持checkbox选择效果
                olvQualificationList.CheckBoxes = true; 
                this.olvQualificationList.Columns.Remove(_colOption);
            }
            else if (model == "03")
            { 
                //不可编辑
                olvQualificationList.CellEditActivation = ObjectListView.CellEditActivateMode.None; 
                //列表支持checkbox选择效果
                olvQualificationList.CheckBoxes = true;  
                this.olvQualificationList.Columns.Remove(_colOption);
                //加载模板库的列表
                AsyncListQuoteBidderQualificationTemplate();
            }
            FrmMainControl.Manager.SetOlvStyle(olvQualificationList, 28, 28);
        }
        #region 增加报价人资格要求

        /// <summary>
        /// Only persists; the new rows appear once QueryAction reloads from the server.
        /// </summary>
        public void AddItem(List<BidderQualification> bidderQualificationList)
        {
            AsyncSaveBidderQualificationInfo(bidderQualificationList);
        }

        private void AsyncSaveBidderQualificationInfo(List<BidderQualification> bidderQualificationList)
        {
            List<BidderQualification> temp;
            string lInfo = string.Empty;
            this.picLoadingQualificationList.Visible = true;
            if (olvQualificationList.Objects == null)
            {
                temp = new List<BidderQualification>();
            }
            else
            {
                // The shown objects are copied into a new list, so the save sends the existing
                // rows plus the new ones without changing the collection the view holds.
                temp = new List<BidderQualification>(olvQualificationList.Objects as List<BidderQualification>);
            }
            // New items are numbered after the existing rows. Example: with 3 rows shown and 2
            // added, they get SortNo "4" and "5" and Order 4 and 5.
            for (int i = 0; i < bidderQualificationList.Count; i++)
            { 
                bidderQualificationList[i].SortNo = (temp.Count + i + 1).ToString() ?? "";
                bidderQualificationList[i].Order = temp.Count + i + 1; 
            } 
            temp.AddRange(bidderQualificationList);
            // lInfo is captured by the closure and filled by ref on the worker thread, so the UI
            // delegate can read the error text after the call returns.
            new Thread(() =>
            {
                var res = FrmMainControl.Manager.SaveBidderQualificationInfo(temp, ref lInfo);
                // Runs on the UI thread: hides the loading image, then either reports the failure
                // or asks the owner to requery.
                MethodInvoker method = new MethodInvoker(() =>
                {
                    this.picLoadingQualificationList.Visible = false;
                    if (!res)
                    {
                        FrmMessage.Show("保存资格要求异常，" + lInfo);
                        LogHelper.WriteLog("保存资格要求失败异常，" + lInfo);
                    }
                    else
                    {
                        if (QueryAction != null)
                        {
                            QueryAction();
                        }
                    }
                });
                // Invoke needs a window handle, so the thread spins until one exists; Invoke then
                // blocks until the UI delegate finishes, and the thread ends.
                while (true)
                    if (IsHandleCreated)
                    {
                        this.Invoke(method);
                        return;
                    }
            })
            { IsBackground = true }.Start();
        }
        #endregion

        #region 加载投标人资格要求
        /// <summary>
        /// 加载投标人资格要求到列表
        /// </summary>
        public void AsyncListBidderQualification(string bulletinId, string packId, string stageId, string tenderId)
        {
            string lInfo = string.Empty;
            this.picLoadingQualificationList.Visible = true;
            new Thread(() =>
            {
                // The dictionary is fetched only once per control. A failed fetch leaves it null,
                // so the next load tries again, and rows keep the QualificationName they arrived
                // with.
                if (_qualificationInitInfo == null)
                {
                    _qualificationInitInfo = FrmMainControl.Manager.GetTenderQualificationInitInfo( ref lInfo);
                    if (_qualificationInitInfo == null)
                    {
                        LogHelper.WriteLog("查询资格要求字典异常，" + lInfo);
                    }
                }
                List<BidderQualification> bidderQualificationList = null;
                // When TenderOrgMethod is "00" the plain query is used, otherwise the invitation
                // variant; either one yielding null is treated as failure in the UI delegate.
                if (Constants.tenderProjectInfo.TenderOrgMethod == "00")
                    bidderQualificationList = FrmMainControl.Manager.ListBidderQualification(bulletinId, packId, stageId, tenderId, ref lInfo);
                else
                    bidderQualificationList = FrmMainControl.Manager.ListBidderQualificationInvitation(bulletinId, packId, stageId, tenderId, ref lInfo);
                 
                MethodInvoker method = new MethodInvoker(() =>
                {
                    this.picLoadingQualificationList.Visible = false;
                    if (bidderQualificationList == null)
                    {
                        FrmMessage.Show("获取投标人资格要求信息列表异常，" + lInfo);
                        LogHelper.WriteLog("获取投标人资格要求信息列表异常，" + lInfo);
                    }
                    else
                    {
                        // Order is renumbered from 1 in the order the server returned, and the
                        // type name comes from the first TypeList entry whose Typecode equals the
                        // row's QualificationType.
                        int count = 1;
                        foreach (BidderQualification bidderQualification in bidderQualificationList)
                        {
                            bidderQualification.Order = count++;
                            if (_qualificationInitInfo != null && _qualificationInitInfo.TypeList != null)
                            {
                                TypeItem typeItem = _qualificationInitInfo.TypeList.Find(delegate (TypeItem x) { return x.Typecode == bidderQualification.QualificationType; });
                                if (typeItem != null)
                                {
                                    bidderQualification.QualificationName = typeItem.Typename;
                                }
                            }
                        }
                        // The rows are replaced, and the checked selection is cleared to null; the
                        // ItemChecked handler rebuilds it as rows are checked again.
                        this.olvQualificationList.SetObjects(bidderQualificationList);
                        this.SelectedBidderQualificationList = null;
                    } 
                }); 
                while (true)
                    if (IsHandleCreated)
                    {
                        this.Invoke(method);
                        return;
                    }
            })
            { IsBackground = true }.Start();
        }

        /// <summary>
        /// 加载资格要求模板库到列表
        /// </summary>
        public void AsyncListQuoteBidderQualificationTemplate()
        {
            // Same flow as AsyncListBidderQualification, but it loads the template library with no
            // bulletin or package filter; mode "03" calls it from the constructor.
            string lInfo = string.Empty;
            this.picLoadingQualificationList.Visible = true;
            new Thread(() =>
            {
                if (_qualificationInitInfo == null)
                {
                    _qualificationInitInfo = FrmMainControl.Manager.GetTenderQualificationInitInfo( ref lInfo);
                    if (_qualificationInitInfo == null)
                    {
                        LogHelper.WriteLog("查询资格要求字典异常，" + lInfo);
                    }
                }
                // Runs on the worker thread after the dictionary step, so type names can be filled
                // in once the results reach the UI thread.
                List<BidderQualification> dataList = FrmMainControl.Manager.ListQuoteBidderQualificationTemplate( ref lInfo); 

                MethodInvoker method = new MethodInvoker(() =>
                {
                    this.picLoadingQualificationList.Visible = false;
                    if (dataList == null)
                    {
                        FrmMessage.Show("获取资格库列表异常，" + lInfo);
                        LogHelper.WriteLog("获取资格库列表异常，" + lInfo);
                    }
                    else
                    {
                        int count = 1;
                        foreach (BidderQualification bidderQualification in dataList)
                        {
                            bidderQualification.Order = count++;
                            if (_qualificationInitInfo != null && _qualificationInitInfo.TypeList != null)
                            {
                                TypeItem typeItem = _qualificationInitInfo.TypeList.Find(delegate (TypeItem x) { return x.Typecode == bidderQualification.QualificationType; });
                                if (typeItem != null)
                                {
                                    bidderQualification.QualificationName = typeItem.Typename;
                                }
                            }

                        }
                        this.olvQualificationList.SetObjects(dataList);
                        this.SelectedBidderQualificationList = null;
                    }

                }); 
                while (true)
                    if (IsHandleCreated)
                    {
                        this.Invoke(method);
                        return;
                    }
            })
            { IsBackground = true }.Start();
        }
        #endregion

        /// <summary>
        /// Keeps SelectedBidderQualificationList in step with the checkboxes. The list is created
        /// on the first check, each check appends the row object, and each uncheck removes it.
        /// </summary>
        private void olvQualificationList_ItemChecked(object sender, ItemCheckedEventArgs e)
        { 
            BidderQualification data = ((OLVListItem)e.Item).RowObject as BidderQualification;
            if (e.Item.Checked)
            {
                if (SelectedBidderQualificationList == null)
                {
                    SelectedBidderQualificationList = new List<BidderQualification>();
                }
                SelectedBidderQualificationList.Add(data);
            }
            else
            {
                SelectedBidderQualificationList.Remove(data);
            }
        }

        /// <summary>
        /// Deletes on the server by id; the row stays in the view until QueryAction reloads the
        /// list.
        /// </summary>
        public void DeleteItem(string qualificationId)
        {
            AsyncRemoveBidderQualificationByQualificationId(qualificationId);
        }
        private void AsyncRemoveBidderQualificationByQualificationId(string qualificationId)
        {
            string lInfo = string.Empty;
            // The loading image stays visible until the UI delegate hides it, whether the delete
            // succeeds or fails.
            this.picLoadingQualificationList.Visible = true;
            new Thread(() =>
            {
                var res = FrmMainControl.Manager.RemoveBidderQualificationByQualificationId(qualificationId, ref lInfo); 
                MethodInvoker method = new MethodInvoker(() =>
                {
                    this.picLoadingQualificationList.Visible = false;
                    if (!res)
                    {
                        FrmMessage.Show("删除资格要求异常，" + lInfo);
                        LogHelper.WriteLog("删除资格要求异常，" + lInfo);
                    }
                    else
                    {
                        if (QueryAction != null)
                        {
                            QueryAction();
                        }
                    }
                });
                while (true)
                    if (IsHandleCreated)
                    {
                        this.Invoke(method);
                        return;
                    }
            })
            { IsBackground = true }.Start();
        }

        #region 修改 删除
        /// <summary>
        /// Shows a hand cursor only over an Edit or Delete flag; any other cell, or empty UserData,
        /// gets the arrow.
        /// </summary>
        private void olvQualificationList_CellOver(object sender, CellOverEventArgs e)
        {
            if (e.HitTest.UserData != null)
            {
                if ((OperateTypeEnum)e.HitTest.UserData == OperateTypeEnum.Edit || (OperateTypeEnum)e.HitTest.UserData == OperateTypeEnum.Delete)
                {
                    ((ObjectListView)sender).Cursor = Cursors.Hand;
                }
                else
                {
                    ((ObjectListView)sender).Cursor = Cursors.Arrow;
                }
            }
            else
            {
                ((ObjectListView)sender).Cursor = Cursors.Arrow;
            }
        }
        /// <summary>
        /// Handles clicks on the Option flags. Clicks with no row or row object are ignored, and
        /// any exception in the handler is logged and shown instead of escaping to the list view.
        /// </summary>
        private void olvQualificationList_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.Item == null || e.Item.RowObject == null)
                return;
            try
            {
                BidderQualification bidderQualification = e.Item.RowObject as BidderQualification;
                if (e.HitTest.UserData != null)
                {
                    switch ((OperateTypeEnum)e.HitTest.UserData)
                    {
                        case OperateTypeEnum.Edit:
                            // The edit dialog gets the row and the cached dictionary; that
                            // dictionary is null if no load has fetched it yet.
                            FrmAddQualification frm = new FrmAddQualification(bidderQualification, _qualificationInitInfo);
                            if (frm.ShowDialog(this) == DialogResult.OK)
                            {
                                // Only an OK result saves, using the dialog's
                                // _bidderQualification; the dialog is disposed after either
                                // result.
                                AsyncSaveData(frm._bidderQualification);
                            } 
                            frm.Dispose();
                            break;
                        case OperateTypeEnum.Delete:
                            // Deletion goes ahead only when the confirm dialog returns Yes; the
                            // row's Id is passed to the same background delete that DeleteItem
                            // uses.
                            DialogResult result = FrmMessage.Show("此操作将永久删除该记录, 是否继续?", "提示", FrmMessageType.Confirm);
                            if (result == DialogResult.Yes)
                                AsyncRemoveBidderQualificationByQualificationId(bidderQualification.Id);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("资格要求操作异常，" + ex.Message);
                FrmMessage.Show("资格要求操作异常，" + ex.Message);
            }
        }
         
        /// <summary>
        /// Saves one record with SaveSingleBidderQualificationInfo, unlike AddItem, which sends the
        /// whole list; on success it calls QueryAction to reload.
        /// </summary>
        public void AsyncSaveData(BidderQualification bidderQualification)
        {
            string lInfo = string.Empty;
            this.picLoadingQualificationList.Visible = true;
            new Thread(() =>
            {
                // Runs on the worker thread; res and lInfo are read by the UI delegate only after
                // this call has returned.
                var res = FrmMainControl.Manager.SaveSingleBidderQualificationInfo(bidderQualification, ref lInfo);
                MethodInvoker method = new MethodInvoker(() =>
                {
                    this.picLoadingQualificationList.Visible = false;
                    if (!res)
                    {
                        FrmMessage.Show("保存资格要求异常，" + lInfo);
                        LogHelper.WriteLog("保存资格要求异常，" + lInfo);
                    }
                    else
                    {
                        if (QueryAction != null)
                        {
                            this.QueryAction();
                        }
                    }
                });
                // Same wait as the other workers: spin until the handle exists, then Invoke and
                // end the thread.
                while (true)
                    if (IsHandleCreated)
                    {
                        this.Invoke(method);
                        return;
                    }
            })
            { IsBackground = true }.Start();
        }
        #endregion

        /// <summary>
        /// Returns 0 when the view has no objects set; otherwise it returns the count of the list
        /// the view currently holds.
        /// </summary>
        public int ItemCount()
        {
            List<WELRITEC.ProjectManageService.Model.BidderQualification> lBidderQualifications = null;
            if (olvQualificationList.Objects == null)
            {
                lBidderQualifications = new List<WELRITEC.ProjectManageService.Model.BidderQualification>();
            }
            else
            {
                lBidderQualifications = olvQualificationList.Objects as List<WELRITEC.ProjectManageService.Model.BidderQualification>;
            }
            return lBidderQualifications.Count;
        }
    }
}
