using WELRITEC.BillForm.Model;
using System.Xml.Serialization;

namespace WELRITEC.BillForm.Model
{
    /// <summary>
    /// Describes one statistics update: a parameterised SQL whose result is written back to
    /// UpdateColumnName. UpdateColumnValue is marked XmlIgnore, so it holds the computed value at
    /// run time and never round-trips through the XML.
    /// </summary>
    public class StaticticsResfreshModel
    {
         /// <summary>
         /// excel中要更新的sheet表名称集合
         /// </summary>
         public string SheetNameList { get; set; }
         /// <summary>
         /// 传参数要的mdb中的表名
         /// </summary>
         public string ParamTableName { get; set; }
         /// <summary>
         /// 传参数要的、mdb中的字段名
         /// </summary>
         public string ParamColumnName { get; set; }
         /// <summary>
         /// 带参数的、获取统计数据的sql
         /// </summary>
         public string GetStatisticsItemSql { get; set; }
         /// <summary>
         /// 要写入的mdb表中的字段名
         /// </summary>
         public string UpdateColumnName { get; set; }
         /// <summary>
         /// 要写入的mdb表中的字段值
         /// </summary>
         [XmlIgnore]
         public double UpdateColumnValue { get; set; }
         /// <summary>
         /// 要写入项目信息里的 字段名
         /// </summary>
         public string ProjectInfoCode { get; set; }
         /// <summary>
         /// 清单中预算金额是否有统计
         /// </summary>
         public string IsNeedCapitalModel { get; set; }
         /// <summary>
         /// 待更新的项目信息的统计（用于list界面信息的更新）
         /// </summary>
         public string UpdateInforSQL { get; set; }
    }
}
