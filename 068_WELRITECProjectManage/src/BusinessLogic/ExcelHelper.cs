using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace WELRITEC.ProjectManage.BusinessLogic
{
    /// <summary>
    /// Excel 导入（标的清单模板 .xls）：第一张表，首行为列名，其后每行一条数据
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
    }
}
