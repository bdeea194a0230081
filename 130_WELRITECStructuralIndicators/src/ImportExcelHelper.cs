/*
 * Moves table data between Excel workbooks and DataTable objects using NPOI, choosing the XSSF
 * reader when the path's extension contains "xlsx" and the HSSF reader for every other path. Both
 * import methods load the whole workbook into memory, take row 0 of one sheet as column names and
 * copy every later row as strings, returning null when the file cannot be opened. The export
 * method works the other way into an existing workbook: it renames a chosen sheet, writes a
 * DataTable below its row 0 and rewrites the file, logging any error and reporting it as false.
 * The readers share no state, and each call opens the file anew.
 */
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Data;
using System.IO;
using System.Linq;
using Comm.Library;

namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// 导出操作
    /// </summary>
    public class ImportExcelHelper
    {

        public ImportExcelHelper()
        {

        }

        /// <summary>
        /// As ConvertToDataTable(path); tag is true when the file could not be read, so there is
        /// nothing to import.
        /// </summary>
        public DataTable ConvertToDataTable(string path, out bool tag)
        {
            // The result is passed through unchanged, so tag also turns true for an empty path,
            // because that returns null as well.
            DataTable dt = ConvertToDataTable(path);
            tag = dt == null;
            return dt;
        }

        /// <summary>
        /// Reads the first sheet of the workbook at path into a string-typed DataTable, or returns
        /// null for an empty path or for a file that cannot be opened or parsed. Both branches run
        /// the same steps and differ only in the NPOI workbook class.
        /// </summary>
        public DataTable ConvertToDataTable(string path)
        {

            // Only the empty string is turned away here; any other path goes on to the extension
            // test and the file open.
            if (path == "") return null;
            // This is a case-sensitive substring test on the extension: ".xlsx" picks XSSF, while
            // ".XLSX", ".xls" and any other extension fall to the HSSF branch.
            if (Path.GetExtension(path).Contains("xlsx"))
            {
                XSSFWorkbook wk = null;
                //读取Excel
                try
                {
                    // The workbook is parsed completely inside the using block, so the file handle
                    // is released before the sheet is read. A missing, locked or malformed file
                    // throws into the catch.
                    using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                    {
                        wk = new XSSFWorkbook(fs);
                    }
                }
                catch
                {
                    // Only opening and parsing are guarded; exceptions from the steps below go to
                    // the caller.
                    return null;
                }
                //得到第一个Sheet
                ISheet st = wk.GetSheetAt(0);
                string shname = wk.GetSheetName(0);
                //新建dt
                System.Data.DataTable dt = new System.Data.DataTable();
                //生成Excel第一行标题列
                IRow headerRow = st.GetRow(0);
                // LastCellNum is one past the last cell index, which is why the loop uses <.
                // Header cells A–C give FirstCellNum 0 and LastCellNum 3, so the columns are 0, 1
                // and 2. This width also bounds every data row.
                int cellCount = headerRow.LastCellNum;
                for (int j = headerRow.FirstCellNum; j < cellCount; j++)
                {
                    // Each header cell must hold text, because its StringCellValue names the
                    // column. Names must also be distinct, since DataColumnCollection.Add throws
                    // on a duplicate. New columns take the default DataType, string.
                    DataColumn col = new DataColumn(headerRow.GetCell(j).StringCellValue);
                    dt.Columns.Add(col);
                }
                //生成Excel其余各行
                int rowCount = st.LastRowNum;
                // Row 0 is always the header. LastRowNum is the index of the last row itself,
                // hence <=: a header plus ten data rows gives i = 1..10.
                for (int i = (st.FirstRowNum + 1); i <= st.LastRowNum; i++)
                {
                    IRow row = st.GetRow(i);
                    DataRow dr1 = dt.NewRow();
                    // Rows for which GetRow returns null are skipped, so the table can hold fewer
                    // rows than the sheet spans, and table indices then drift from sheet row
                    // numbers.
                    if (row != null)
                    {
                        // FirstCellNum is -1 for a row with no cells, and clamping to 0 keeps the
                        // index valid. Columns left of FirstCellNum are never assigned and stay
                        // DBNull. Gaps inside the range become "", and cells right of the header
                        // width are dropped.
                        for (int j = Math.Max((int)row.FirstCellNum, 0); j < cellCount; j++)
                        {
                            if (row.GetCell(j) != null)
                                dr1[j] = row.GetCell(j).ToString();
                            else
                                dr1[j] = "";
                        }
                        dt.Rows.Add(dr1);
                    }
                }
                st = null;
                wk = null;

                return dt;

            }
            else
            {
                // Same steps as the xlsx branch, but read with HSSF for the binary .xls format.
                HSSFWorkbook wk = null;
                try
                {
                    using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                    {
                        wk = new HSSFWorkbook(fs);
                    }
                }
                catch
                {
                    return null;
                }
                //得到第一个Sheet
                ISheet st = wk.GetSheetAt(0);
                string shname = wk.GetSheetName(0);
                //新建dt
                System.Data.DataTable dt = new System.Data.DataTable();
                //生成Excel第一行标题列
                IRow headerRow = st.GetRow(0);
                int cellCount = headerRow.LastCellNum;
                for (int j = headerRow.FirstCellNum; j < cellCount; j++)
                {
                    DataColumn col = new DataColumn(headerRow.GetCell(j).StringCellValue);
                    dt.Columns.Add(col);
                }
                //生成Excel其余各行
                int rowCount = st.LastRowNum;
                for (int i = (st.FirstRowNum + 1); i <= st.LastRowNum; i++)
                {
                    IRow row = st.GetRow(i);
                    DataRow dr1 = dt.NewRow();
                    if (row != null)
                    {
                        for (int j = Math.Max((int)row.FirstCellNum, 0); j < cellCount; j++)
                        {
                            if (row.GetCell(j) != null)
                                dr1[j] = row.GetCell(j).ToString();
                            else
                                dr1[j] = "";
                        }
                        dt.Rows.Add(dr1);
                    }
                }
                st = null;
                wk = null;

                return dt;
            }
        }

        /// <summary>
        /// 将Excel 文件内容读取到数据集
        /// </summary>
        /// <param name="path"></param>
        /// <param name="index">sheet 索引</param>
        /// <returns></returns>
        public static DataTable ExcelToDataTable(string path, int index)
        {
            // Same behaviour as ConvertToDataTable, except that the sheet comes from the
            // zero-based index and the method is static.
            if (path == "") return null;
            if (Path.GetExtension(path).Contains("xlsx"))
            {
                XSSFWorkbook wk = null;
                //读取Excel
                try
                {
                    using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                    {
                        wk = new XSSFWorkbook(fs);
                    }
                }
                catch
                {
                    return null;
                }
                //得到指定Sheet
                ISheet st = wk.GetSheetAt(index);
                // GetSheetAt and GetSheetName sit outside the try. An index outside the workbook's
                // sheets therefore throws to the caller instead of returning null.
                string shname = wk.GetSheetName(index);
                //新建dt
                DataTable dt = new DataTable();
                //生成Excel第一行标题列
                IRow headerRow = st.GetRow(0);
                int cellCount = headerRow.LastCellNum;
                for (int j = headerRow.FirstCellNum; j < cellCount; j++)
                {
                    DataColumn col = new DataColumn(headerRow.GetCell(j).StringCellValue);
                    dt.Columns.Add(col);
                }
                //生成Excel其余各行
                int rowCount = st.LastRowNum;
                for (int i = (st.FirstRowNum + 1); i <= st.LastRowNum; i++)
                {
                    IRow row = st.GetRow(i);
                    DataRow dr1 = dt.NewRow();
                    if (row != null)
                    {
                        for (int j = Math.Max((int)row.FirstCellNum, 0); j < cellCount; j++)
                        {
                            if (row.GetCell(j) != null)
                                dr1[j] = row.GetCell(j).ToString();
                            else
                                dr1[j] = "";
                        }
                        dt.Rows.Add(dr1);
                    }
                }
                st = null;
                wk = null;

                return dt;

            }
            else
            {
                // Non-xlsx paths are read with HSSF; the steps match the branch above.
                HSSFWorkbook wk = null;
                try
                {
                    using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                    {
                        wk = new HSSFWorkbook(fs);
                    }
                }
                catch
                {
                    return null;
                }
                //得到指定Sheet
                ISheet st = wk.GetSheetAt(index);
                string shname = wk.GetSheetName(index);
                //新建dt
                DataTable dt = new DataTable();
                //生成Excel第一行标题列
                IRow headerRow = st.GetRow(0);
                int cellCount = headerRow.LastCellNum;
                for (int j = headerRow.FirstCellNum; j < cellCount; j++)
                {
                    DataColumn col = new DataColumn(headerRow.GetCell(j).StringCellValue);
                    dt.Columns.Add(col);
                }
                //生成Excel其余各行
                int rowCount = st.LastRowNum;
                for (int i = (st.FirstRowNum + 1); i <= st.LastRowNum; i++)
                {
                    IRow row = st.GetRow(i);
                    DataRow dr1 = dt.NewRow();
                    if (row != null)
                    {
                        for (int j = Math.Max((int)row.FirstCellNum, 0); j < cellCount; j++)
                        {
                            if (row.GetCell(j) != null)
                                dr1[j] = row.GetCell(j).ToString();
                            else
                                dr1[j] = "";
                        }
                        dt.Rows.Add(dr1);
                    }
                }
                st = null;
                wk = null;

                return dt;
            }
        }

        /// <summary>
        /// 将表的内容添加到EXCEL文件
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool ExportToExcel(DataTable dt, string path, int index, string sheetName)
        {
            //读入excel文件
            if (Path.GetExtension(path).Contains("xlsx"))
            {
                // Everything from opening to saving is in one try, so a missing file, a bad index
                // or a file locked for writing is logged and returned as false. The file must
                // already exist and hold a sheet at index; nothing here creates one.
                try
                {
                    XSSFWorkbook workBook;
                    using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                    {
                        workBook = new XSSFWorkbook(fs);
                    }
                    // The sheet at the zero-based index is renamed to sheetName before it is
                    // filled.
                    workBook.SetSheetName(index, sheetName);
                    ISheet work_sheet = workBook.GetSheetAt(index);
                    // One style is built and shared by every written cell, so each call adds a
                    // single style to the workbook rather than one per cell. The style is top-left
                    // aligned and wrapped, with thin borders on all four sides.
                    XSSFCellStyle style = (XSSFCellStyle)workBook.CreateCellStyle();
                    style.VerticalAlignment = VerticalAlignment.Top;
                    style.Alignment = HorizontalAlignment.Left;
                    style.WrapText = true;
                    style.BorderBottom = BorderStyle.Thin;
                    style.BorderTop = BorderStyle.Thin;
                    style.BorderLeft = BorderStyle.Thin;
                    style.BorderRight = BorderStyle.Thin;
                    // DataTable row r goes to sheet row r + 1, which leaves row 0 (the header) as
                    // it was, and dt's column names are not written. Sheet rows past dt.Rows.Count
                    // keep whatever they held before.
                    for (int row = 0; row < dt.Rows.Count; row++)
                    {
                        IRow newRow = work_sheet.CreateRow(row + 1);
                        for (int col = 0; col < dt.Columns.Count; col++)
                        {
                            ICell newCell = newRow.CreateCell(col);
                            // Every value is stored as text through ToString, so numbers become
                            // string cells and DBNull becomes an empty string.
                            newCell.SetCellValue(dt.Rows[row][col].ToString());
                            newCell.CellStyle = style;
                        }
                    }
                    //保存文件 
                    MemoryStream ms = new MemoryStream();
                    // The workbook is serialized to memory before the file is truncated. A failure
                    // inside Write therefore leaves the file on disk unchanged.
                    workBook.Write(ms);
                    byte[] bt = ms.ToArray();
                    using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                    {
                        fs.Write(bt, 0, bt.Length);
                        fs.Flush();
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // Only the exception message is passed to the log.
                    LogHelper.WriteLog(ex.Message);
                    return false;
                }
            }
            else
            {
                // Same steps for non-xlsx paths, using HSSF.
                try
                {
                    HSSFWorkbook workBook;
                    using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                    {
                        workBook = new HSSFWorkbook(fs);
                    }
                    workBook.SetSheetName(index, sheetName);
                    ISheet work_sheet = workBook.GetSheetAt(index);
                    ICellStyle style = workBook.CreateCellStyle();
                    style.VerticalAlignment = VerticalAlignment.Top;
                    style.Alignment = HorizontalAlignment.Left;
                    style.WrapText = true;
                    style.BorderBottom = BorderStyle.Thin;
                    style.BorderTop = BorderStyle.Thin;
                    style.BorderLeft = BorderStyle.Thin;
                    style.BorderRight = BorderStyle.Thin;
                    for (int row = 0; row < dt.Rows.Count; row++)
                    {
                        IRow newRow = work_sheet.CreateRow(row + 1);
                        for (int col = 0; col < dt.Columns.Count; col++)
                        {
                            ICell newCell = newRow.CreateCell(col);
                            newCell.SetCellValue(dt.Rows[row][col].ToString());
                            newCell.CellStyle = style;
                        }
                    }
                    //保存文件 
                    MemoryStream ms = new MemoryStream();
                    workBook.Write(ms);
                    byte[] bt = ms.ToArray();
                    using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                    {
                        fs.Write(bt, 0, bt.Length);
                        fs.Flush();
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(ex.Message);
                    return false;
                }
            }
        }
    }
}
