/*
 * Exports a price table stored as XML to a spreadsheet. XmlToExcel reads the file into a Table,
 * asks the user for a target path and passes both to WriteToExcel. WriteToExcel builds an NPOI
 * workbook with one sheet, styles the first row as a bold header and the other rows as data, and
 * writes one cell for each Td of each Tr. SetCellValue picks the NPOI setter from the runtime type
 * of each cell value.
 */
using System;
using WELRITEC.BidPriceLibrary.Common;
using Comm.Library;
using Comm.Library.XML;
using System.Windows.Forms;
using System.IO;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using BorderStyle = NPOI.SS.UserModel.BorderStyle;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;

namespace WELRITEC.BidPriceLibrary.FileHelper
{
    /// <summary>
    /// 导出价格导出excel
    /// </summary>
    public static class MulPriceXmlToExcel
    {
        /// <summary>
        /// Returns the chosen Excel path. Returns an empty string if the file is missing,
        /// deserialisation yields null, the dialog is cancelled or the write fails. It shows dialogs, so it must run
        /// on the UI thread.
        /// </summary>
        public static string XmlToExcel(string path)
        {
            // A missing source file shows a message box and returns an empty string, the same
            // result as a cancelled or failed export.
            if (!File.Exists(path))
            {
                MessageBox.Show("导出Excel模板！");
                return string.Empty;
            }
            Table table = new Table();
            // The instance created on the line above is replaced by the deserialised one; the XML
            // root element must be named table.
            table = XmlSerializerHelper.DeserializerFromFile<Table>(path, "table");
            if (table != null)
            {
                var sfd = new SaveFileDialog();
                sfd.Title = "请选择要导出的文件路径";
                // The filter offers only .xlsx, so WriteToExcel normally takes the XSSF branch; a
                // typed-in .xls name would still select HSSF.
                sfd.Filter = "Excel文件（*.xlsx）|*.xlsx";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    string fileName = sfd.FileName;
                    try
                    {
                        // Exceptions from building or saving the workbook are shown to the user
                        // and turned into an empty return value.
                        WriteToExcel(fileName, table);
                    }
                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return string.Empty;
                    }
                    return fileName;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 写入到excel
        /// </summary>
        private static void WriteToExcel(string filePath, Table table)
        {
            IWorkbook tmpWorkBook;
            //判断后缀
            var ext = Path.GetExtension(filePath);
            // The comparison is exact and case-sensitive. Only .xls gives the binary HSSF format;
            // .XLS, .xlsx or no extension give XSSF.
            if (ext.Equals(".xls"))
            {
                tmpWorkBook = new HSSFWorkbook();
            }
            else
            {
                tmpWorkBook = new XSSFWorkbook();
            }

            ICellStyle titleCellStyle = tmpWorkBook.CreateCellStyle();//题头样式
            titleCellStyle.Alignment = HorizontalAlignment.Center;//居中
            titleCellStyle.VerticalAlignment = VerticalAlignment.Center;
            titleCellStyle.BorderBottom = BorderStyle.Thin;
            titleCellStyle.BorderLeft = BorderStyle.Thin;
            titleCellStyle.BorderRight = BorderStyle.Thin;
            titleCellStyle.BorderTop = BorderStyle.Thin;
            titleCellStyle.WrapText = true;//自动换行
            var titleFont = tmpWorkBook.CreateFont();//设置字体
            titleFont.FontName = "微软雅黑";
            titleFont.Color = NPOI.HSSF.Util.HSSFColor.Black.Index;
            // In Excel font weights, 700 is bold, and the data font below uses 400, which is
            // normal weight.
            titleFont.Boldweight = 700;
            titleCellStyle.SetFont(titleFont);


            ICellStyle dataCellStyle = tmpWorkBook.CreateCellStyle();//数据格样式
            var dataFont = tmpWorkBook.CreateFont();//设置字体
            dataFont.FontName = "微软雅黑";
            dataFont.Color = NPOI.HSSF.Util.HSSFColor.Black.Index;
            dataFont.Boldweight = 400;
            dataCellStyle.SetFont(dataFont);
            dataCellStyle.BorderBottom = BorderStyle.Thin;
            dataCellStyle.BorderLeft = BorderStyle.Thin;
            dataCellStyle.BorderRight = BorderStyle.Thin;
            dataCellStyle.BorderTop = BorderStyle.Thin;
            dataCellStyle.WrapText = true;//自动换行
            dataCellStyle.Alignment = HorizontalAlignment.Center;//居中
            dataCellStyle.VerticalAlignment = VerticalAlignment.Center;

            ISheet sheet = tmpWorkBook.CreateSheet("Sheet0");//创建页

            // Widths are counted in characters, and SetColumnWidth takes units of 1/256 of a
            // character, so 20 becomes 5120. Only the first four columns get a preset width.
            int[] showColumns = { 10, 10, 20, 10 };
            for (int j = 0; j < showColumns.Length; j++)
            {
                sheet.SetColumnWidth(j, 256 * (showColumns[j]));
            }

            // Sheet row i comes from Tr[i], so the first XML row becomes the header row. An empty
            // Tr list gives a sheet with no rows.
            for (int i = 0; i < table.Tr.Count; i++)
            {
                var trList = table.Tr[i];
                IRow rowTemp = sheet.CreateRow(i);

                for (int j = 0; j < trList.Td.Count; j++)
                {

                    var cell = rowTemp.CreateCell(j);
                    cell.CellStyle = i == 0 ? titleCellStyle : dataCellStyle;
                    var tmpObj = trList.Td[j];
                    SetCellValue(cell, tmpObj);
                   
                    // AutoSizeColumn runs after every cell, so each column is measured again for
                    // every row, and the measured width replaces the preset widths above.
                    sheet.AutoSizeColumn(j);
                }
            }
            // Write errors, such as the file being open elsewhere, are passed on. XmlToExcel
            // then returns an empty string.
            using (var fs_write = File.Create(filePath))
            {
                // File.Create empties any existing file at the path before the workbook is
                // written.
                tmpWorkBook.Write(fs_write);
            }
        }
        /// <summary>
        /// Types are compared exactly, so other numeric types such as decimal or long fall through
        /// to the ToString branch and are stored as text.
        /// </summary>
        private static void SetCellValue(ICell cell, object obj)
        {
            if (obj.GetType() == typeof(int))
            {
                cell.SetCellValue((int)obj);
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
                // Carriage returns are removed so that a CRLF line break in a wrapped cell leaves
                // only the LF.
                cell.SetCellValue((obj.ToString()).Replace("\r", ""));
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
                // Any other type is written as its ToString text, with carriage returns removed.
                var oss = obj.ToString();
                if (!string.IsNullOrEmpty(oss))
                {
                    oss = oss.Replace("\r", "");
                }
                cell.SetCellValue(oss);
            }
        }
    }
}
