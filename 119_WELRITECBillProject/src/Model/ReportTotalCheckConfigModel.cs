namespace WELRITEC.BillProject.Model
{
    /// <summary>
    /// 报表验规则
    /// </summary>
    public class ReportTotalCheckConfigModel
    {
        //sheet名称
        public string MainSheetName { get; set; }
        //统计名称
        public string StatisticsName { get; set; }
        //统计项
        public string StatisticsItem { get; set; }
        //子统计项名称
        public string ChildStatisticsRowName { get; set; }
        //子统计项所在的sheet偏移数
        public string ChildStatisticsSheet { get; set; }
        //子统计项在excel的哪一列
        public string ChildStatisticsColumn { get; set; }
        /// <summary>
        /// 子统计项是否为单一值
        /// </summary>
        public string IsChildSingle { get; set; }
    }

    //统计值刷新项
    public class StaticticsResfreshModel
    {
        //所有sheet名称
        public string SheetNameList { get; set; }
        //参数表名
        public string ParamTableName { get; set; }
        //替换的参数
        public string ParamColumnName { get; set; }
        //获取统计项的sql
        public string GetStatisticsItemSql { get; set; }
        //统计项更新的列名
        public string UpdateColumnName { get; set; }
        //更新更新的列内容
        [System.Xml.Serialization.XmlIgnore]
        public double UpdateColumnValue { get; set; }
        //更新的projectinfo表的code
        public string ProjectInfoCode { get; set; }
        //是否需要调用公式
        public string IsNeedCapitalModel { get; set; }
        //更新项目概况表的sql
        public string UpdateInforSql { get; set; }
    }
}
