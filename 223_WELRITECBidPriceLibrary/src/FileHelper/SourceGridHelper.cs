/*
 * Helps move data into SourceGrid grids and describe their layout. ImportData fills a grid from
 * the first sheet of an Excel file read through NPOI. The two alignment helpers turn alignment
 * names stored in grid tables, such as alignmentLeft, into a ContentAlignment or a Windows Forms
 * HorizontalAlignment.
 */
using DevAge.Drawing;
using SourceGrid;
using SourceGrid.Cells;
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Comm.Library.Log;
using System.IO.Compression;

namespace WELRITEC.BidPriceLibrary.FileHelper
{
    /// <summary>
    /// SourceGrid控件的读写帮助类
    /// </summary>
    public class SourceGridHelper
    {
        /// <summary>
        /// 把Excel第一个工作表的数据导入表格：Excel的第一行是表头，其后各行依次填入表格的表头下（行不够时加行），
        /// 每行取表格的列数。control 为提示的所属窗体。
        /// </summary>
        public static void ImportData(string excelFileName, Grid grid, Control control)
        {
            try
            {
                using (System.IO.FileStream fs = new System.IO.FileStream(excelFileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    // WorkbookFactory works out the workbook format from the file's content.
                    NPOI.SS.UserModel.ISheet sheet = NPOI.SS.UserModel.WorkbookFactory.Create(fs).GetSheetAt(0);
                    int columns = grid.ColumnsCount;
                    // LastRowNum is the zero-based index of the last row, so a sheet whose rows
                    // run from 0 to 20 needs 21 grid rows. The grid only grows here, and its
                    // column count stays the same.
                    if (sheet.LastRowNum + 1 > grid.RowsCount)
                    {
                        grid.Redim(sheet.LastRowNum + 1, columns);
                    }
                    // Excel row r goes to grid row r, starting at 1, so grid row 0 keeps its
                    // header and Excel's first row is not read. Excel columns past the grid's
                    // count are dropped, and missing rows or cells become empty strings.
                    for (int r = 1; r <= sheet.LastRowNum; r++)
                    {
                        NPOI.SS.UserModel.IRow row = sheet.GetRow(r);
                        for (int c = 0; c < columns; c++)
                        {
                            NPOI.SS.UserModel.ICell excelCell = row == null ? null : row.GetCell(c);
                            string value = excelCell == null ? string.Empty : excelCell.ToString();
                            if (grid[r, c] == null)
                            {
                                grid[r, c] = new SourceGrid.Cells.Cell(value);
                            }
                            else
                            {
                                // An existing cell keeps its type and editor, and only its value
                                // changes, always to text.
                                grid[r, c].Value = value;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and shown to the user, not rethrown, so rows imported before
                // the failure stay in the grid.
                LogHelper.WriteLog("导入Excel数据异常：" + excelFileName, ex);
                WELRITEC.FrmMessageBox.FrmMessage.ShowModal("导入文件异常：" + ex.Message);
            }
        }

        /// <summary>
        /// 文字显示位置枚举
        /// </summary>
        /// <param name="textAlign"></param>
        /// <returns></returns>
        public static ContentAlignment GetTextAlignment(string textAlign = "alignmentmiddle")
        {
            ContentAlignment contentAlignment = ContentAlignment.MiddleCenter;
            if (!string.IsNullOrEmpty(textAlign))
            {
                // Matching ignores case, so "alignmentLeft" becomes MiddleLeft. Null, empty, the
                // default argument and any unknown name give MiddleCenter.
                switch (textAlign.ToLower())
                {
                    case "alignmentleft":
                        contentAlignment = ContentAlignment.MiddleLeft;
                        break;
                    case "alignmentright":
                        contentAlignment = ContentAlignment.MiddleRight;
                        break;
                    default:
                        contentAlignment = ContentAlignment.MiddleCenter;
                        break;
                }
            }
            return contentAlignment;
        }
        public static HorizontalAlignment GetFrmTextAlignment(string textAlign = "alignmentmiddle")
        {
            HorizontalAlignment contentAlignment = HorizontalAlignment.Center;
            if (!string.IsNullOrEmpty(textAlign))
            {
                // The same mapping for Windows Forms controls: Left, Right, or Center for anything
                // else.
                switch (textAlign.ToLower())
                {
                    case "alignmentleft":
                        contentAlignment = HorizontalAlignment.Left;
                        break;
                    case "alignmentright":
                        contentAlignment = HorizontalAlignment.Right;
                        break;
                    default:
                        contentAlignment = HorizontalAlignment.Center;
                        break;
                }
            }
            return contentAlignment;
        }
    }
}
