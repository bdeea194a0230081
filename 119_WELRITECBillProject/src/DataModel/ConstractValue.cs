namespace WELRITEC.BillProject.DataModel
{
    /// <summary>
    /// excel列约束
    /// </summary>
    public class ConstractValue
    {
        /// <summary>
        /// 列索引
        /// </summary>
        private int columnIndex;
        /// <summary>
        /// 实际列索引
        /// </summary>
        private int actualColumnIndex;
        /// <summary>
        /// 列名称
        /// </summary>
        private string columnName;
        /// <summary>
        /// 实际列名称
        /// </summary>
        private string actualColumnName;
        /// <summary>
        /// 列类型
        /// </summary>
        private string columnType;
        /// <summary>
        /// 是否必须
        /// </summary>
        private bool isMust = false;
        /// <summary>
        /// 列索引
        /// </summary>
        public int ColumnIndex { get { return columnIndex; } set { columnIndex = value; } }
        /// <summary>
        /// 实际列索引
        /// </summary>
        public int ActualColumnIndex { get { return actualColumnIndex; } set { actualColumnIndex = value; } }
        /// <summary>
        /// 列名称
        /// </summary>
        public string ColumnName { get { return columnName; } set { columnName = value; } }
        /// <summary>
        /// 实际列名称
        /// </summary>
        public string ActualColumnName { get { return actualColumnName; } set { actualColumnName = value; } }
        /// <summary>
        /// 列类型
        /// </summary>
        public string ColumnType { get { return columnType; } set { columnType = value; } }
        /// <summary>
        /// 是否必须
        /// </summary>
        public bool IsMust { get { return isMust; } set { isMust = value; } }
        /// <summary>
        /// 关键列名（052 的表配置保存、读回）
        /// </summary>
        public string KeyColumnName { get; set; }
    }
}
