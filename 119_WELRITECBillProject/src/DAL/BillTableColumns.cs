namespace WELRITEC.BillProject.DAL
{
    /// <summary>
    /// 清单数据库（bill.mdb）的表名
    /// </summary>
    public static class TABLE_NAME
    {
        public const string OBE_BILL_TABLE = "obe_bill_table";
        public const string OBE_EXTRA_TABLE = "obe_extra_table";
        public const string OBE_PROVISIONAL_SUMS = "obe_provisional_sums";
    }

    /// <summary>
    /// 分部分项清单表（obe_bill_table）的列名
    /// </summary>
    public static class BILL_TABLE
    {
        public const string BILL_TABLE_ID = "BILL_TABLE_ID";
        public const string PROJECT_ID = "PROJECT_ID";
        public const string KIND = "KIND";
        public const string SORT_NO = "SORT_NO";
        public const string DISP_NO = "DISP_NO";
        public const string BILL_CODE = "BILL_CODE";
        public const string BILL_NAME = "BILL_NAME";
        public const string PROJECT_ATTR = "PROJECT_ATTR";
        public const string UNIT = "UNIT";
        public const string QUANTITY = "QUANTITY";
        public const string PRICE = "PRICE";
        public const string TOTAL = "TOTAL";
        public const string RFEE = "RFEE";
        public const string JFEE = "JFEE";
        public const string ZGJ = "ZGJ";
    }

    /// <summary>
    /// 措施项目表（obe_measure_table）的列名
    /// </summary>
    public static class MEASURE
    {
        public const string MEASURE_CODE = "MEASURE_CODE";
        public const string MEASURE_NAME = "MEASURE_NAME";
    }

    /// <summary>
    /// 其他项目表（obe_extra_table）的列名
    /// </summary>
    public static class OTHER_PROJECT
    {
        public const string EXTRA_TABLE_ID = "EXTRA_TABLE_ID";
        public const string PROJECT_ID = "PROJECT_ID";
        public const string SORT_NO = "SORT_NO";
        public const string DISP_NO = "DISP_NO";
        public const string EXTRA_NAME = "EXTRA_NAME";
        public const string TOTAL = "TOTAL";
        public const string JLDJ = "JLDJ";
        public const string REMARK = "REMARK";
    }

    /// <summary>
    /// 暂列金额表（obe_provisional_sums）的列名
    /// </summary>
    public static class PROVISIONAL_SUMS
    {
        public const string PROVISIONAL_SUMS_ID = "PROVISIONAL_SUMS_ID";
        public const string PROJECT_ID = "PROJECT_ID";
        public const string SORT_NO = "SORT_NO";
        public const string DISP_NO = "DISP_NO";
        public const string PROVISIONAL_NAME = "PROVISIONAL_NAME";
        public const string UNIT = "UNIT";
        public const string TOTAL = "TOTAL";
        public const string REMARK = "REMARK";
    }
}
