/*
 * Shows the suppliers of one pack in a numbered list. The constructor builds the columns, then
 * binds the pack's supplier list. When the form is not in preview mode, a last column offers a
 * per-row remove action. Removing a row asks for confirmation, takes the entry out of the list
 * read from the pack, renumbers the remaining entries and rebinds them. When the form is in
 * preview mode, the last column shows a read-only status instead.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ObjectListViewEx;

using WELRITEC.ProjectManageService.Model;
using WELRITEC.ProjectManage.Common;
using WELRITEC.BaseLibrary;


namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.InvitationLetter
{
    public partial class FrmSelectedSupplierList : FrmTemplate
    {
        #region 成员变量

        /// <summary>
        /// The rows shown in the list, taken from the pack in the constructor; their Order values
        /// are kept as 1..n in list order.
        /// </summary>
        List<InvitationSupplierInfo> _supplierList;

        #endregion

        public FrmSelectedSupplierList(ref PackSupplierInfo pack, bool isPreview)
        {
            InitializeComponent();

            // Columns must exist before objects are bound; isPreview picks the last column: remove
            // action or status.
            InitializeInviterListContainer(isPreview);

            this._supplierList = pack.InvitationSupplierInfoList;
            InitializeInviterListDisplay();
        }

        #region 供应商列表

        #region 初始化

        private void InitializeInviterListDisplay()
        {
            // A null list skips numbering but is still passed to SetObjects.
            if (_supplierList != null)
            {
                int order = 0;
                foreach (InvitationSupplierInfo item in _supplierList)
                {
                    // Pre-increment makes numbering start at 1, so three suppliers get 1, 2, 3.
                    item.Order = ++order;
                }
            }
            olvSupplierList.SetObjects(_supplierList);
        }

        private void InitializeInviterListContainer(bool isPreview)
        {
            olvSupplierList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50, HorizontalAlignment.Center, headerFormatStyle));
            olvSupplierList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("投标人名称", "SupplierName", true, 100, HorizontalAlignment.Left, headerFormatStyle));
            olvSupplierList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("联系人", "LinkName", false, 120, HorizontalAlignment.Left, headerFormatStyle));
            olvSupplierList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("联系电话", "LinkTel", false, 100, HorizontalAlignment.Center, headerFormatStyle));
            olvSupplierList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("邮箱", "Email", false, 150, HorizontalAlignment.Left, headerFormatStyle));

            if (!isPreview)
            {
                // This action column is bound to no property; its renderer draws the "[移除]" flag
                // in each row.
                OLVColumn c5 = new OLVColumn();
                c5.Text = "操作";
                c5.Width = 50;
                c5.MinimumWidth = 50;
                c5.FillsFreeSpace = false;
                c5.IsEditable = false;
                c5.HeaderTextAlign = HorizontalAlignment.Center;
                c5.HeaderFormatStyle = headerFormatStyle;
                c5.TextAlign = HorizontalAlignment.Center;
                var r5 = new FlagRendererEx();
                r5.Add(OperateTypeEnum.Delete, WELRITEC.ProjectManage.Properties.Resources.Transparent, "[移除]", Constants.Const_BackColor_StepSelected);
                c5.Renderer = r5;
                // Every row yields Delete, so each row shows the same remove flag.
                c5.AspectGetter = delegate(Object x)
                {
                    return OperateTypeEnum.Delete;
                };
                olvSupplierList.Columns.Add(c5);
            }
            else
            {
                // In preview mode rows cannot be removed; the status column replaces the action
                // column.
                olvSupplierList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("状态", "InvitationStageType", false, 60, HorizontalAlignment.Center, headerFormatStyle));
            }
            FrmMainControl.Manager.SetOlvStyle(olvSupplierList, 27, 27);
        }

        #endregion

        #region 移除供应商

        private void RemoveSupplier(InvitationSupplierInfo invitationSupplier)
        {
            // Nothing changes unless the user confirms with OK.
            DialogResult result = FrmMessage.Show("确认移除此供应商？", FrmMessageType.Warning);
            if (result == DialogResult.OK)
            {
                // This edits the list object read from the pack.
                _supplierList.Remove(invitationSupplier);
                // Renumbering keeps Order contiguous: removing the second of three leaves 1, 2
                // instead of 1, 3.
                int order = 0;
                foreach (InvitationSupplierInfo item in _supplierList)
                {
                    item.Order = ++order;
                }
                // Rebinding redraws the rows with their new numbers.
                olvSupplierList.SetObjects(_supplierList);
            }
        }

        #endregion

        #endregion

        #region 操作事件

        #region 供应商列表

        // 供应商列表操作
        private void olvSupplierList_CellClick(object sender, CellClickEventArgs e)
        {
            // Clicks outside any row are ignored.
            if (e.Item == null || e.Item.RowObject == null)
                return;
            InvitationSupplierInfo supplierInfo = e.Item.RowObject as InvitationSupplierInfo;
            // Only cells whose hit test carries UserData, the action flag, trigger an operation;
            // the value is cast to OperateTypeEnum.
            if (e.HitTest.UserData != null)
            {
                switch ((OperateTypeEnum)e.HitTest.UserData)
                {
                    case OperateTypeEnum.Delete:
                        {
                            RemoveSupplier(supplierInfo);
                            break;
                        }
                }
            }
        }

        private void olvSupplierList_CellOver(object sender, CellOverEventArgs e)
        {
            // Uses the same UserData test as CellClick, so the hand cursor appears only where a
            // click acts.
            if (e.HitTest.UserData != null)
            {
                (sender as ObjectListView).Cursor = Cursors.Hand;
            }
            else
            {
                (sender as ObjectListView).Cursor = Cursors.Default;
            }
        }

        #endregion

        #endregion

        #region
        // 关闭
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
