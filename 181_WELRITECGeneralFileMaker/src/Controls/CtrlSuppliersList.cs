/*
 * Lists supplier names in a single column built at runtime and reports each selection change to a
 * host callback. The column fills free space, with 200 as both its starting and minimum width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Comm.Library;
using WELRITEC.GeneralFileService.Model;

namespace WELRITEC.GeneralFileMaker.Controls
{
    /// <summary>
    /// 供应商列表
    /// </summary>
    public partial class CtrlSuppliersList : UserControl
    {
        /// <summary>
        /// This is a public delegate field, not an event, so any holder can replace or call it
        /// directly.
        /// </summary>
        public EventHandler OnChangeGeneralDoc;



        public CtrlSuppliersList(List<SupplierEvaluationResult> suppliersList)
        {
            InitializeComponent();

            //初始化listView
            InitializeSuppliersContainer();


            olvSuppliersList.SetObjects(suppliersList);

        }

        /// <summary>
        /// 初始化供应商列表
        /// </summary>
        void InitializeSuppliersContainer()
        {
            var column = new ObjectListViewEx.OLVColumn();
            column.Text = "供应商名称";
            column.AspectName = "SupplierName";
            column.FillsFreeSpace = true;
            column.Width = 200;
            column.MinimumWidth = 200;
            column.TextAlign = HorizontalAlignment.Left;
            column.HeaderTextAlign = HorizontalAlignment.Center;
            column.HeaderFont = new Font("Microsoft Yahei", 13, GraphicsUnit.Pixel);
            column.AutoCompleteEditor = true;
            column.AutoCompleteEditorMode = AutoCompleteMode.Append;

            olvSuppliersList.Columns.Add(column);
        }

        private void olvSuppliersList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (OnChangeGeneralDoc != null)
            {
                // Both the sender and the args are null, so a handler has to read the selected
                // supplier from the list itself.
                OnChangeGeneralDoc.Invoke(null, null);
            }
        }
    }
}
