/*
 * Writes tabular data to an Excel file with NPOI, choosing the legacy .xls or the .xlsx workbook
 * from the file extension. One path turns a typed list into a DataTable by reflection and writes
 * it row for row. The other path copies the visible columns of an ObjectListView under a header
 * row and shows a result dialog. It rewrites column 0 as a bracketed pack code plus a pack name
 * resolved through VirtualAccountController. Both paths send every value through SetCellValue and
 * build the same header and body cell styles, and both catch and log all exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.IO;
using NPOI.XSSF.UserModel;
using System.Data;
using System.Reflection;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.VirtualAccount.Controller
{
    class GridOperateController
    {

        /// <summary>
        /// Sheet row i is DataTable row i, so the first data row gets the header style and no
        /// column names are written. Failures are only logged, and no dialog is shown.
        /// </summary>
        public static void ExportToExcel(string filePath, System.Data.DataTable dt)
        {
            try
            {
                IWorkbook workbook;
                string fileExt = Path.GetExtension(filePath);
                //初始化excel
                if (fileExt.Equals(".xls"))
                {
                    workbook = new HSSFWorkbook();
                }
                else
                {
                    workbook = new XSSFWorkbook();

                }
                //表头样式
                ICellStyle style = workbook.CreateCellStyle();
                style.Alignment = HorizontalAlignment.Center;
                style.VerticalAlignment = VerticalAlignment.Center;
                style.BorderBottom = BorderStyle.Thin;
                style.BorderLeft = BorderStyle.Thin;
                style.BorderRight = BorderStyle.Thin;
                style.BorderTop = BorderStyle.Thin;
                style.WrapText = true;
                IFont font = workbook.CreateFont();
                font.FontName = "微软雅黑";
                font.Color = 8;
                font.Boldweight = 700;
                style.SetFont(font);
                //内容样式
                ICellStyle style2 = workbook.CreateCellStyle();
                IFont font2 = workbook.CreateFont();
                font2.FontName = "微软雅黑";
                font2.Color = 8;
                font2.Boldweight = 400;
                style2.SetFont(font2);
                style2.BorderBottom = BorderStyle.Thin;
                style2.BorderLeft = BorderStyle.Thin;
                style2.BorderRight = BorderStyle.Thin;
                style2.BorderTop = BorderStyle.Thin;
                style2.WrapText = true;
                style2.Alignment = HorizontalAlignment.Center; //垂直

                style2.VerticalAlignment = VerticalAlignment.Center;
                ISheet sheet = workbook.CreateSheet("Sheet0");

                //列宽集合
                int[] colWidth = new int[] { 10, 10, 20, 10 };
                for (int i = 0; i < colWidth.Length; i++)
                {
                    // Widths are in 1/256ths of a character width, so 20 becomes 5120, or about 20
                    // characters.
                    sheet.SetColumnWidth(i, 256 * colWidth[i]);
                }

                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    IRow rowi = sheet.CreateRow(i);
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        var cell = rowi.CreateCell(j);
                        cell.CellStyle = i == 0 ? style : style2;
                        object obj = dt.Rows[i][j];
                        SetCellValue(cell, obj);
                        // This runs after every cell and resizes the column to the content written
                        // so far, so the preset widths apply only to columns that never get cells.
                        sheet.AutoSizeColumn(j);

                    }
                }
                // File.Create overwrites any existing file at the path. The stream is closed
                // before the method returns.
                using (FileStream stream = File.Create(filePath))
                {
                    workbook.Write(stream);
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("导出虚拟账户列表失败", ex);
            }
        }

        /// <summary>
        /// Makes one column per public instance property and one row per entity, in list order. The
        /// returned table can be passed to the DataTable overload of ExportToExcel.
        /// </summary>
        public static DataTable ToDataTable<T>(List<T> entities)
        {
            DataTable result = new DataTable();
            result = CreateTable<T>();
            FillData(result, entities);
            return result;
        }

        private static DataTable CreateTable<T>()
        {
            DataTable tbl = new DataTable();

            Type entityType = typeof(T);
            foreach (var prop in entityType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                Type propType = prop.PropertyType;
                // DataTable columns do not accept Nullable<T> types, so a property such as int?
                // becomes an int column. Its null values become DBNull in CreateRow.
                if (propType.IsGenericType && propType.GetGenericTypeDefinition() == typeof(Nullable<>))
                    propType = propType.GetGenericArguments()[0];

                tbl.Columns.Add(prop.Name, propType);
            }
            return tbl;
        }

        private static void FillData<T>(DataTable dt, IEnumerable<T> entities)
        {
            foreach (var entity in entities)
            {
                dt.Rows.Add(CreateRow<T>(dt, entity));
            }
        }

        private static DataRow CreateRow<T>(DataTable dt, T entity)
        {
            DataRow dr = dt.NewRow();

            Type entityType = typeof(T);
            foreach (var prop in entityType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Values are matched to columns by property name, which CreateTable used for the
                // same property list. A null value is stored as DBNull.Value because a DataRow
                // cannot hold a plain null.
                dr[prop.Name] = prop.GetValue(entity, null) ?? DBNull.Value;
            }

            return dr;
        }

        /// <summary>
        /// 设置单元格值
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="obj"></param>
        private static void SetCellValue(ICell cell, object obj)
        {
            // Types are compared exactly, so subclasses and other numeric types such as long or
            // decimal fall to the final ToString branch and are written as text. DBNull from
            // ToDataTable also lands there and writes its string form.
            if (obj.GetType() == typeof(int))
            {
                cell.SetCellValue((double)(int)obj);
            }
            else if (obj.GetType() == typeof(double))
            {
                cell.SetCellValue((double)obj);
            }
            else if (obj.GetType() == typeof(IRichTextString))
            {
                cell.SetCellValue((IRichTextString)obj);
            }
            else if (obj.GetType() == typeof(string))
            {
                cell.SetCellValue(obj.ToString());
            }
            else if (obj.GetType() == typeof(DateTime))
            {
                cell.SetCellValue((DateTime)obj);
            }
            else if (obj.GetType() == typeof(bool))
            {
                cell.SetCellValue((bool)obj);
            }
            else
            {
                cell.SetCellValue(obj.ToString());
            }
        }

        /// <summary>
        /// 导出此份标段
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="objectListView"></param>
        /// <param name="projectInfo"></param>
        internal static void ExportToExcel(string filePath, ObjectListViewEx.ObjectListView objectListView,  ProjectService.Model.TenderProjectPacks projectInfo)
        {
            // An empty or missing list produces no file and no dialog.
            if (objectListView == null || objectListView.Items.Count <= 0)
            {
                return;
            }
            try
            {
                IWorkbook workbook;
                string fileExt = Path.GetExtension(filePath);
                //初始化excel
                if (fileExt.Equals(".xls"))
                {
                    workbook = new HSSFWorkbook();
                }
                else
                {
                    workbook = new XSSFWorkbook();
                }
                //表头样式
                ICellStyle style = workbook.CreateCellStyle();
                style.Alignment = HorizontalAlignment.Center;
                style.VerticalAlignment = VerticalAlignment.Center; 
                style.BorderBottom = BorderStyle.Thin;
                style.BorderLeft = BorderStyle.Thin;
                style.BorderRight = BorderStyle.Thin;
                style.BorderTop = BorderStyle.Thin;
                style.WrapText = true;
                IFont font = workbook.CreateFont();
                font.FontName = "微软雅黑";
                font.Color = 8;
                font.Boldweight = 700;
                style.SetFont(font);
                //内容样式
                ICellStyle style2 = workbook.CreateCellStyle();
                IFont font2 = workbook.CreateFont();
                font2.FontName = "微软雅黑";
                font2.Color = 8;
                font2.Boldweight = 400;
                style2.SetFont(font2);
                style2.BorderBottom = BorderStyle.Thin;
                style2.BorderLeft = BorderStyle.Thin;
                style2.BorderRight = BorderStyle.Thin;
                style2.BorderTop = BorderStyle.Thin;
                style2.WrapText = true;
                style2.Alignment = HorizontalAlignment.Center; //垂直
                style2.VerticalAlignment = VerticalAlignment.Center;


                ISheet sheet = workbook.CreateSheet("Sheet0");
                //列宽集合
                int[] colWidth = new int[] { 10, 10, 20, 10 };
                for (int i = 0; i < colWidth.Length; i++)
                {
                    sheet.SetColumnWidth(i, 256 * colWidth[i]);
                }

                //设置标题头
                IRow rows0 = sheet.CreateRow(0);
                // Columns.Count - 1 leaves out the last list-view column, both here and in the
                // data loop below.
                for (int j = 0; j < objectListView.Columns.Count - 1; j++)
                {
                    var cell = rows0.CreateCell(j);
                    cell.CellStyle = style;
                    object obj = "";

                    if (j == 0)
                    {
                        // Column 0's header depends on IsPack: "01" labels it as pack number and
                        // name, and any other value labels it as project number. With no
                        // projectInfo, the header cell is left as an empty string.
                        if (projectInfo != null && projectInfo.IsPack == "01")
                        {
                            obj = "[包编号]包名称";
                        }
                        else if (projectInfo != null && projectInfo.IsPack != "01")
                        {
                            obj = "项目编号";
                        }
                    }
                    else
                    {
                        obj = objectListView.Columns[j].Text;
                    }
                    SetCellValue(cell, obj);
                    sheet.AutoSizeColumn(j);
                }
                //从第二行开始写入数据
                for (int i = 1; i < objectListView.Items.Count + 1; i++)
                {

                    IRow rowi = sheet.CreateRow(i);
                    for (int j = 0; j < objectListView.Columns.Count - 1; j++)
                    {
                        var cell = rowi.CreateCell(j);
                        cell.CellStyle = style2;
                        object obj = "";
                        if (j == 0)
                        {
                            if (projectInfo != null)
                            {
                                // Column 0 holds the pack code, which is rebuilt as "[code]name".
                                // If projectInfo has no pack list, the name is the tender name. If
                                // no pack matches, the name is empty, so code P1 becomes "[P1]".
                                obj = "[" + objectListView.GetItem(i - 1).GetSubItem(j).Text + "]" + VirtualAccountController.Instance.GetPackNameByPackCode(projectInfo, objectListView.GetItem(i - 1).GetSubItem(j).Text);
                            }
                            else
                            {
                                obj = objectListView.GetItem(i - 1).GetSubItem(j).Text;
                            }
                        }
                        else
                        {
                            obj = objectListView.GetItem(i - 1).GetSubItem(j).Text;
                        }

                        SetCellValue(cell, obj);
                        sheet.AutoSizeColumn(j);
                    }
                }
                using (FileStream stream = File.Create(filePath))
                {
                    workbook.Write(stream);
                }
                // The success message is shown after the file stream is closed. If building
                // the project-specific text throws, the generic success message is shown instead.
                try
                {
                    if (projectInfo != null)
                    {
                        // The text is the bracketed tender number, then the tender name, then the
                        // success phrase.
                        string msg = string.Format("[{0}]{1}{2}", projectInfo.TenderNo,projectInfo.TenderName, "项目的虚拟账户信息导出成功！");
                        FrmMessage.ShowModal(msg);
                    }
                    else
                    {
                        FrmMessage.ShowModal("虚拟账号信息导出成功！");
                    }

                }
                catch (Exception)
                {
                    FrmMessage.ShowModal("虚拟账号信息导出成功！");
                }

                

            }
            catch (Exception ex)
            {
                // Errors from workbook creation, cell writing or the file write are logged, and a
                // failure dialog is shown. No success dialog appears on this path.
                Comm.Library.Log.LogHelper.WriteLog("导出虚拟账户列表失败", ex);
                FrmMessage.ShowModal("导出虚拟账户列表失败");
            }
        }



    }
}
