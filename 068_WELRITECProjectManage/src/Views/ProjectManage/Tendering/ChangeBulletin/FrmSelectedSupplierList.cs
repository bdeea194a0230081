/*
 * Shows the suppliers of a rebidding pack in a list and, unless opened for preview, lets the user
 * remove them one at a time. The constructor builds the columns first, then takes the pack's
 * SupplierInfoList and numbers it. A click on the remove cell asks for confirmation, removes that
 * supplier, renumbers the rest and reloads the list. The hover handler switches to a hand cursor
 * over that cell.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectManageService.Model;
using WELRITEC.GeneralFileService.Model;
using WELRITEC.ProjectManage.Common;
using WELRITEC.ProjectManage.Properties;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.ChangeBulletin
{
    /// <summary>
    /// 已选择供应商列表
    /// </summary>
    public partial class FrmSelectedSupplierList : FrmTemplate
    {
        /// <summary>
        /// The list that is shown and edited; removals are made on this list.
        /// </summary>
        private List<RebiddingSupplierInfo> _supplierList = null;

        /// <summary>
        /// 带参构造必须使用此接口进行实例化页面
        /// </summary>
        public FrmSelectedSupplierList(ref RebiddingRecordPackInfo pack, bool isPreview)
        {
            InitializeComponent();
            // Columns are added before any rows are loaded, and the preview flag decides whether
            // the remove column exists at all.
            InitializeSupplierListContainer(isPreview);
            _supplierList = pack.SupplierInfoList;
            InitializeSupplierListDisplay();
        }

        /// <summary>
        /// 供应商设置
        /// </summary>
        private void InitializeSupplierListDisplay()
        {
            // A null list skips numbering but is still passed to SetObjects.
            if (_supplierList != null)
            {
                int order = 0;
                foreach (RebiddingSupplierInfo item in _supplierList)
                {
                    // Numbering is 1-based and follows list order, so three suppliers get Order 1,
                    // 2 and 3 for the 序号 column.
                    item.Order = ++order;
                }
            }
            olvSupplierList.SetObjects(_supplierList);
        }

        /// <summary>
        /// 初始化供应商列表容器
        /// </summary>
        private void InitializeSupplierListContainer(bool isPreview)
        {
            olvSupplierList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("序号", "Order", false, 50, HorizontalAlignment.Center, headerFormatStyle));
            olvSupplierList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("供应商名称", "SupplierName", true, 100, HorizontalAlignment.Left, headerFormatStyle));

            //预览状态下不能在次操作
            if (!isPreview)
            {
                ObjectListViewEx.OLVColumn oColumn = new ObjectListViewEx.OLVColumn();
                oColumn.Text = "操作";
                oColumn.Width = 50;
                oColumn.MinimumWidth = 50;
                oColumn.FillsFreeSpace = false;
                oColumn.IsEditable = false;
                oColumn.HeaderTextAlign = HorizontalAlignment.Center;
                oColumn.HeaderFormatStyle = headerFormatStyle;
                oColumn.TextAlign = HorizontalAlignment.Center;
                ObjectListViewEx.FlagRendererEx oRender = new ObjectListViewEx.FlagRendererEx();
                oRender.Add(OperateTypeEnum.Delete, Resources.Transparent, "[移除]", Constants.Const_Color_Blue);

                oColumn.Renderer = oRender;
                // Every row returns Delete, so each row shows the same [移除] flag.
                oColumn.AspectGetter = x =>
                {
                    return OperateTypeEnum.Delete;
                };
                olvSupplierList.Columns.Add(oColumn);
            }

            FrmMainControl.Manager.SetOlvStyle(olvSupplierList, 27, 27);
        }

        //移除供应商
        private void RemoveSupplier(RebiddingSupplierInfo supplierInfo)
        {
            DialogResult result = FrmMessage.Show("确认移除此供应商？", FrmMessageType.Question);
            // Only 是 (Yes) removes; any other answer leaves the list unchanged.
            if (result == DialogResult.Yes)
            {
                // Removes the instance taken from the clicked row.
                _supplierList.Remove(supplierInfo);

                int order = 0;
                foreach (RebiddingSupplierInfo item in _supplierList)
                {
                    // Renumbering closes the gap: removing the second of three suppliers leaves
                    // the others at 1 and 2.
                    item.Order = ++order;
                }

                // SetObjects is called again so the removed row disappears and the new numbers
                // show.
                olvSupplierList.SetObjects(_supplierList);
            }
        }

        //　供应商　单元格的点击
        private void olvSupplierList_CellClick(object sender, ObjectListViewEx.CellClickEventArgs e)
        {
            // Clicks on header or empty space give no row and are ignored.
            if (e.Item == null || e.Item.RowObject == null)
                return;
            //行选择的数据
            RebiddingSupplierInfo rowObj = e.Item.RowObject as RebiddingSupplierInfo;

            // Only a hit with UserData counts as an action click, and that value is cast to
            // OperateTypeEnum.
            if (e.HitTest.UserData != null)
            {
                //操作
                OperateTypeEnum operate = (OperateTypeEnum)e.HitTest.UserData;
                // Delete is the only case handled; any other value does nothing.
                switch (operate)
                {
                    case OperateTypeEnum.Delete:
                        {
                            RemoveSupplier(rowObj);
                        }
                        break;
                }
            }
        }

        //　供应商 单元格的悬停
        private void olvSupplierList_CellOver(object sender, ObjectListViewEx.CellOverEventArgs e)
        {
            // Uses the same UserData test as the click handler, so the hand cursor appears only
            // where a click would act.
            if (e.HitTest.UserData != null)
            {
                //当鼠标经过操作列时鼠标变成手型
                ((ObjectListViewEx.ObjectListView)sender).Cursor = Cursors.Hand;
            }
            else
            {
                ((ObjectListViewEx.ObjectListView)sender).Cursor = Cursors.Default;
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closing does not confirm or undo; removals already made stay in the list.
            this.Close();
        }
    }
}
