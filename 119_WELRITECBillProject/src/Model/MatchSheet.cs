using WELRITEC.BillProject.DataModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System.Windows.Forms;

namespace WELRITEC.BillProject.Model
{
    /// <summary>
    /// Pairs an expected sheet definition with what was found in the workbook. Sheet and MatchName
    /// only have meaning when IsMatch is true. IsMust marks whether a missing sheet should count
    /// against the import.
    /// </summary>
    public class MatchSheet
    {
        /// <summary>
        /// 表格名称
        /// </summary>
        public string SheetName { get; set; }
        /// <summary>
        /// 是否必须
        /// </summary>
        public bool IsMust { get; set; }
        /// <summary>
        /// 是否匹配
        /// </summary>
        public bool IsMatch { get; set; }
        /// <summary>
        /// Excel匹配数据
        /// </summary>
        public ExcelData ExcelDataMath { get; set; }
        /// <summary>
        /// 表
        /// </summary>
        public ISheet Sheet { get; set; }
        /// <summary>
        /// 匹配到的表格名字
        /// </summary>
        public string MatchName { get; set; }
    }
}
