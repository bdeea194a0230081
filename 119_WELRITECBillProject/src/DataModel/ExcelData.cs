using System;

namespace WELRITEC.BillProject.DataModel
{
    /// <summary>
    /// 封装excel导出时的数据
    /// </summary>
    [Serializable]
    public class ExcelData
    {
        /// <summary>
        /// key_id
        /// </summary>
        private string keyId;
        /// <summary>
        /// sheet名称
        /// </summary>
        private string sheetName;
        /// <summary>
        /// 表名称
        /// </summary>
        private string tableName;
        /// <summary>
        /// 数据开始行
        /// </summary>
        private int startRow;
        /// <summary>
        /// 约束值
        /// </summary>
        private string constractValue;
        /// <summary>
        /// 是否必须
        /// </summary>
        private bool isMust;
        /// <summary>
        /// key_id
        /// </summary>
        public string KeyId { get { return keyId; } set { keyId = value; } }
        /// <summary>
        /// sheet名称
        /// </summary>
        public string SheetName { get { return sheetName; } set { sheetName = value; } }
        /// <summary>
        /// 表名称
        /// </summary>
        public string TableName { get { return tableName; } set { tableName = value; } }
        /// <summary>
        /// 数据开始行
        /// </summary>
        public int StartRow { get { return startRow; } set { startRow = value; } }
        /// <summary>
        /// 约束值
        /// </summary>
        public string ConstractValue { get { return constractValue; } set { constractValue = value; } }
        /// <summary>
        /// 是否必须
        /// </summary>
        public bool IsMust { get { return isMust; } set { isMust = value; } }
        /// <summary>
        /// 是否需要单独处理sheet
        /// </summary>
        public bool IsSpecialGetData { get; set; }
        /// <summary>
        /// 模型类型
        /// </summary>
        public string ModelType { get; set; }
        /// <summary>
        /// 名称（052 的导入配置：所对应的工作表）
        /// </summary>
        public string Name { get; set; }

    }
}
