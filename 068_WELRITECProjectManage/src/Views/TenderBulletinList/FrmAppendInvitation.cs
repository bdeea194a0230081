/*
 * Lets the user append suppliers to an existing invitation, in one of two modes picked when the
 * data loads. RefreshData asks on a background thread whether the tender is split into packs. On
 * the UI thread it then either shows the invited suppliers above an empty editable list, or loads
 * each pack's supplier list into olvPackSupplierList. In the plain mode, the add button and each
 * row's remove link edit _selectedSupplierList. In the split mode, row links edit each
 * PackSupplierInfo's own list, while _dicPackSupplierList keeps the lists as loaded. Submit sends
 * the new suppliers with the invitation id; success or Back raises OnReturnInvitationListForm.
 */
using Comm.Library;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.Properties;
using WELRITEC.ProjectManage.Views.ProjectManage.Tendering.InvitationLetter;
using WELRITEC.ProjectManageService.Model;
using WELRITEC.JsonHelper;
using ObjectListViewEx;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace WELRITEC.ProjectManage.Views.TenderBulletinList
{
    public partial class FrmAppendInvitation : Form
    {
        /// <summary>
        /// 已邀请供应商集合
        /// </summary>
        List<AddTenderInvitationSupplierDetailedVo> _invitedSupplierList;
        /// <summary>
        /// 已选供应商集合
        /// </summary>
        List<InvitationSupplierInfo> _selectedSupplierList = new List<InvitationSupplierInfo>();
        /// <summary>
        /// Supplier ids handed to the picker by the add button; the field is cleared and refilled
        /// on each click.
        /// </summary>
        List<string> ids = new List<string>();

        /// <summary>
        /// 包件供应商列表
        /// </summary>
        private List<PackSupplierInfo> _packSupplierInfoList;
        /// <summary>
        /// Keyed by PackId, holding the supplier list each pack had when RefreshData loaded it;
        /// submit and the pack row clicks compare against it to tell loaded suppliers from ones
        /// added here. A PackId repeated in the roster makes Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        Dictionary<string, List<InvitationSupplierInfo>> _dicPackSupplierList = new Dictionary<string, List<InvitationSupplierInfo>>();

        /// <summary>
        /// 返回事件
        /// </summary>
        public EventHandler OnReturnInvitationListForm;
        /// <summary>
        /// 是否分包
        /// </summary>
        private bool _isPack;
        /// <summary>
        /// Columns for both lists are built once here, although RefreshData later shows only one of
        /// them. The button colours set in code replace the ones from InitializeComponent.
        /// </summary>
        public FrmAppendInvitation()
        {
            InitializeComponent();
            btnAddInviter.BackColor = Constants.Const_Color_Blue;
            btnSubmit.BackColor = Constants.Const_Color_Blue;
            InitializeSupplierListContainer();
            InitializePackSupplierListContainer();
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public void RefreshData()
        {
            // Shared by every service call in the load; the calls write their error text into it
            // through ref.
            string lInfo = string.Empty;
            picLoading.Visible = true;
            //通过异步加载数据
            Thread t = new Thread(new ThreadStart(delegate
            {
                // Only this query runs on the worker thread; everything inside the Invoke delegate
                // below runs on the UI thread.
                string result = FrmMainControl.Manager.QueryTenderProjectIsPack(Constants.tenderId, ref lInfo);
                // Only the exact result "00" selects the plain mode; any other value, null
                // included, selects the pack mode.
                _isPack = result == "00" ? false : true;
                // Invoke needs a live window handle, so the load stops quietly if the form was
                // closed or never shown.
                if (this.IsDisposed || !this.IsHandleCreated) return;
                // The form can still close between the check above and Invoke. An
                // ObjectDisposedException is swallowed, and an InvalidOperationException is
                // swallowed only when the form is gone; otherwise it is rethrown on the worker
                // thread.
                try
                {
                // Invoke blocks the worker until the delegate finishes, so the roster and per-pack
                // queries below also run on the UI thread.
                this.Invoke(new MethodInvoker(delegate
                {
                    // The add button and editable list belong to the plain mode; the pack list
                    // replaces them in the split mode.
                    btnAddInviter.Visible = !_isPack;
                    olvSupplierList.Visible = !_isPack;
                    olvPackSupplierList.Visible = _isPack;
                    if (!_isPack)
                    {

                        // Must run before the preview is built, because the preview is given
                        // _invitedSupplierList.
                        GetAddTenderInvitationSupplierDetailed();

                        CtrlSelectedSupplierListPreview ctrlSelectedSupplierListPreview = new CtrlSelectedSupplierListPreview();
                        ctrlSelectedSupplierListPreview.RefreshData(_invitedSupplierList);
                        FrmMainControl.Manager.EmbedControl(ctrlSelectedSupplierListPreview, pnlSelectedSupplierList);

                        olvSupplierList.ClearObjects();
                    }
                    else
                    {
                        // A null roster means the query failed; the log entry is written and
                        // nothing else loads, but the spinner is still hidden below.
                        _packSupplierInfoList = FrmMainControl.Manager.ListInvitationSupplierRoster(Constants.invitationId, ref lInfo);
                        if (_packSupplierInfoList == null)
                        {
                            LogHelper.WriteLog("查询邀请函的包件信息异常，" + lInfo);
                        }
                        else
                        {
                            CtrlSelectePackSupplierListPreview ctrlInviterSupplierList = new CtrlSelectePackSupplierListPreview();
                            ctrlInviterSupplierList.RefreshData(Constants.invitationId);
                            FrmMainControl.Manager.EmbedControl(ctrlInviterSupplierList, pnlSelectedSupplierList);
                            // Rows are numbered in roster order from 1; three packs get Order 1, 2
                            // and 3.
                            int i = 1;

                            _dicPackSupplierList = new Dictionary<string, List<InvitationSupplierInfo>>();
                            foreach (PackSupplierInfo packSupplierInfo in _packSupplierInfoList)
                            {
                                packSupplierInfo.Order = i++;
                                // Suppliers are queried by StageId but stored under PackId.
                                packSupplierInfo.InvitationSupplierInfoList = FrmMainControl.Manager.QueryInvitationSupplierList(Constants.invitationId, packSupplierInfo.StageId, ref lInfo);
                                // The dictionary stores the same list object the row holds. The
                                // row's list is replaced in olvPackSupplierList_CellClick, so
                                // later additions never reach this snapshot.
                                _dicPackSupplierList.Add(packSupplierInfo.PackId, packSupplierInfo.InvitationSupplierInfoList);
                            }
                            olvPackSupplierList.SetObjects(_packSupplierInfoList);
                        }
                    }
                    // Reached in both branches, including a failed roster query.
                    picLoading.Visible = false;
                }));
                }
                catch (ObjectDisposedException) { }
                catch (InvalidOperationException) { if (!this.IsDisposed && this.IsHandleCreated) throw; }
            }));

            // A background thread does not keep the process alive if the application exits during
            // the load.
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// 获取邀请供应商列表
        /// </summary>
        private void GetAddTenderInvitationSupplierDetailed()
        {
            string lInfo = string.Empty;
            // May be null when the query fails; the add button skips a null list.
            _invitedSupplierList = FrmMainControl.Manager.GetAddTenderInvitationSupplierDetailed(Constants.invitationId, ref lInfo);
        }

        #region EditableSupplierList

        /// <summary>
        /// 初始化供应商列表容器
        /// </summary>
        private void InitializeSupplierListContainer()
        {
            //投标序号
            olvSupplierList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50, HorizontalAlignment.Center, headerFormatStyle));
            //供应商名称
            olvSupplierList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("投标人名称", "SupplierName", true, 200, HorizontalAlignment.Left, headerFormatStyle));
            //联系人
            olvSupplierList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("联系人", "LinkName", false, 150, HorizontalAlignment.Left, headerFormatStyle));
            //联系电话
            olvSupplierList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("联系电话", "LinkTel", false, 150, HorizontalAlignment.Center, headerFormatStyle));
            //邮箱
            olvSupplierList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("邮箱", "Email", false, 150, HorizontalAlignment.Center, headerFormatStyle));
            //操作
            OLVColumn olvColumnOperation = new OLVColumn()
            {
                Text = "操作",
                Width = 100,
                MinimumWidth = 100,
                FillsFreeSpace = false,
                IsEditable = false,
                HeaderTextAlign = HorizontalAlignment.Center,
                HeaderFormatStyle = headerFormatStyle,
                TextAlign = HorizontalAlignment.Center
            };

            // Draws a remove link in the operation cell; a click on it reports Delete through the
            // hit test's UserData.
            FlagRendererEx flagRenderer = new FlagRendererEx();
            flagRenderer.Add(OperateTypeEnum.Delete, Resources.Transparent, "移除", Constants.Const_BackColor_StepSelected);

            olvColumnOperation.Renderer = flagRenderer;
            // Every row gets the same Delete value, so every row shows the remove link.
            olvColumnOperation.AspectGetter = x => OperateTypeEnum.Delete;
            olvSupplierList.Columns.Add(olvColumnOperation);
            FrmMainControl.Manager.SetOlvStyle(olvSupplierList, 30, 30);
        }

        /// <summary>
        /// 初始化包件供应商列表容器
        /// </summary>
        private void InitializePackSupplierListContainer()
        {
            //投标序号
            olvPackSupplierList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50, HorizontalAlignment.Center, headerFormatStyle));
            //包件编号
            olvPackSupplierList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标段（包）编号", "PackNo", false, 200, HorizontalAlignment.Left, headerFormatStyle));
            //标段包名称
            olvPackSupplierList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标段（包）名称", "PackName", true, 200, HorizontalAlignment.Left, headerFormatStyle));

            //操作
            OLVColumn olvColumnOperation = new OLVColumn()
            {
                Text = "操作",
                Width = 180,
                MinimumWidth = 180,
                FillsFreeSpace = false,
                IsEditable = false,
                HeaderTextAlign = HorizontalAlignment.Center,
                HeaderFormatStyle = headerFormatStyle,
                TextAlign = HorizontalAlignment.Center
            };

            // Two links per pack row: Edit opens the supplier picker for that pack, Enter shows
            // the suppliers chosen for it.
            FlagRendererEx flagRenderer = new FlagRendererEx();
            flagRenderer.Add(OperateTypeEnum.Edit, Resources.Transparent, "[邀请供应商]", Constants.Const_BackColor_StepSelected);
            flagRenderer.Add(OperateTypeEnum.Enter, Resources.Transparent, "[已选供应商]", Constants.Const_BackColor_StepSelected);
            olvColumnOperation.Renderer = flagRenderer;
            // Both values are combined so the renderer can draw both links;
            // olvPackSupplierList_CellClick learns which one was hit from HitTest.UserData.
            olvColumnOperation.AspectGetter = x => OperateTypeEnum.Edit | OperateTypeEnum.Enter;
            olvPackSupplierList.Columns.Add(olvColumnOperation);
            FrmMainControl.Manager.SetOlvStyle(olvPackSupplierList, 30, 30);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Listeners get null for both sender and arguments, so no data travels with the event.
            if (OnReturnInvitationListForm != null) OnReturnInvitationListForm(null, null);
        }

        private void btnSubmit_Click_Event(object sender, MouseEventArgs e)
        {
            // Any answer other than OK leaves the form and the lists untouched.
            DialogResult result = FrmMessage.Show("确认提交？", FrmMessageType.AckMessage);
            if (result == DialogResult.OK)
            {
                string lInfo = string.Empty;
                // In the plain mode, _selectedSupplierList is sent exactly as the add and remove
                // actions left it.
                if (_isPack)
                {
                    // Rebuilt on every submit so a second attempt after a failed save does not
                    // send each supplier twice. Each pack contributes only the suppliers its row
                    // list holds beyond those loaded for it.
                    _selectedSupplierList.Clear();
                    // A failed roster load leaves _packSupplierInfoList null, which here yields no
                    // suppliers.
                    foreach (PackSupplierInfo packSupplierInfo in _packSupplierInfoList ?? new List<PackSupplierInfo>())
                    {
                        List<InvitationSupplierInfo> loaded;
                        // Example: pack P loaded with A and B. Clicking a link on P first trims
                        // its list to empty, then the picker adds C, so {C} minus {A, B} sends C.
                        // A pack never clicked still shares the loaded list and contributes
                        // nothing. A pack with no loaded entry contributes its whole list.
                        if (_dicPackSupplierList.TryGetValue(packSupplierInfo.PackId, out loaded) && loaded != null)
                            _selectedSupplierList.AddRange(packSupplierInfo.InvitationSupplierInfoList.Except(loaded));
                        else
                            _selectedSupplierList.AddRange(packSupplierInfo.InvitationSupplierInfoList);
                    }
                }
                var model = new InvitationSupplierSaveParamater()
                {
                    invitationId = Constants.invitationId,                                        //邀请函 ID
                    invitationSupplierInfoDtos = _selectedSupplierList,                 // 供应商列表
                };

                string multipartVO = JsonResolveTool.Serialize(model);

                // The save reports only success or failure; the error text left in lInfo is not
                // shown.
                var invitationApply = FrmMainControl.Manager.InvitationAppendSupplierSave(multipartVO, ref lInfo);

                // On failure the form stays open with its lists intact, so the user can submit
                // again.
                if (invitationApply)
                {
                    FrmMessage.Show("保存成功");
                    if (OnReturnInvitationListForm != null)
                        OnReturnInvitationListForm(null, null);
                }
                else
                    FrmMessage.Show("保存失败");
            }
        }

        private void btnAddInviter_Click_Event(object sender, MouseEventArgs e)
        {
            // Without clearing, ids from earlier clicks would pile up in the field.
            ids.Clear();

            // The add button is visible only in the non-split branch, where RefreshData has filled
            // _invitedSupplierList. If that list is null, it is skipped.
            if (_invitedSupplierList != null)
            foreach (AddTenderInvitationSupplierDetailedVo item in _invitedSupplierList)
            {
                ids.Add(item.SupplierId);
            }
            ids.AddRange(_selectedSupplierList.Select(x => x.SupplierId));
            // The picker receives the ids already on the invitation and those appended in this
            // session.
            FrmSupplierList form = new FrmSupplierList(ids);
            // Only an OK result merges the picks; any other result leaves the list and view
            // unchanged.
            if (form.ShowDialog() == DialogResult.OK)
            {
                foreach (var dep in form._deptList)
                {
                    InvitationSupplierInfo o = new InvitationSupplierInfo();
                    o.InvitationId = Constants.invitationId;
                    o.OrgCode = dep.OrgCode;
                    o.Address = dep.Address;
                    o.SupplierName = dep.DepartName;
                    o.LinkName = dep.LinkerName;
                    o.LinkTel = dep.MobilePhone;
                    o.Email = dep.Email;
                    o.SupplierId = dep.Id;
                    // Empty pack and stage ids mark plain-mode suppliers, unlike the pack rows,
                    // which fill both.
                    o.PackId = "";
                    o.StageId = "";
                    _selectedSupplierList.Add(o);
                }

                // Renumbers the whole list so Order stays contiguous after appends; two existing
                // rows plus one pick give 1, 2, 3.
                int i = 0;
                foreach (var po in _selectedSupplierList)
                {
                    po.Order = ++i;
                }

                olvSupplierList.SetObjects(_selectedSupplierList);
            }
        }

        private void olvSupplierList_CellClick(object sender, CellClickEventArgs e)
        {
            //单击操作项
            if (e.Item == null || e.Item.RowObject == null) return;
            // The as-cast gives null for a row of another type; List.Remove of null then simply
            // returns false.
            InvitationSupplierInfo selectedEntity = e.Item.RowObject as InvitationSupplierInfo;
            // Clicks whose hit test carries no flag value, outside the remove link, do nothing.
            if (e.HitTest.UserData != null)
            {
                switch ((OperateTypeEnum)e.HitTest.UserData)
                {
                    case OperateTypeEnum.Delete:
                        DialogResult result = FrmMessage.Show("确认移除此供应商？", FrmMessageType.AckMessage);
                        if (result == DialogResult.OK)
                        {
                            // Remove takes out the first entry equal to the clicked row;
                            // renumbering after removing the second of three rows gives 1, 2.
                            _selectedSupplierList.Remove(selectedEntity);
                            int i = 0;
                            foreach (var po in _selectedSupplierList)
                            {
                                po.Order = ++i;
                            }

                            olvSupplierList.SetObjects(_selectedSupplierList);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        private void olvSupplierList_CellOver(object sender, CellOverEventArgs e)
        {
            // Uses the same UserData test as the click handler, so the hand cursor shows exactly
            // where a click will act.
            if (e.HitTest.UserData != null)
            {
                ((ObjectListView)sender).Cursor = Cursors.Hand;
            }
            else
            {
                ((ObjectListView)sender).Cursor = Cursors.Default;
            }
        }

        private void olvPackSupplierList_CellClick(object sender, CellClickEventArgs e)
        {
            // Any failure in the dialogs or list handling is logged instead of escaping the event
            // handler.
            try
            {
                //单击操作项
                if (e.Item == null || e.Item.RowObject == null) return;
                PackSupplierInfo selectedEntity = e.Item.RowObject as PackSupplierInfo;
                if (e.HitTest.UserData != null)
                {
                    // Runs for either link, before the switch. The first click on a pack finds its
                    // list is still the loaded one and replaces it with a new empty list, which
                    // keeps the loaded snapshot in the dictionary unchanged. Later clicks remove
                    // nothing that was added here.
                    if (_dicPackSupplierList != null)
                    {
                        foreach (KeyValuePair<string, List<InvitationSupplierInfo>> item in _dicPackSupplierList)
                        {
                            if (item.Key == selectedEntity.PackId)
                            {
                                selectedEntity.InvitationSupplierInfoList = selectedEntity.InvitationSupplierInfoList.Except(item.Value).ToList();
                            }
                        }
                    }
                    switch ((OperateTypeEnum)e.HitTest.UserData)
                    {
                        case OperateTypeEnum.Edit:
                            //打开邀请供应商的子页面
                            List<string> ids = new List<string>();
                            //添加邀请的供应商
                            if (_dicPackSupplierList != null)
                            {
                                foreach (KeyValuePair<string, List<InvitationSupplierInfo>> item in _dicPackSupplierList)
                                {
                                    if (item.Key == selectedEntity.PackId)
                                    {
                                        // Replaces the local ids, which hides the field of the
                                        // same name, with the suppliers loaded for this pack.
                                        ids = item.Value.Select(x => x.SupplierId).ToList();
                                    }
                                }
                            }
                            //添加本次新增的供应商
                            if (selectedEntity.InvitationSupplierInfoList != null)
                            {
                                // Adds this session's picks; loaded A, B plus an earlier pick C
                                // give the picker A, B, C.
                                ids.AddRange(selectedEntity.InvitationSupplierInfoList.Select(x => x.SupplierId).ToList());
                            }
                            FrmSupplierList frmSupplierList = new FrmSupplierList(ids);
                            if (frmSupplierList.ShowDialog() == DialogResult.OK)
                            {
                                foreach (var dep in frmSupplierList._deptList)
                                {
                                    InvitationSupplierInfo o = new InvitationSupplierInfo();
                                    o.InvitationId = Constants.invitationId;
                                    o.SupplierName = dep.DepartName;
                                    o.LinkName = dep.LinkerName;
                                    o.LinkTel = dep.MobilePhone;
                                    o.Email = dep.Email;
                                    o.SupplierId = dep.Id;
                                    o.PackId = selectedEntity.PackId;
                                    o.StageId = selectedEntity.StageId;
                                    o.TenderId = Constants.tenderProjectInfo.Id;
                                    // Goes into the row's own list, which after the trimming above
                                    // is separate from the dictionary's snapshot, so submit counts
                                    // it as new.
                                    selectedEntity.InvitationSupplierInfoList.Add(o);
                                }
                            }
                            break;
                        case OperateTypeEnum.Enter:
                            FrmSelectedSupplierList frmSelectedSupplierList = new FrmSelectedSupplierList(ref selectedEntity, false);
                            frmSelectedSupplierList.ShowDialog();
                            // A form shown with ShowDialog is not disposed when it closes, so it
                            // is disposed here.
                            frmSelectedSupplierList.Dispose();
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs with the exception; the user sees no message.
                LogHelper.WriteLog("查看供应商列表信息异常", ex);
            }

        }

        private void olvPackSupplierList_CellOver(object sender, CellOverEventArgs e)
        {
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

        private void FrmAppendInvitation_SizeChanged(object sender, EventArgs e)
        {
            // The selected-supplier panel takes half of the height left after the head, middle and
            // tail panels, and pnlSupplierList fills the rest. With Height 480 and fixed panels of
            // 38 + 38 + 40, it gets (480 − 116) / 2 = 182. Height includes the window frame and
            // ignores the form's padding.
            pnlSelectedSupplierList.Height = (this.Height - pnlHead.Height - pnlMiddle.Height - pnlTail.Height) / 2;
        }
    }
}
