using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace WELRITEC.ProjectManage.BusinessLogic
{
    /// <summary>
    /// Excel 导入（标的清单模板 .xls）：第一张表，首行为列名，其后每行一条数据；
    /// Excel 导出（购买记录模板 .xls）：模板第一张表的表头之后逐行写入数据
    /// </summary>
    public static class ExcelHelper
    {
        /// <summary>
        /// 读出第一张表；rowCount 为数据行数（不含列名行）
        /// </summary>
        public static DataTable ReadExcel(string path, out int rowCount)
        {
            DataTable table = new DataTable();
            using (FileStream stream = File.OpenRead(path))
            {
                ISheet sheet = new HSSFWorkbook(stream).GetSheetAt(0);
                IRow header = sheet.GetRow(sheet.FirstRowNum);
                DataFormatter formatter = new DataFormatter();
                for (int c = 0; header != null && c < header.LastCellNum; c++)
                    table.Columns.Add(formatter.FormatCellValue(header.GetCell(c)));
                for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    if (row == null)
                        continue;
                    DataRow data = table.NewRow();
                    for (int c = 0; c < table.Columns.Count; c++)
                        data[c] = formatter.FormatCellValue(row.GetCell(c));
                    table.Rows.Add(data);
                }
            }
            rowCount = table.Rows.Count;
            return table;
        }

        /// <summary>
        /// 以模板（第一张表已有表头）导出：数据表的每行写在表头之后，各列依数据表的列序
        /// </summary>
        public static void ExportExcel(DataTable table, string savePath, string templatePath)
        {
            HSSFWorkbook workbook;
            using (FileStream stream = File.OpenRead(templatePath))
            {
                workbook = new HSSFWorkbook(stream);
            }
            ISheet sheet = workbook.GetSheetAt(0);
            int rowIndex = sheet.LastRowNum + 1;
            foreach (DataRow data in table.Rows)
            {
                IRow row = sheet.CreateRow(rowIndex++);
                for (int c = 0; c < table.Columns.Count; c++)
                    row.CreateCell(c).SetCellValue(data[c] == null ? string.Empty : data[c].ToString());
            }
            using (FileStream stream = File.Create(savePath))
            {
                workbook.Write(stream);
            }
        }
    }
}
