/*
 * Shows the suppliers invited to a tender in one of two modes, picked by a server flag: one flat
 * supplier list, or a list of packs that each carry their own supplier list. RefreshData starts a
 * background thread that asks whether the project is split into packs. That thread switches which
 * list and the header button are visible, loads the matching data and binds it on the UI thread
 * through InvokeIfAlive. Adding or removing suppliers changes only the in-memory lists. Nothing
 * reaches the server until Save, which in pack mode merges every pack's suppliers into
 * _supplierList and posts them all as one JSON payload.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManage.BusinessLogic.Interface;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.UserControls;
using WELRITEC.ProjectManageService.Model;
using WELRITEC.JsonHelper;
using ObjectListViewEx;
using Comm.Library;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.InvitationLetter
{
    public partial class CtrlInvitationList : UserControl, IOperate
    {
        /// <summary>
        /// Rows of the flat list. In pack mode Save overwrites it with the combined suppliers of
        /// all packs. It starts empty, so the select button and Save can use it before any load
        /// finishes.
        /// </summary>
        private List<InvitationSupplierInfo> _supplierList = new List<InvitationSupplierInfo>();

        /// <summary>
        /// Stays null until a pack-mode load succeeds. Save refuses to run while it, or any pack's
        /// supplier list, is null.
        /// </summary>
        private List<PackSupplierInfo> _packSupplierInfoList;

        /// <summary>
        /// Set on the background thread from the server's answer. Save reads it to decide how to
        /// build the payload. It is false until a load sets it.
        /// </summary>
        private bool _isPack;
        /// <summary>
        /// Cleared and refilled with the current supplier ids each time the select button opens
        /// FrmSupplierList.
        /// </summary>
        private List<string> ids = new List<string>();

        public CtrlInvitationList()
        {
            InitializeComponent();
            // Columns are added after InitializeComponent, because the list views must already
            // exist.
            InitializeInviterListContainer();
            InitializePackSupplierListContainer();
        }
        /// <summary>
        /// Returns at once; the loading and binding happen later on a background thread.
        /// </summary>
        public void RefreshData()
        {
            GetPrjPackStatus();
        }

        private void GetPrjPackStatus()
        {
            // One string is shared by every manager call on the thread; each call writes its
            // message into it through ref.
            string info = string.Empty;
            new Thread(() =>
             {
                 string isPack = FrmMainControl.Manager.QueryTenderProjectIsPack(Constants.tenderProjectInfo.Id, ref info);
                 // Any answer other than "01", including null, selects the flat mode.
                 _isPack = isPack == "01";
                 InvokeIfAlive(new MethodInvoker(() =>
                 {
                     // Both list views fill pnlContent at the same spot, so only the one for the
                     // current mode is shown. The select button is hidden in pack mode.
                     pnlHead.Visible = !_isPack;
                     olvInviterList.Visible = !_isPack;
                     olvPackSupplierList.Visible = _isPack;

                 }));
                 if (!_isPack)
                 {
                     _supplierList = FrmMainControl.Manager.QueryInvitationSupplierList(Constants.invitationId, Constants.packInfo.StageId, ref info);
                     // On failure the list is reset to empty so that later clicks and Save see an
                     // empty list rather than null, and the grid keeps its old rows.
                     if (_supplierList == null)
                     {
                         _supplierList = new List<InvitationSupplierInfo>();
                         FrmMessage.Show("获取供应商列表信息异常，" + info);
                         LogHelper.WriteLog("获取供应商列表信息异常，" + info);
                         return;
                     }
                     // Pre-increment from 0 numbers three suppliers 1, 2, 3.
                     int index = 0;
                     foreach (var supplier in _supplierList)
                     {
                         supplier.Order = ++index;
                     }
                     InvokeIfAlive(new MethodInvoker(() =>
                      {
                          olvInviterList.SetObjects(_supplierList);
                      }));
                 }
                 else
                 {
                     _packSupplierInfoList = FrmMainControl.Manager.ListInvitationSupplierRoster(Constants.invitationId, ref info);
                     // On failure the field stays null, which makes Save refuse to save.
                     if (_packSupplierInfoList == null)
                     {
                         FrmMessage.Show("获取包件供应商列表信息异常，" + info);
                         LogHelper.WriteLog("获取包件供应商列表信息异常，" + info);
                         return;
                     }
                     // Post-increment from 1 gives the same 1, 2, 3 numbering as the flat list.
                     var index = 1;
                     foreach (var packSupplier in _packSupplierInfoList)
                     {
                         packSupplier.Order = index++;
                         // Makes one more server call per pack, so 4 packs cost 5 calls in all. A
                         // null result leaves that pack's list null, which blocks Save.
                         packSupplier.InvitationSupplierInfoList = FrmMainControl.Manager.QueryInvitationSupplierList(Constants.invitationId, packSupplier.StageId, ref info);
                     }
                     InvokeIfAlive(new MethodInvoker(() =>
                     {
                         olvPackSupplierList.SetObjects(_packSupplierInfoList);
                     }));
                 }
             })
            { IsBackground = true }.Start();
        }

        /// <summary>
        /// Marshals an action to the UI thread and waits for it, because Invoke is synchronous. It
        /// does nothing once the control is disposed or before its handle exists. If the control is
        /// disposed between the check and the call, the exception is swallowed and the update is
        /// dropped.
        /// </summary>
        private void InvokeIfAlive(MethodInvoker action)
        {
            if (IsDisposed || !IsHandleCreated) return;
            try
            {
                Invoke(action);
            }
            catch (System.ObjectDisposedException)
            {
            }
            catch (System.InvalidOperationException)
            {
            }
        }

        private void InitializeInviterListContainer()
        {
            olvInviterList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50, HorizontalAlignment.Center, headerFormatStyle));
            olvInviterList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("投标人名称", "SupplierName", true, 100, HorizontalAlignment.Left, headerFormatStyle));
            olvInviterList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("联系人", "LinkName", false, 150, HorizontalAlignment.Left, headerFormatStyle));
            olvInviterList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("联系电话", "LinkTel", false, 150, HorizontalAlignment.Center, headerFormatStyle));
            olvInviterList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("邮箱", "Email", false, 150, HorizontalAlignment.Center, headerFormatStyle));
            FlagRendererEx deleteRenderer = new FlagRendererEx();
            // Each row shows the text "[移除]" for OperateTypeEnum.Delete. The click and hover
            // handlers read e.HitTest.UserData, and the click handler casts it to OperateTypeEnum.
            deleteRenderer.Add(OperateTypeEnum.Delete, WELRITEC.ProjectManage.Properties.Resources.Transparent, "[移除]", Constants.Const_BackColor_StepSelected);
            OLVColumn deleteColumn = new OLVColumn
            {
                Text = "操作",
                Width = 80,
                MinimumWidth = 80,
                FillsFreeSpace = false,
                IsEditable = false,
                HeaderTextAlign = HorizontalAlignment.Center,
                HeaderFormatStyle = headerFormatStyle,
                TextAlign = HorizontalAlignment.Center,
                Renderer = deleteRenderer
            };
            // Returns Delete for every row, so every supplier gets a remove link.
            deleteColumn.AspectGetter = delegate (object x) { return OperateTypeEnum.Delete; };
            olvInviterList.Columns.Add(deleteColumn);
            FrmMainControl.Manager.SetOlvStyle(olvInviterList);
        }

        private void InitializePackSupplierListContainer()
        {
            olvPackSupplierList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50, HorizontalAlignment.Center, headerFormatStyle));
            olvPackSupplierList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标段（包）编号", "PackNo", false, 200, HorizontalAlignment.Left, headerFormatStyle));
            olvPackSupplierList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标段（包）名称", "PackName", true, 100, HorizontalAlignment.Left, headerFormatStyle));
            FlagRendererEx operateRenderer = new FlagRendererEx();
            // Two links are registered, but the aspect getter below picks only one of them for
            // each row.
            operateRenderer.Add(OperateTypeEnum.Edit, Properties.Resources.Transparent, "[邀请供应商]", Constants.Const_BackColor_StepSelected);
            operateRenderer.Add(OperateTypeEnum.Enter, Properties.Resources.Transparent, "[已选供应商]", Constants.Const_BackColor_StepSelected);
            OLVColumn deleteColumn = new OLVColumn
            {
                Text = "操作",
                Width = 200,
                MinimumWidth = 200,
                FillsFreeSpace = false,
                IsEditable = false,
                HeaderTextAlign = HorizontalAlignment.Center,
                HeaderFormatStyle = headerFormatStyle,
                TextAlign = HorizontalAlignment.Center,
                Renderer = operateRenderer
            };
            // Reads Constants.InvitationType each time a row is drawn: "02" shows the Enter link
            // "[已选供应商]", and any other value shows the Edit link "[邀请供应商]".
            deleteColumn.AspectGetter = delegate (object x) { if (Constants.InvitationType == "02") { return OperateTypeEnum.Enter; } else { return OperateTypeEnum.Edit; } };
            olvPackSupplierList.Columns.Add(deleteColumn);
            FrmMainControl.Manager.SetOlvStyle(olvPackSupplierList);
        }


        #region IOperate 成员
        /// <summary>
        /// Always passes, so the checks are left to Save.
        /// </summary>
        public bool IsValid()
        {
            return true;
        }

        public bool Save()
        {
            string info = string.Empty;
            if (_isPack)
            {
                // Saving before the background load finishes, or after it failed, would send a
                // partial list, so the save is refused.
                if (_packSupplierInfoList == null || _packSupplierInfoList.Any(x => x.InvitationSupplierInfoList == null))
                {
                    FrmMessage.Show("包件供应商列表未加载完成，无法保存");
                    return false;
                }
                // Clearing first means repeated saves rebuild the list from the packs instead of
                // appending duplicates.
                _supplierList.Clear();
                foreach (var item in _packSupplierInfoList)
                {
                    _supplierList.AddRange(item.InvitationSupplierInfoList);
                }
            }
            InvitationSupplierSaveParamater paramater = new InvitationSupplierSaveParamater
            {
                invitationId = Constants.invitationId,
                invitationSupplierInfoDtos = _supplierList
            };
            // In flat mode the payload is the grid's own list, including rows added or removed
            // since the last load.
            string json = JsonResolveTool.Serialize(paramater);
            bool ret = FrmMainControl.Manager.InvitationSupplierSave(json, ref info);

            // On failure a message is shown and logged, and false is returned so the caller can
            // stop. The in-memory lists are kept as they are.
            if (!ret)
            {
                FrmMessage.Show("保存邀请供应商信息失败，" + info);
                LogHelper.WriteLog("保存邀请供应商信息失败，" + info);
            }
            return ret;
        }
        #endregion


        private void btnSelBidder_Click_Event(object sender, MouseEventArgs e)
        {
            ids.Clear();
            foreach (var item in _supplierList)
            {
                ids.Add(item.SupplierId);
            }
            // Receives the ids of the suppliers already on the list.
            FrmSupplierList frm = new FrmSupplierList(ids);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Each chosen department becomes a supplier for the current pack and stage from
                // Constants.packInfo. The new suppliers are added after the existing ones.
                foreach (var item in frm._deptList)
                {
                    InvitationSupplierInfo supplier = new InvitationSupplierInfo();
                    supplier.InvitationId = Constants.invitationId;
                    supplier.SupplierName = item.DepartName;
                    supplier.LinkName = item.LinkerName;
                    supplier.LinkTel = item.MobilePhone;
                    supplier.Email = item.Email;
                    supplier.SupplierId = item.Id;
                    supplier.PackId = Constants.packInfo.PackId;
                    supplier.StageId = Constants.packInfo.StageId;
                    supplier.TenderId = Constants.tenderProjectInfo.Id;
                    _supplierList.Add(supplier);
                }
                // Renumbers the whole list so new rows continue the sequence; two new rows after
                // three existing ones get 4 and 5.
                int index = 0;
                foreach (var supplier in _supplierList)
                {
                    supplier.Order = ++index;
                }
                olvInviterList.SetObjects(_supplierList);
            }
        }

        /// <summary>
        /// Shows a hand cursor only over a cell that carries an operation, which here is the remove
        /// link.
        /// </summary>
        private void olvInviterList_CellOver(object sender, CellOverEventArgs e)
        {
            if (e.HitTest.UserData != null)
            {
                (sender as ObjectListView).Cursor = Cursors.Hand;
            }
            else
            {
                (sender as ObjectListView).Cursor = Cursors.Default;
            }
        }

        private void olvInviterList_CellClick(object sender, CellClickEventArgs e)
        {
            // Clicks on empty space or on a row without data are ignored.
            if (e.Item == null || e.Item.RowObject == null) return;
            InvitationSupplierInfo invitationSupplier = e.Item.RowObject as InvitationSupplierInfo;
            if (e.HitTest.UserData != null)
            {
                OperateTypeEnum operate = (OperateTypeEnum)e.HitTest.UserData;
                switch (operate)
                {
                    case OperateTypeEnum.Delete:
                        RemoveSupplier(invitationSupplier);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Removes the first matching entry and renumbers the rest; removing the 2nd of three rows
        /// leaves 1, 2.
        /// </summary>
        private void RemoveSupplier(InvitationSupplierInfo invitationSupplier)
        {
            _supplierList.Remove(invitationSupplier);
            int index = 0;
            foreach (var item in _supplierList)
            {
                item.Order = ++index;
            }
            olvInviterList.SetObjects(_supplierList);
        }

        /// <summary>
        /// Edits happen on the pack's own supplier list. The pack grid is not rebound, because its
        /// rows show no supplier data.
        /// </summary>
        private void olvPackSupplierList_CellClick(object sender, CellClickEventArgs e)
        {
            if (e.Item == null || e.Item.RowObject == null) return;
            PackSupplierInfo packSupplier = e.Item.RowObject as PackSupplierInfo;
            if (e.HitTest.UserData != null)
            {
                OperateTypeEnum operate = (OperateTypeEnum)e.HitTest.UserData;
                switch (operate)
                {
                    case OperateTypeEnum.Edit:
                        // This local ids list hides the field of the same name and holds only the
                        // ids of this pack's suppliers.
                        List<string> ids = packSupplier.InvitationSupplierInfoList.Select(x => x.SupplierId).ToList();
                        FrmSupplierList frm = new FrmSupplierList(ids);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            foreach (var item in frm._deptList)
                            {
                                InvitationSupplierInfo supplier = new InvitationSupplierInfo();
                                supplier.InvitationId = Constants.invitationId;
                                supplier.SupplierName = item.DepartName;
                                supplier.LinkName = item.LinkerName;
                                supplier.LinkTel = item.MobilePhone;
                                supplier.Email = item.Email;
                                supplier.SupplierId = item.Id;
                                // New suppliers take the PackId and StageId of the clicked pack,
                                // not of Constants.packInfo, so Save files them under that pack.
                                supplier.PackId = packSupplier.PackId;
                                supplier.StageId = packSupplier.StageId;
                                supplier.TenderId = Constants.tenderProjectInfo.Id;
                                packSupplier.InvitationSupplierInfoList.Add(supplier);
                            }
                        }
                        break;
                    case OperateTypeEnum.Enter:
                        // The pack is passed by ref together with a flag that is true when
                        // InvitationType is "02". The form is disposed explicitly, because a form
                        // shown with ShowDialog is not disposed when it closes.
                        FrmSelectedSupplierList frm2 = new FrmSelectedSupplierList(ref packSupplier, Constants.InvitationType == "02");
                        frm2.ShowDialog();
                        frm2.Dispose();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Same cursor rule as the flat list: a hand over an operation link, and the default cursor
        /// anywhere else.
        /// </summary>
        private void olvPackSupplierList_CellOver(object sender, CellOverEventArgs e)
        {
            if (e.HitTest.UserData != null)
            {
                (sender as ObjectListView).Cursor = Cursors.Hand;
            }
            else
            {
                (sender as ObjectListView).Cursor = Cursors.Default;
            }
        }
    }
}
