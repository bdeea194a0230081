/*
 * Shows the Excel import errors collected in ExcelHelper.mrList as a read-only list. The
 * constructor builds the controls, styles every column header and writes the error count into the
 * label's {0} slot. Closing sets DialogResult to Cancel and disposes the form. Each activation
 * moves focus to the list.
 */
using WELRITEC.Bill.HB.DBUtility;
// ExcelHelper is the RALVOBEX import (056 holds the HB one)
using ExcelHelper = WELRITEC.Bill.RALVOBEX.DBUtility.ExcelHelper;
using WELRITEC.Bill.RALVOBEX.DBUtility;
using WELRITEC.BillProject.DataModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WELRITEC.BillProject.RALVOBEX.Forms
{
    /// <summary>
    /// 导入excel数据错误窗口
    /// </summary>
    public partial class BillErrorForm : Form
    {
        public BillErrorForm()
        {
            InitializeComponent();
            LoadOLView();
        }

        private void LoadOLView()
        {
            SetStyle();
            List<MatchResult> mrList = ExcelHelper.mrList;
            // The designer text of the label is used as the format template, so the count replaces
            // {0}. A second call would find no placeholder left.
            ErrorCount.Text = string.Format(ErrorCount.Text, mrList.Count);
            ErrorView.SetObjects(mrList);
        }

        /// <summary>
        /// 设置表头样式
        /// </summary>
        private void SetStyle()
        {
            headerFormatStyle1.SetBackColor(Color.LightGray);
            headerFormatStyle1.SetFont(new Font("微软雅黑", 14f, FontStyle.Regular, GraphicsUnit.Pixel));
            // Every column, including the hidden zero-width first one, gets the shared header
            // style and a thin gray frame.
            foreach (ObjectListViewEx.OLVColumn column in ErrorView.Columns)
            {
                column.HeaderFormatStyle = headerFormatStyle1;
                column.HeaderTextAlign = HorizontalAlignment.Center;
                column.HeaderDrawing = (g, r, columnIndex, headerColumn, isPressed, stateStyle) =>
                {
                    stateStyle.FrameWidth = 0.4f;
                    stateStyle.FrameColor = Color.Gray;
                    return true;
                };
            }
        }

        private void CheckOkBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Dispose();
        }

        private void BillErrorForm_Activated(object sender, EventArgs e)
        {
            this.ErrorView.Focus();
        }
    }
}
