using System.IO;
using System.Windows.Forms;
using System.Xml;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace WELRITEC.BidFileMaker.Common
{
    /// <summary>
    /// 报价明细导出 Excel：报价明细表（GoodsDeatils.xml 的 table，首行为表头）逐行写入工作表，末行为总报价
    /// </summary>
    public static class GoodsPriceXmlToExcel
    {
        /// <summary>
        /// 选择导出路径后写出 .xlsx；取消选择或文件中没有表格时返回 false
        /// </summary>
        public static bool XmlToExcel(string xmlPath, string allPrice, out string outFilePath)
        {
            outFilePath = string.Empty;
            XmlDocument xdoc = new XmlDocument();
            xdoc.Load(xmlPath);
            XmlNodeList rows = xdoc.SelectNodes("//tr");
            if (rows == null || rows.Count == 0)
                return false;
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Title = "请选择要导出的文件路径";
                sfd.Filter = "Excel文件（*.xlsx）|*.xlsx";
                sfd.FileName = "报价明细表.xlsx";
                if (sfd.ShowDialog() != DialogResult.OK)
                    return false;
                outFilePath = sfd.FileName;
            }
            IWorkbook workbook = new XSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("报价明细表");
            int rowIndex = 0;
            foreach (XmlNode tr in rows)
            {
                IRow row = sheet.CreateRow(rowIndex++);
                int col = 0;
                foreach (XmlNode cell in tr.ChildNodes)
                {
                    if (cell is XmlElement)
                        row.CreateCell(col++).SetCellValue(cell.InnerText.Trim());
                }
            }
            if (!string.IsNullOrEmpty(allPrice))
                sheet.CreateRow(rowIndex).CreateCell(0).SetCellValue(allPrice.Trim());
            using (FileStream fs = new FileStream(outFilePath, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(fs);
            }
            return true;
        }
    }
}
