using System;
using WELRITEC.BillProject.DataModel;

namespace WELRITEC.BillProject.DataModel
{
    /// <summary>
    /// 增值税信息实体类
    /// </summary>
    [Serializable]
    public class AddTax: BillBase
    {
        /// <summary>
        /// 项目ID
        /// </summary>
        private string projectID;
        /// <summary>
        /// 编码
        /// </summary>
        private string code;
        /// <summary>
        /// 名称
        /// </summary>
        private string name;
        /// <summary>
        /// 单位
        /// </summary>
        private string unit;
        /// <summary>
        /// 工程量
        /// </summary>
        private double? quantity;
        /// <summary>
        /// 计算公式
        /// </summary>
        private double? formula;
        /// <summary>
        /// 含税单价
        /// </summary>
        private double? hsjg;
        /// <summary>
        /// 含税合价
        /// </summary>
        private double? hsjghj;
        /// <summary>
        /// 除税单价
        /// </summary>
        private double? csjg;
        /// <summary>
        /// 除税合价
        /// </summary>
        private double? csjehj;
        /// <summary>
        /// 进项税额
        /// </summary>
        private double? jxsehj;
        /// <summary>
        /// 销项税额
        /// </summary>
        private double? xxsehj;
        /// <summary>
        /// ID
        /// </summary>
        private string id;
        /// <summary>
        /// 序号
        /// </summary>
        private int sortN;
         /// <summary>
        /// AddTaxID
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Guid
        {
          // Guid and TAX_ID share the id field, so setting either one changes both. Guid is
          // excluded from XML so the id is written only once, as TAX_ID.
          get { return id; }
          set { id = value; }
        }
        /// <summary>
        /// 项目ID
        /// </summary>
        public string PROJECT_ID { get { return projectID; } set { projectID = value; } }
        /// <summary>
        /// 编码
        /// </summary>
        public string TAX_CODE { get { return code; } set { code = value; } }
        /// <summary>
        /// 名称
        /// </summary>
        public string TAX_NAME { get { return name; } set { name = value; } }
        /// <summary>
        /// 单位
        /// </summary>
        public string TAX_UNIT { get { return unit; } set { unit = value; } }
        /// <summary>
        /// 工程量
        /// </summary>
        public double? TAX_QUANTITY { get { return quantity; } set { quantity = value; } }
        /// <summary>
        /// 计算公式
        /// </summary>
        public double? FORMULA { get { return formula; } set { formula = value; } }
        /// <summary>
        /// 含税单价
        /// </summary>
        public double? HSJG { get { return hsjg; } set { hsjg = value; } }
        /// <summary>
        /// 含税合价
        /// </summary>
        public double? HSJGHJ { get { return hsjghj; } set { hsjghj = value; } }
        /// <summary>
        /// 除税单价
        /// </summary>
        public double? CSJG { get { return csjg; } set { csjg = value; } }
        /// <summary>
        /// 除税合计
        /// </summary>
        public double? CSJGHJ { get { return csjehj; } set { csjehj = value; } }
        /// <summary>
        /// 进项税额
        /// </summary>
        public double? JXSEHJ { get { return jxsehj; } set { jxsehj = value; } }
        /// <summary>
        /// 销项税额
        /// </summary>
        public double? XXSEHJ { get { return xxsehj; } set { xxsehj = value; } }
        /// <summary>
        /// ID
        /// </summary>
        public string TAX_ID { get { return id; } set { id = value; } }
        /// <summary>
        /// 序号
        /// </summary>
        public int SORT_NO { get { return sortN; } set { sortN = value; } }
    }

}
