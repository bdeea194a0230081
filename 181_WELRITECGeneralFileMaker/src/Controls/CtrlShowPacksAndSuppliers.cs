/*
 * Shows a project's packs and suppliers in two stacked panels, or a centred empty-state label when
 * there is no data. Both constructor paths end in RefreshData, which stores the list and flags,
 * sets panel visibility and docking, then calls InitailizeTebal to rebuild the hosted child
 * controls. When both lists are shown, picking a pack in the pack list reloads the supplier list
 * through olvPack_SelectedIndexChanged, which works only after both ctrlPack and ctrlSupplier
 * exist.
 */
using Comm.Controls.VCL;
using WELRITEC.GeneralFileService.Model;
using Newtonsoft.Json.Linq;
using System;
using Comm.Library;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WELRITEC.GeneralFileMaker.Controls
{
   public partial class CtrlShowPacksAndSuppliers : UserControl
    {
        public CtrlShowPacksAndSuppliers()
        {
            InitializeComponent();
        }
        List<PackSupplierInfo> _packSupplierList = null;

        private string _generalFileType = "";

        bool _isShowPack = false;
        bool _isShowSupplier = false;

        CtrlPacks ctrlPack = null;
        CtrlSuppliers ctrlSupplier = null;


        public CtrlShowPacksAndSuppliers(List<PackSupplierInfo> packSupplierList, bool isShowPack, bool isShowSupplier,string generalFileType)
        {
            InitializeComponent();
            // With no data, RefreshData is skipped and both panels keep their designer default of
            // hidden, so only lblEmpty shows.
            if (packSupplierList == null || packSupplierList.Count == 0)
            {
                lblEmpty.Visible = true;
                return;
            }
            RefreshData(packSupplierList, isShowPack, isShowSupplier, generalFileType);

        }


        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="packSupplierList"></param>
        /// <param name="isShowPack"></param>
        /// <param name="isShowSupplier"></param>
        public void RefreshData(List<PackSupplierInfo> packSupplierList, bool isShowPack, bool isShowSupplier, string generalFileType)
        {
            try
            {
                // On null or empty input, only lblEmpty is changed; the stored fields, panel
                // visibility and existing child controls keep their previous state.
                if (packSupplierList == null || packSupplierList.Count == 0)
                {
                    lblEmpty.Visible = true;
                    return;
                }
                lblEmpty.Visible = false;
                this._packSupplierList = packSupplierList;
                this._generalFileType = generalFileType;
                this._isShowPack = isShowPack;
                this._isShowSupplier = isShowSupplier;
                panelPack.Visible = isShowPack;
                panelSupplier.Visible = isShowSupplier;
                if (isShowPack & isShowSupplier)
                {
                    panelPack.Dock = DockStyle.Top;
                    panelSupplier.Dock = DockStyle.Fill;
                    // The pack panel takes the top half and the supplier panel fills the rest; for
                    // example, a 579-high control gives the pack panel 289.
                    panelPack.Height = this.Height / 2;
                }
                else if (isShowPack && !isShowSupplier)
                {
                    panelPack.Dock = DockStyle.Fill;
                }
                else if (!isShowPack & isShowSupplier)
                {
                    panelSupplier.Dock = DockStyle.Fill;
                }
                InitailizeTebal();

            }
            catch (Exception ex)
            {
                // Any exception is logged by message only and swallowed, so the control can be
                // left partly built.
                LogHelper.WriteLog(ex.Message);
            }
        }


        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitailizeTebal()
        {
            ClearContent(panelPackContent);
            ClearContent(panelSupplierContent);
            // These are reset so that olvPack_SelectedIndexChanged ignores events until both
            // controls are rebuilt below.
            ctrlPack = null;
            ctrlSupplier = null;
            if (!_isShowPack && _isShowSupplier)
            {


                // With no pack list, suppliers come from the first entry only; this control is not
                // kept in ctrlSupplier, so no selection handler ever reloads it.
                CtrlSuppliers suppliers = new CtrlSuppliers(_packSupplierList[0].SupplierInfoList, _generalFileType);
                suppliers.Dock = DockStyle.Fill;
                panelSupplierContent.Controls.Add(suppliers);
            }
            else if (_isShowPack && !_isShowSupplier)
            {
                ctrlPack = new CtrlPacks(_packSupplierList);
                ctrlPack.Dock = DockStyle.Fill;
                panelPackContent.Controls.Add(ctrlPack);
            }
            else
            {
                // This branch runs when both flags are true and also when both are false; in the
                // second case the supplier part is skipped by the check below.
                ctrlPack = new CtrlPacks(_packSupplierList);
                // The handler is attached before index 0 is selected, but ctrlSupplier is still
                // null at that point, so it returns early; the first pack's label and suppliers
                // are set directly afterwards instead.
                ctrlPack.olvPack.SelectedIndexChanged += olvPack_SelectedIndexChanged;
                ///默认选中第一个
                ctrlPack.olvPack.SelectedIndex = 0;

                ctrlPack.Dock = DockStyle.Fill;
                panelPackContent.Controls.Add(ctrlPack);

                lblSupplierList.Text = "供应商列表： [ " + _packSupplierList[0].PackName + " ]";


                if (_isShowSupplier)
                {
                    ctrlSupplier = new CtrlSuppliers(_packSupplierList[0].SupplierInfoList, _generalFileType);
                    ctrlSupplier.Dock = DockStyle.Fill;
                    panelSupplierContent.Controls.Add(ctrlSupplier);
                }
            }
        }

        /// <summary>
        /// Removes index 0 until none are left and disposes each control, which avoids changing a
        /// collection while enumerating it.
        /// </summary>
        private static void ClearContent(Control panel)
        {
            while (panel.Controls.Count > 0)
            {
                Control old = panel.Controls[0];
                panel.Controls.Remove(old);
                old.Dispose();
            }
        }

        private void olvPack_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ctrlPack != null && ctrlSupplier != null)
            {
                // A selection change that leaves nothing selected is ignored, so the supplier list
                // keeps showing the last pack.
                if (((ObjectListViewEx.FastObjectListView)sender).SelectedItem == null) return;
                // This assumes every row in the pack list is a PackSupplierInfo.
                PackSupplierInfo packInfo = (PackSupplierInfo)((ObjectListViewEx.FastObjectListView)sender).SelectedItem.RowObject;
                ctrlSupplier.RefreshData(packInfo.SupplierInfoList);
                lblSupplierList.Text = "供应商列表： [ " + packInfo.PackName + " ]";


            }
        }
    }
}
