/*
 * Configures the multi-price offer form's SourceGrid grids: the totals grid gets minimum column
 * widths, a highlighted bid-price row and sizes read from a saved table file, while each
 * quantity-list cell gets a string editor whose input handlers and editability depend on its row
 * and column. Row insertion and empty-row removal keep the grid, its SourceGridTable tag,
 * mulTableInfo and the calcRowsInfo keys aligned. Both grids register the form as a controller, so
 * its IController handlers receive their events. Price recalculation picks the default or rate
 * routine from the row's quote method.
 */
using Aspose.Words.Drawing;
using Aspose.Words.MailMerging;
using Comm.Controls;
using Comm.Library.Log;
using Comm.Library.XML;
using DevAge.Drawing;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseLibrary.OfficeHelper;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.BidPriceLibrary;
using WELRITEC.BidPriceLibrary.BusinessLogic.SourceGridBuilder;
using WELRITEC.BidPriceLibrary.FileHelper;
using WELRITEC.BidPriceLibrary.Model;
using WELRITEC.FendaLio.Common;
using WELRITEC.FendaLio.CountSoft;
using SourceGrid;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;
using SourceGrid.Converter;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace WELRITEC.FendaLio
{
    /// <summary>
    /// 多个总价报价窗体
    /// </summary>
    public partial class FrmMulPriceForOffer : Form, SourceGrid.Cells.Controllers.IController
    {
        #region 设置料机价格表
        /// <summary>
        /// 设置总报价表格
        /// </summary>
        /// <param name="tableInfo"></param>
        /// <param name="grid"></param>
        /// <returns></returns>
        private Grid SetTotalGrid(SourceGridTable tableInfo, Grid grid)
        {
            // The totals row is used as the bid-price row when none was set; if both indexes are
            // -1, no row is highlighted.
            if (this.bidPriceRowIndex == -1)
            {
                this.bidPriceRowIndex = this.totalRowIndex;
            }
            //设置列宽
            foreach (GridColumn item in grid.Columns)
            {
                // When the grid is narrower than 110 pixels, each column is capped at 30;
                // otherwise each column gets a 30-pixel minimum. For example, width 100 gives 20,
                // so columns are capped at 30.
                if (grid.Width - 80 < 30)
                {
                    item.MaximalWidth = 30;
                }
                else
                {
                    item.MinimalWidth = 30;
                }
            }
            //报价金额栏单元格高亮
            if (bidPriceRowIndex != -1)
            {              
                // The number of highlighted cells comes from the row model's column list stored in
                // the row Tag, not from grid.ColumnsCount.
                SourceGridRow bidPricerow = grid.Rows[bidPriceRowIndex].Tag as SourceGridRow;
                for (int j = 0; j < bidPricerow.SourceGridColumns.Count; j++)
                {
                    grid[bidPriceRowIndex, j].View.BackColor = SourceGridConsts.TotalPriceCellColor;
                }
            }
            // Registering the form as a controller routes this grid's cell events to the form's
            // IController members.
            grid.Controller.AddController(this);
            return grid;
        }

        /// <summary>
        /// 设置总报价表单元格
        /// </summary>
        /// <param name="cellLocation"></param>
        /// <param name="gridTable"></param>
        /// <param name="cell"></param>
        /// <returns></returns>
        private SourceGrid.Cells.Cell SetMultiCell(Point cellLocation, SourceGridTable gridTable, SourceGrid.Cells.Cell cell)
        {
            //判断是否是标题行            
            bool isTitle = cellLocation.X < gridTable.SourceGridRows.Count ?
                (cellLocation.X == 0 ? gridTable.SourceGridRows[cellLocation.X].IsTitle == null ? false : Convert.ToBoolean(gridTable.SourceGridRows[cellLocation.X].IsTitle) : false)
                : false;

            // The title flag computed above is true only for row 0, when the model has that row
            // and its IsTitle converts to true. Cells with no editor get a string TextBox, so the
            // wiring below applies to them too.
            if (cell.Editor == null)
            {
                cell.Editor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            }

            // The check is on the exact type, so cells using any other editor type, including
            // subclasses of TextBox, get no handlers or length limit.
            if (cell.Editor.GetType() == typeof(SourceGrid.Cells.Editors.TextBox))
            {
                SourceGrid.Cells.Editors.TextBox editor = (SourceGrid.Cells.Editors.TextBox)cell.Editor;
                //单元格最大长度取自系统配置
                editor.Control.MaxLength = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetMutilPriceCellMaxLength();

                // Every text editor gets the key, context-menu and mouse handlers, whether or not
                // it is numeric.
                editor.Control.KeyDown += Control_KeyDown;
                editor.Control.ContextMenuStrip = this.cmsMulGridTableEditer;
                editor.Control.MouseDown += new MouseEventHandler(Control_MouseDown);

                #region 旧规则
                // Only columns in numberColList get key-press filtering and focus handlers. Rate
                // cells use the rate text-change handler instead of the normal one.
                if (IsNumberColumn(cellLocation.Y))
                {
                    editor.KeyPress += Control_KeyPress;

                    //新增的可编辑报价单位“费率”设置限定
                    if (CurrentCellIsRate(cellLocation.X, cellLocation.Y))
                    {
                        editor.Control.TextChanged += Rate_Control_TextChanged;
                    }
                    else
                    {
                        editor.Control.TextChanged += Control_TextChanged;
                    }
                    editor.Control.Enter += Control_Enter;
                    editor.Control.Leave += Control_Leave;
                }
                // The configured editor is assigned back to the cell before the editability rules
                // below run.
                cell.Editor = editor;
                #endregion

            }
            //设置单元格的当前状态
            if (gridTable.SourceGridRows.Count <= cellLocation.X)
            {
                // Rows beyond the table model, such as rows not yet added to SourceGridRows, are
                // always editable.
                cell.Editor.EditableMode = EditableMode.Default;
            }
            else if (gridTable.SourceGridRows[cellLocation.X].BuildRowType != null && gridTable.SourceGridRows[cellLocation.X].BuildRowType.Equals("buildByOneselfRow"))
            {
                // Rows marked "buildByOneselfRow" are editable in every column, including numeric
                // ones.
                cell.Editor.EditableMode = EditableMode.Default;
            }
            else if (editColList.Contains(cellLocation.Y) && !isTitle)
            {
                // Columns listed in editColList are editable, except in the title row.
                cell.Editor.EditableMode = EditableMode.Default;
            }
            else
            {
                // All remaining cells are read-only. Title cells use the header color, others the
                // not-editable color.
                if (isTitle)
                {
                    cell.Editor.EditableMode = EditableMode.None;
                    cell.View.BackColor = SourceGridConsts.HEADER_BACKCOLOR;
                }
                else
                {
                    cell.Editor.EditableMode = EditableMode.None;
                    cell.View.BackColor = SourceGridConsts.NotEditCellColor;
                }

                if (IsNumberColumn(cellLocation.Y))
                {
                    // Because this runs last, numeric columns get this fixed light tone even in
                    // the title row.
                    cell.View.BackColor = Color.FromArgb(254, 245, 236);
                }
            }

            return cell;
        }

        /// <summary>
        /// 当前的cell 是否是费率可编辑单元格
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="colIndex"></param>
        /// <returns></returns>
        private bool CurrentCellIsRate(int rowIndex, int colIndex)
        {
            bool flag = false;
            try
            {
                // A cell counts as a rate cell only in the single-price column. The estimate,
                // quote-method and price column indexes must all be known. The row's quote-method
                // cell must carry a SourceGridCloumn tag whose code is "02".
                if (singlePriceColIndex != -1
                  && colIndex == singlePriceColIndex)
                {
                    if (proEstimateColIndex != -1 && quotePriceMethodIndex != -1 && priceColIndex != -1
                        && gridMulPrice[rowIndex, quotePriceMethodIndex] != null
                        && gridMulPrice[rowIndex, quotePriceMethodIndex].Tag != null)
                    {
                        WELRITEC.BidPriceLibrary.Model.SourceGridCloumn quotePriceColumn = gridMulPrice[rowIndex, quotePriceMethodIndex].Tag as WELRITEC.BidPriceLibrary.Model.SourceGridCloumn;
                        if (quotePriceColumn != null && !string.IsNullOrEmpty(quotePriceColumn.QuotePriceMethodCode) && "02".Equals(quotePriceColumn.QuotePriceMethodCode))
                        {
                            flag = true;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception while reading the grid, such as an index out of range, is logged
                // and the cell is treated as not being a rate cell.
                LogHelper.WriteLog("获取当前行数上的报价方式列是否是费率报价失败 ", exc);
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// 设置工程量清单表格
        /// </summary>
        /// <param name="tableInfo"></param>
        /// <param name="grid"></param>
        /// <returns></returns>
        private Grid SetMultiGrid(SourceGridTable tableInfo, Grid grid)
        {
            // Unlike SetTotalGrid, this sets no widths or colors; it only registers the form for
            // this grid's events.
            grid.Controller.AddController(this);
           
            return grid;
        }
        /// <summary>
        /// 插入行组件；设置单元格；
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="columnIndex"></param>
        /// <param name="cell"></param>
        /// <returns></returns>
        private SourceGrid.Cells.Cell SetIndertRowCell(int rowIndex, int columnIndex, SourceGrid.Cells.Cell cell)
        {
            // Here Point.X carries the row index and Point.Y the column index, which is how
            // SetMultiCell reads them.
            return this.SetMultiCell(new Point(rowIndex, columnIndex), mulTableInfo, cell);
        }


        /// <summary>
        /// 是否是数字列（需要单独设置不同的颜色）
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <returns></returns>
        private bool IsNumberColumn(int columnIndex)
        {
            // Membership is checked against column indexes held in numberColList.
            return this.numberColList.Contains(columnIndex);
        }

        /// <summary>
        ///  插入行方法
        /// </summary>
        /// <param name="rowCount"></param>
        /// <param name="isBuildOneselfRow">是否是手动添加行</param>
        private void InserRowMethod(int rowCount, bool isBuildOneselfRow)
        {
            // SetIndertRowCell is passed as the cell factory, so inserted cells get the same
            // editors and editability rules as loaded cells.
            SourceGridDirector.InsertRowMethod<WELRITEC.BidPriceLibrary.FileHelper.ConductBiddingImport>(gridMulPrice, rowCount, 30, SetIndertRowCell);
            // Keys below rowCount stay the same and the others shift down by one. For example,
            // {2:"a", 5:"b"} with rowCount 3 becomes {2:"a", 6:"b"}. Values are read from the old
            // dictionary before the new one replaces it.
            this.calcRowsInfo = this.calcRowsInfo.Keys.ToDictionary<int, int, string>(key => key < rowCount ? key : key + 1, key => this.calcRowsInfo[key]);
        }

        /// <summary>
        /// 根据规则创建单元格
        /// </summary>
        /// <param name="text">单元格的值</param>
        /// <param name="color">单元格渲染</param>
        /// <param name="isHeader">单元格是否是标题</param>
        /// <returns></returns>
        private SourceGrid.Cells.Cell CreateCell(string text, Color color, bool isHeader)
        {
            // The cell gets a fixed font, centred wrapped text, the given background, a string
            // TextBox editor and the text as its value. Only header cells get an inset border.
            SourceGrid.Cells.Cell cell = new SourceGrid.Cells.Cell();
            SourceGrid.Cells.Views.Cell view = null;
            view = new SourceGrid.Cells.Views.Cell();
            view.Font = new Font("微软雅黑", 12F, FontStyle.Regular);
            view.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            //表格格线
            if (isHeader)
                view.Border = DevAge.Drawing.RectangleBorder.CreateInsetBorder(1, Color.DarkGray, Color.DarkGray);
            SourceGrid.Cells.Editors.TextBox editor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
            cell.Editor = editor;
            //自动换行
            view.WordWrap = true;
            view.BackColor = color;
            //赋值
            cell.View = view;
            cell.Value = text;
            return cell;
        }

        /// <summary>
        /// Scans bottom-up from the last row to row 1, so removals never shift rows still to be
        /// checked, and row 0 is never touched. A row is empty when each cell is null, has a null
        /// value or has empty text. existValue records whether any row below was kept.
        /// </summary>
        private void DeleteEmptyRow(SourceGrid.Grid grid)
        {
            bool existValue = false;
            for (int irow = grid.RowsCount - 1; irow >= 1; irow--)
            {
                bool flag = false;
                for (int jcol = 0; jcol < grid.ColumnsCount; jcol++)
                {
                    if (grid[irow, jcol] != null && grid[irow, jcol].Value != null && !string.IsNullOrEmpty(grid[irow, jcol].Value.ToString())) //当前有内容
                    {
                        flag = true;
                        existValue = true;
                        break;
                    }
                }
                if (!flag)  //无内容则删除
                {
                    // When row 1 is empty and no later row had content, it is kept as a user-built
                    // row with every cell editable. The grid is saved and the method returns
                    // early, so mulTableInfo is not refreshed on this path.
                    if (irow == 1 && !existValue)   //至少有一行
                    {
                        SourceGridRow sr = grid.Rows[irow].Tag as SourceGridRow;                        
                        if (sr != null)
                        {
                            sr.BuildRowType = "buildByOneselfRow";                            
                        }
                        else {
                            // Grid changes go through ControlInvoke with this form as the target
                            // control.
                            BaseCommonHelper.ControlInvoke(this, 
                                new MethodInvoker(delegate(){
                                    grid.Rows[irow].Tag = new SourceGridRow() { BuildRowType = "buildByOneselfRow" };
                                })
                                ,false);                           
                        }

                        for (int jcol = 0; jcol < grid.ColumnsCount; jcol++) //若仅一行，则将列表中的数据置为空
                        {
                            BaseCommonHelper.ControlInvoke(this, 
                                new MethodInvoker(delegate()
                                { 
                                    grid[irow, jcol].View.BackColor = SourceGridConsts.EditCellColor;
                                    grid[irow, jcol].Editor.EditableMode = EditableMode.Default;
                                })
                                ,false);
                            
                        }
                        SaveGridXml();
                        return;
                    }
                    else
                    {
                        // The grid row and the model row at the same index are both removed,
                        // keeping grid rows and SourceGridRows aligned.
                        BaseCommonHelper.ControlInvoke(this, new MethodInvoker(delegate() { grid.Rows.Remove(irow); }), false);
                        SourceGridTable sgt = (SourceGridTable)grid.Tag;
                        sgt.SourceGridRows.RemoveAt(irow);
                    }
                }
            }

            // After removals, mulTableInfo points to the table model held in the grid's Tag.
            this.mulTableInfo = (WELRITEC.BidPriceLibrary.Model.SourceGridTable)grid.Tag;
        }
        #endregion

        /// <summary>
        /// A missing file throws to the caller, while read and size errors are only logged. Column
        /// widths come from first-row percentages. With two columns at width 500 and "30%", the
        /// first gets 149 and the second 500 - 149 - 2 = 349.
        /// </summary>
        private void ReSetTotalPriceSize(string filePath)
        {
            if (!File.Exists(filePath))
            {
                throw new Exception("未找到数据文件，请确认文件路径是否正确！");
            }
            try
            {
                SourceGridTable gridTable = XmlSerializerHelper.DeserializerFromFile<SourceGridTable>(filePath, "table");
                if (gridTable == null || gridTable.SourceGridRows == null || gridTable.SourceGridRows.Count == 0)
                {
                    LogHelper.WriteLog("总报价表xml数据为空");
                    return;
                }

                int colcount = gridTable.ColumnCount;
                string isAllSection = false.ToString();
                // Widths are applied only when the first row has column entries.
                if (gridTable.SourceGridRows[0].SourceGridColumns != null && gridTable.SourceGridRows[0].SourceGridColumns.Count > 0)
                {
                    isAllSection = true.ToString();
                }
                if (Convert.ToBoolean(isAllSection))
                {
                    if (colcount == 2)
                    {
                        //表格总共两列
                        int width1 = Convert.ToInt32(gridTable.SourceGridRows[0].SourceGridColumns[0].Width.Replace("%", ""));
                        gridTotal[0, 0].Column.Width = gridTotal.Width * width1 / 100 - 1;
                        gridTotal[0, 1].Column.Width = gridTotal.Width - gridTotal[0, 0].Column.Width - 2;
                    }
                    else
                    {
                        // With any other column count, each column gets its own percentage minus
                        // 1, and missing first-row cells are skipped.
                        for (int k = 0; k < colcount; k++)
                        {
                            if (gridTotal[0, k] == null)
                            {
                                continue;
                            }
                            int width = Convert.ToInt32(gridTable.SourceGridRows[0].SourceGridColumns[k].Width.Replace("%", ""));
                            gridTotal[0, k].Column.Width = gridTotal.Width * width / 100 - 1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("初始化表格数据出错！", ex);
            }
        }

        /// <summary>
        /// 重新调整grid的大小
        /// </summary>
        private void ResetGridSize()
        {
            // Adds up the heights of all rows in the multi-price grid.
            int totalHeight = 0;
            int rowCount = this.gridMulPrice.RowsCount;
            for (int i = 0; i < rowCount; i++)
            {
                totalHeight += this.gridMulPrice.Rows[i].Height;
            }
            // panel1 is set to 120 when less than 120 would remain below the rows after the 50.
            // Otherwise it takes the remaining height minus 50. For example, 600 minus 400 gives 150.
            if (this.pnlGrid.Height - totalHeight - 50 < 120)
            {
                panel1.Height = 120;
            }
            else
            {
                panel1.Height = this.pnlGrid.Height - totalHeight-50;
            }
            
        }

        /// <summary>
        /// Opens the total-price dialog with the unit text. Only on OK is its string written into
        /// column 1 of the given totals row. The dialog is disposed in either case.
        /// </summary>
        private void FillPrice(int rowIndex)
        {
            FrmWriteTotalPrice frmWriteTotalPrice = new FrmWriteTotalPrice(unitStr,"","");
            if (frmWriteTotalPrice.ShowDialog(this) == DialogResult.OK)
            {
                string price = frmWriteTotalPrice.TotalPriceString;
                gridTotal[rowIndex, 1].Value = price;               
            }
            frmWriteTotalPrice.Dispose();
        }

        /// <summary>
        /// Row 0 is skipped. Rows using the default method or the rate method go to their own
        /// routine, any other method changes nothing, and exceptions are logged.
        /// </summary>
        private void ReCalcRowPrice(Grid grid, int rowIndex, int changeCellIndex)
        {
            try
            {
                if (rowIndex < 1)
                {
                    return;
                }
                BidPriceHelper.QuotePriceMethod quotePriceMethod = GetRowQuotePriceMethod(grid, rowIndex);
                switch (quotePriceMethod)
                {
                    case BidPriceHelper.QuotePriceMethod.DEFALULT:
                        ReCalcRowPriceDefault(grid, rowIndex, changeCellIndex);
                        break;
                    case BidPriceHelper.QuotePriceMethod.RATE:
                        ReCalcRowPriceRate(grid, rowIndex, changeCellIndex);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
        }


        /// <summary>
        /// Reads the method from the tag of the row's column-0 cell and compares it with the enum
        /// name "RATE". With no tag or an empty code, the result is DEFALULT, and it also stays
        /// DEFALULT when an exception is logged.
        /// </summary>
        private BidPriceHelper.QuotePriceMethod GetRowQuotePriceMethod(Grid grid, int rowIndex)
        {
            BidPriceHelper.QuotePriceMethod quotePriceMethod = BidPriceHelper.QuotePriceMethod.DEFALULT;
            try
            {
                if (grid[rowIndex, 0] != null && grid[rowIndex, 0].Tag != null)
                {
                    SourceGridCloumn quotePriceMethodColumn = grid[rowIndex, 0].Tag as WELRITEC.BidPriceLibrary.Model.SourceGridCloumn;
                    if (!string.IsNullOrEmpty(quotePriceMethodColumn.QuotePriceMethodCode) && BidPriceHelper.QuotePriceMethod.RATE.ToString().Equals(quotePriceMethodColumn.QuotePriceMethodCode))
                    {
                        quotePriceMethod = BidPriceHelper.QuotePriceMethod.RATE;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
            return quotePriceMethod;
        }
    }

}
