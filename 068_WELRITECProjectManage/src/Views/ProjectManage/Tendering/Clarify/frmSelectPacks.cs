/*
 * Shows the given clarification packs in a list with a check-box column and exposes the ticked
 * ones through CheckedItems. The constructor adds the columns before loading the rows. Each check
 * change flips the row object's IsSelected flag and adds that object to checkedItems or removes
 * it. The caller reads CheckedItems after the dialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.ProjectManageService.Model;

namespace WELRITEC.ProjectManage.Views.ProjectManage.Tendering.Clarify
{
    /// <summary>
    /// 选择标段
    /// </summary>
    public partial class frmSelectPacks : SkinForm.FormUI.FrmSkin
    {
        #region 字段属性
        /// <summary>
        /// Holds the ticked row objects in the order they were ticked.
        /// </summary>
        private List<ClarificationPackInfoVo> checkedItems = new List<ClarificationPackInfoVo>();
        /// <summary>
        /// Returns the live list itself, so later check events change what the caller already
        /// holds.
        /// </summary>
        public List<ClarificationPackInfoVo> CheckedItems
        {
            get { return checkedItems; }
        }
        #endregion

        public frmSelectPacks(List<ClarificationPackInfoVo> packagesUnMaked)
        {
            InitializeComponent();
            InitControls();
            olvPacks.SetObjects(packagesUnMaked);
        }

        #region 方法
        private void InitControls()
        {
            ObjectListViewEx.OLVColumn colOption = new ObjectListViewEx.OLVColumn();
            colOption.Text = "选择";
            // Binds the check box to each row object's IsSelected property.
            colOption.AspectName = "IsSelected";
            colOption.FillsFreeSpace = false;
            colOption.Width = 50;
            colOption.TextAlign = HorizontalAlignment.Center;
            colOption.CheckBoxes = true;
            colOption.HeaderFormatStyle = this.headerFormatStyle;
            olvPacks.Columns.Add(colOption);
            olvPacks.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标包编号", "PackNo", false, 150, HorizontalAlignment.Left, this.headerFormatStyle));
            olvPacks.Columns.Add(FrmMainControl.Manager.SetOlvColumn("标包名称", "PackName", true, 100, HorizontalAlignment.Left, this.headerFormatStyle));
            FrmMainControl.Manager.SetOlvStyle(olvPacks, 30, 30);
        }
        #endregion

        #region 事件处理
        private void btnOK_Click(object sender, EventArgs e)
        {
            // On a form shown with ShowDialog, setting DialogResult closes it and returns OK to
            // the caller.
            this.DialogResult = DialogResult.OK;
        }
        private void btnNO_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {

        }

        private void olvPacks_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            try
            {
                ClarificationPackInfoVo vo = ((ObjectListViewEx.OLVListItem)e.Item).RowObject as ClarificationPackInfoVo;
                // Flips the flag instead of reading e.Item.Checked: a row starting false becomes
                // true on the first tick and is added, then false again on untick and is removed.
                vo.IsSelected = !vo.IsSelected;

                if (vo.IsSelected)
                {
                    checkedItems.Add(vo);
                }
                else
                {
                    checkedItems.Remove(vo);
                }
            }
            catch (Exception ex)
            {
                // If the row object is not a ClarificationPackInfoVo, vo is null and the flip
                // throws; the exception is only logged and checkedItems stays unchanged.
                Comm.Library.LogHelper.WriteLog("选择标段异常，", ex);
            }
        }

        private void lblClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
