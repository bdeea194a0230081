/*
 * Shows a fixed-size dialog that lists unmarked exploration packages with a tick box on each row,
 * and keeps the ticked rows in the public CheckedItems list. The constructor builds the columns
 * and then binds the caller's list. Each tick or untick sets the row object's IsSelected and adds
 * it to or removes it from CheckedItems. OK and Cancel only set DialogResult, so a caller reads
 * CheckedItems after the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Comm.Library;
using WELRITEC.ProjectManageService.Model;
using ObjectListViewEx;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Exploration
{
    public partial class frmPacksSelect : SkinForm.FormUI.FrmSkin
    {
        public frmPacksSelect(List<UnmarkedExplorationPackageListVo> packagesUnMaked)
        {
            InitializeComponent();
            // This must follow InitializeComponent, which creates olvPackList and
            // headerFormatStyle that these columns use.
            InitializePackListContainer();
            this.olvPackList.SetObjects(packagesUnMaked);
        }

        /// <summary>
        /// 选择的项目
        /// </summary>
        public List<UnmarkedExplorationPackageListVo> CheckedItems = new List<UnmarkedExplorationPackageListVo>();

        /// <summary>
        /// 初始化标包列表表格
        /// </summary>
        private void InitializePackListContainer()
        {
            // This check-box column is bound to IsSelected, so a tick maps to that property of the
            // row object.
            this.olvPackList.Columns.Add(new OLVColumn("选择", "IsSelected")
            {
                FillsFreeSpace = false,
                Width = 50,
                TextAlign = HorizontalAlignment.Center,
                CheckBoxes = true,
                HeaderFormatStyle = this.headerFormatStyle
            });
            this.olvPackList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标包编号","PackNo",false,180,HorizontalAlignment.Center,this.headerFormatStyle));
            this.olvPackList.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标包名称","PackName",true,100,HorizontalAlignment.Left,this.headerFormatStyle));
            FrmMainControl.Manager.SetOlvStyle(this.olvPackList,27,27);
        }

        #region 界面事件

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnNO_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        #endregion

        private void olvPacks_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            try
            {
                // If the row object is not an UnmarkedExplorationPackageListVo, item is null, and
                // the exception thrown below is caught and logged.
                var item = ((OLVListItem) e.Item).RowObject as UnmarkedExplorationPackageListVo;
                // Takes the flag from e.Item.Checked, so it always matches the tick.
                item.IsSelected = e.Item.Checked;
                if (item.IsSelected)
                {
                    // Keeps a row from being added twice when it is ticked again.
                    if (!CheckedItems.Contains(item))
                        CheckedItems.Add(item);
                }
                else
                {
                    // Remove does nothing when the row was never in the list.
                    CheckedItems.Remove(item);
                }
            }
            catch (Exception exception)
            {
                LogHelper.WriteLog("选择物料项异常，",exception);
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
        }
    }
}
