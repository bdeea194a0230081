/*
 * A WinForms user control that lists bidder qualification requirements in an ObjectListView,
 * configured by a mode string either to show rows with edit and delete links or to let the user
 * tick rows. Loading, saving and deleting each run the service call on a new background thread,
 * show the loading picture meanwhile, then use Invoke to run the result handling on the UI thread.
 * After a successful save or delete the control calls QueryAction so the host can reload the grid.
 * A qualification type dictionary is fetched once and reused to fill type names and to seed the
 * edit dialog. Ticked rows collect in SelectedBidderQualificationList, which every reload resets
 * to null.
 */
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManage.Properties;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManageService.Model;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using FrmAddQualification = WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Bulletin.FrmAddQualification;
namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Invitation
{
    public partial class CtrlQualificationOlvList : UserControl
    {
        /// <summary>
        /// Columns are kept in fields so InitOlvList can attach a renderer to one and remove
        /// another depending on the mode.
        /// </summary>
        private OLVColumn _colSelect;
        private OLVColumn _colOrder;
        private OLVColumn _colQualificationRequirement;
        private OLVColumn _colQualificationType;
        private OLVColumn _colOption;
        /// <summary>
        /// Type dictionary, loaded lazily by the two list methods on their first call; it stays
        /// null until then, or after a failed load, in which case the next load tries again.
        /// </summary>
        public QualificationInitInfo _qualificationInitInfo;

        /// <summary>
        /// Rows the user has ticked, in the order they were ticked; it is null after each reload
        /// until the first tick.
        /// </summary>
        public List<BidderQualification> SelectedBidderQualificationList { get; set; }

        //查询列表
        public Action QueryAction;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="model">01=展示，02=选择，03=便捷录入</param>
        public CtrlQualificationOlvList(string model)
        {
            // InitializeComponent must run first, because InitOlvList adds columns to
            // olvQualificationList and passes headerFormatStyle, both created there.
            InitializeComponent();
            InitOlvList(model);
        }

        /// <summary>
        /// 初始化列表
        /// </summary>
        private void InitOlvList(string model)
        {
            //创建列
            olvQualificationList.Columns.Add(_colSelect = FrmMainControl.Manager.SetOlvColumn("选择", "", false, 50, HorizontalAlignment.Center, headerFormatStyle));//选择项
            // The second argument matches a BidderQualification property, such as Order, which the
            // load and save code fills in; the select column above has an empty one and carries
            // only the check box.
            olvQualificationList.Columns.Add(_colOrder = FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50, HorizontalAlignment.Center, headerFormatStyle));
            olvQualificationList.Columns.Add(_colQualificationRequirement = FrmMainControl.Manager.SetOlvColumn("资格要求", "QualificationRequirement", true, 100, HorizontalAlignment.Left, headerFormatStyle));
            olvQualificationList.Columns.Add(_colQualificationType = FrmMainControl.Manager.SetOlvColumn("资质类型", "QualificationName", false, 110, HorizontalAlignment.Center, headerFormatStyle));
            olvQualificationList.Columns.Add(_colOption = FrmMainControl.Manager.SetOlvColumn("操作", "Option", false, 100, HorizontalAlignment.Center, headerFormatStyle));


            // The flag renderer draws the [修改] and [删除] links in the option column; the hit-test
            // UserData that CellOver and CellClick read is cast to OperateTypeEnum to tell which
            // link is under the mouse.
            var flags = new FlagRendererEx();

            flags.Add(OperateTypeEnum.Edit, Resources.Transparent, "[修改]", Constants.Const_BackColor_StepSelected);
            flags.Add(OperateTypeEnum.Delete, Resources.Transparent, "[删除]", Constants.Const_BackColor_StepSelected);
            _colOption.Renderer = flags;
            //列点击事件
            _colOption.AspectGetter = delegate (object x)
            {
                // Every row returns both flags combined, so each row shows both links whatever its
                // data.
                return OperateTypeEnum.Delete | OperateTypeEnum.Edit;
            };
            // "01" shows rows with their links and no check boxes, "02" offers check boxes without
            // links, and "03" is "02" plus an immediate load of the template library; any other
            // string keeps all five columns and the designer's single-click cell editing.
            if (model == "01")
            {
                olvQualificationList.CellEditActivation = ObjectListView.CellEditActivateMode.None;
                olvQualificationList.CheckBoxes = false;
                olvQualificationList.Columns.Remove(_colSelect);
            }
            else if (model == "02")
            {
                olvQualificationList.CellEditActivation = ObjectListView.CellEditActivateMode.None;
                olvQualificationList.CheckBoxes = true;
                olvQualificationList.Columns.Remove(_colOption);
            }
            else if (model == "03")
            {
                olvQualificationList.CellEditActivation = ObjectListView.CellEditActivateMode.None;
                olvQualificationList.CheckBoxes = true;
                olvQualificationList.Columns.Remove(_colOption);

                // This runs inside the constructor, before the control has a window handle; the
                // worker thread waits for IsHandleCreated before it calls Invoke.
                AsyncListQuoteBidderQualificationTemplate();
            }

            // Styling is applied after the mode has removed its column, so it covers only the
            // columns that remain.
            FrmMainControl.Manager.SetOlvStyle(olvQualificationList);
        }

        /// <summary>
        /// 新增资格要求
        /// </summary>
        public void AddItem(List<BidderQualification> bidderQualificationList)
        {
            // Numbering and saving happen in AsyncSaveBidderQualificationInfo; the grid is
            // refreshed only through QueryAction once the save succeeds.
            AsyncSaveBidderQualificationInfo(bidderQualificationList);
        }

        /// <summary>
        /// Appends the new items after the rows already shown and saves the whole combined list,
        /// not just the new items.
        /// </summary>
        private void AsyncSaveBidderQualificationInfo(List<BidderQualification> bidderQualificationList)
        {
            string lInfo = string.Empty;
            picLoadingQualificationList.Visible = true;

            List<BidderQualification> temp;
            // Objects is null when nothing has been set yet, so numbering then starts at 1.
            if (olvQualificationList.Objects == null)
            {
                temp = new List<BidderQualification>();
            }
            else
            {
                temp = olvQualificationList.Objects as List<BidderQualification>;
            }
            for (int i = 0; i < bidderQualificationList.Count; i++)
            {
                // Numbering continues after the existing rows: with 3 rows and 2 new items, the
                // new items get SortNo "4" and "5" and Order 4 and 5.
                bidderQualificationList[i].SortNo = (temp.Count + 1 + i).ToString() ?? "";
                bidderQualificationList[i].Order = temp.Count + 1 + i;
            }
            temp.AddRange(bidderQualificationList);

            new Thread(() =>
            {
                var res = FrmMainControl.Manager.SaveBidderQualificationInfo(temp, ref lInfo);

                MethodInvoker action = () =>
                {
                    picLoadingQualificationList.Visible = false;
                    if (!res)
                    {
                        // On failure, the items appended by AddRange are removed again from the
                        // end of temp, so a retry numbers them from the same point.
                        temp.RemoveRange(temp.Count - bidderQualificationList.Count, bidderQualificationList.Count);
                        FrmMessage.Show("保存资格要求异常，" + lInfo);
                        LogHelper.WriteLog("保存资格要求失败异常，" + lInfo);
                        return;
                    }

                    // The grid is not updated here; the host's QueryAction, if set, reloads it
                    // from the server.
                    if (QueryAction != null)
                        QueryAction();

                };
                // The loop repeats until the handle exists; Invoke then runs the action on the UI
                // thread and waits for it, after which the worker thread ends.
                while (true)
                {
                    // Make sure the control's Handle is created before calling Invoke.
                    if (IsHandleCreated)
                    {
                        // Invoke method on thread that created control's Handle.
                        Invoke(action);
                        return;
                    }
                }

            })
            { IsBackground = true }.Start();
        }

        /// <summary>
        /// 查询投标人资格要求列表
        /// </summary>
        public void AsyncListBidderQualification(string bulletinId, string packId, string stageId, string tenderId)
        {
            string lInfo = string.Empty;
            // The loading picture stays visible until the UI-thread action hides it, on both the
            // success and the failure path.
            picLoadingQualificationList.Visible = true;
            new Thread(() =>
            {
                // The dictionary is fetched only while it is still null; a failure is only logged,
                // and rows then keep their QualificationName as returned.
                if (_qualificationInitInfo == null)
                {
                    _qualificationInitInfo = FrmMainControl.Manager.GetTenderQualificationInitInfo(ref lInfo);
                    if (_qualificationInitInfo == null)
                    {
                        LogHelper.WriteLog("查询资格要求字典异常，" + lInfo);
                    }
                }
                //获取已录入的投标人资料
                List<BidderQualification> bidderQualificationList = FrmMainControl.Manager.ListBidderQualificationInvitation(bulletinId,
                packId, stageId, tenderId, ref lInfo);

                MethodInvoker action = () =>
                {
                    //获取列值
                    picLoadingQualificationList.Visible = false;
                    // Null from the service means the call failed; an empty list is not an error
                    // and simply clears the grid.
                    if (bidderQualificationList == null)
                    {
                        FrmMessage.Show("获取投标人资格要求信息列表异常，" + lInfo);
                        LogHelper.WriteLog("获取投标人资格要求信息列表异常，" + lInfo);
                        return;
                    }

                    var list = bidderQualificationList;
                    // Order is renumbered from 1 in the order the service returned the rows, e.g.
                    // three rows get 1, 2, 3, and each QualificationType code is looked up by
                    // Typecode to set the display name; codes with no match keep their existing
                    // name.
                    int order = 1;
                    foreach (var item in list)
                    {
                        item.Order = order++;
                        if (_qualificationInitInfo != null && _qualificationInitInfo.TypeList != null)
                        {
                            var typeItem = _qualificationInitInfo.TypeList.Find(x => x.Typecode == item.QualificationType);
                            if (typeItem != null)
                            {
                                item.QualificationName = typeItem.Typename;
                            }
                        }
                    }

                    // SetObjects replaces all rows and their check state, so the selection list is
                    // reset to null to match the empty set of ticks.
                    olvQualificationList.SetObjects(list);
                    SelectedBidderQualificationList = null;
                };
                while (true)
                {
                    // Make sure the control's Handle is created before calling Invoke.
                    if (IsHandleCreated)
                    {
                        // Invoke method on thread that created control's Handle.
                        Invoke(action);
                        return;
                    }
                }
            })
            { IsBackground = true }.Start();
        }

        /// <summary>
        /// 查询资格库列表
        /// </summary>
        public void AsyncListQuoteBidderQualificationTemplate()
        {
            // Works like AsyncListBidderQualification, but reads the shared template library with
            // no bulletin, pack, stage or tender filter.
            string lInfo = string.Empty;
            picLoadingQualificationList.Visible = true;
            new Thread(() =>
            {
                if (_qualificationInitInfo == null)
                {
                    _qualificationInitInfo = FrmMainControl.Manager.GetTenderQualificationInitInfo(ref lInfo);
                    if (_qualificationInitInfo == null)
                    {
                        LogHelper.WriteLog("查询资格要求字典异常，" + lInfo);
                    }
                }
                //获取资格库列表
                List<BidderQualification> dataList = FrmMainControl.Manager.ListQuoteBidderQualificationTemplate(ref lInfo);

                MethodInvoker action = () =>
                {
                    //获取列值
                    picLoadingQualificationList.Visible = false;
                    if (dataList == null)
                    {
                        FrmMessage.Show("获取资格库列表异常，" + lInfo);
                        LogHelper.WriteLog("获取资格库列表异常，" + lInfo);
                        return;
                    }
                    int order = 1;
                    foreach (var item in dataList)
                    {
                        item.Order = order++;
                        if (_qualificationInitInfo != null && _qualificationInitInfo.TypeList != null)
                        {
                            var typeItem = _qualificationInitInfo.TypeList.Find(x => x.Typecode == item.QualificationType);
                            if (typeItem != null)
                            {
                                item.QualificationName = typeItem.Typename;
                            }
                        }
                    }
                    olvQualificationList.SetObjects(dataList);
                    SelectedBidderQualificationList = null;
                };
                while (true)
                {
                    // Make sure the control's Handle is created before calling Invoke.
                    if (IsHandleCreated)
                    {
                        // Invoke method on thread that created control's Handle.
                        Invoke(action);
                        return;
                    }
                }
            })
            { IsBackground = true }.Start();
        }

        private void olvQualificationList_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // The row object is the BidderQualification that was set through SetObjects.
            var item = (e.Item as OLVListItem).RowObject as BidderQualification;
            if (e.Item.Checked)
            {
                // The list is created on the first tick, because every reload sets it back to
                // null.
                if (SelectedBidderQualificationList == null)
                {
                    SelectedBidderQualificationList = new List<BidderQualification>();
                }
                SelectedBidderQualificationList.Add(item);
            }
            else
            {
                // Unchecking removes the row's object from the list; List.Remove takes the first
                // entry that compares equal to it.
                SelectedBidderQualificationList.Remove(item);
            }
        }

        /// <summary>
        /// 删除资格要求
        /// </summary>
        public void DeleteItem(string qualificationId)
        {
            // The grid is refreshed through QueryAction after the server confirms the deletion.
            AsyncRemoveBidderQualificationByQualificationId(qualificationId);
        }

        /// <summary>
        /// Deletes on the server by qualification id; the grid itself is left as it is, and a
        /// successful delete hands over to QueryAction.
        /// </summary>
        private void AsyncRemoveBidderQualificationByQualificationId(string qualificationId)
        {
            string lInfo = string.Empty;
            picLoadingQualificationList.Visible = true;
            new Thread(() =>
            {
                var res = FrmMainControl.Manager.RemoveBidderQualificationByQualificationId(qualificationId, ref lInfo);

                MethodInvoker action = () =>
                {
                    picLoadingQualificationList.Visible = false;
                    if (!res)
                    {
                        FrmMessage.Show("删除资格要求异常，" + lInfo);
                        LogHelper.WriteLog("删除资格要求异常，" + lInfo);
                        return;
                    }

                    if (QueryAction != null)
                        QueryAction();

                };
                while (true)
                {
                    // Make sure the control's Handle is created before calling Invoke.
                    if (IsHandleCreated)
                    {
                        // Invoke method on thread that created control's Handle.
                        Invoke(action);
                        return;
                    }
                }

            })
            { IsBackground = true }.Start();
        }

        private void olvQualificationList_CellOver(object sender, CellOverEventArgs e)
        {
            // The cursor becomes a hand only over an Edit or Delete flag; any other place,
            // including cells without UserData, sets the arrow.
            if (e.HitTest.UserData != null)
            {
                if ((OperateTypeEnum)e.HitTest.UserData == OperateTypeEnum.Edit ||
                    (OperateTypeEnum)e.HitTest.UserData == OperateTypeEnum.Delete)
                {
                    (sender as ObjectListView).Cursor = Cursors.Hand;
                }
                else
                {
                    (sender as ObjectListView).Cursor = Cursors.Arrow;
                }
            }
            else
            {
                (sender as ObjectListView).Cursor = Cursors.Arrow;
            }
        }

        private void olvQualificationList_CellClick(object sender, CellClickEventArgs e)
        {
            // Clicks on empty space below the rows, or on rows without an object, are ignored.
            if (e.Item == null || e.Item.RowObject == null) return;

            // Any exception thrown while handling the click is caught and discarded, so the click
            // then has no further effect.
            try
            {
                var data = (e.Item.RowObject as BidderQualification);

                if (e.HitTest.UserData != null)
                {
                    switch ((OperateTypeEnum)e.HitTest.UserData)
                    {
                        case OperateTypeEnum.Edit:
                            // The edit dialog gets the row and the type dictionary; on OK, the
                            // dialog's _bidderQualification is saved on its own through
                            // AsyncSaveData.
                            FrmAddQualification frmEdit = new FrmAddQualification(data, _qualificationInitInfo);
                            if (frmEdit.ShowDialog(this) == DialogResult.OK)
                            {
                                AsyncSaveData(frmEdit._bidderQualification);
                            }
                            break;
                        case OperateTypeEnum.Delete:
                            // Deletion needs the user to confirm; only OK goes on to delete by the
                            // row's Id.
                            DialogResult result = FrmMessage.Show("此操作将永久删除该记录, 是否继续?", "提示", FrmMessageType.Tips);
                            if (result == DialogResult.OK)
                                AsyncRemoveBidderQualificationByQualificationId(data.Id);
                            break;

                    }
                }
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// 保存资格要求
        /// </summary>
        /// <param name="bidderQualification"></param>
        public void AsyncSaveData(BidderQualification bidderQualification)
        {
            // Saves a single record, unlike AsyncSaveBidderQualificationInfo, which saves the
            // whole list; a successful save calls QueryAction to reload.
            string lInfo = string.Empty;
            picLoadingQualificationList.Visible = true;
            new Thread(() =>
            {
                var res = FrmMainControl.Manager.SaveSingleBidderQualificationInfo(bidderQualification, ref lInfo);

                MethodInvoker action = () =>
                {
                    picLoadingQualificationList.Visible = false;
                    if (!res)
                    {
                        FrmMessage.Show("保存资格要求异常，" + lInfo);
                        LogHelper.WriteLog("保存资格要求异常，" + lInfo);
                        return;
                    }

                    // This call has no null check, unlike the other success paths, so the host is
                    // expected to set QueryAction before an edit is saved.
                    QueryAction();

                };
                while (true)
                {
                    // Make sure the control's Handle is created before calling Invoke.
                    if (IsHandleCreated)
                    {
                        // Invoke method on thread that created control's Handle.
                        Invoke(action);
                        return;
                    }
                }

            })
            { IsBackground = true }.Start();
        }

        /// <summary>
        /// 固化实际控件数量
        /// </summary>
        /// <returns></returns>
        public int ItemCount()
        {
            //奇怪的控件列表控件 0行也会返回List<object>
            List<BidderQualification> listItems = null;
            // A null Objects counts as zero rows.
            if (olvQualificationList.Objects == null)
            {
                listItems = new List<BidderQualification>();
            }
            else
            {
                listItems = olvQualificationList.Objects as List<BidderQualification>;
            }
            // The result counts the rows shown, including any not yet saved.
            return listItems.Count;
        }
    }
}
