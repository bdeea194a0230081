using System.Data;

namespace WELRITEC.ReportByFR
{
    /// <summary>
    /// 报表导航项：一张报表的名称、模板文件和生成的数据
    /// </summary>
    public class ReportNaviInfo
    {
        public string Name { get; set; }

        public string FileName { get; set; }

        public DataTable Data { get; set; }
    }
}
