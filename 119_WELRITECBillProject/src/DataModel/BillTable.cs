using System;
using WELRITEC.BillProject.DataModel;

namespace WELRITEC.BillProject.DataModel
{
    /// <summary>
    /// 子目信息
    /// </summary>
    [Serializable]
    public class BillTable : BillBase
    {
        /// <summary>
        /// 子目ID
        /// </summary>
        private string _bill_table_id;
        /// <summary>
        /// 上级ID
        /// </summary>
        private string _parent_id;
        /// <summary>
        /// 清单编码
        /// </summary>
        private string _bill_code;
        /// <summary>
        /// 清单名称
        /// </summary>
        private string _bill_name;
        /// <summary>
        /// 项目特征
        /// </summary>
        private string _project_attr;
        /// <summary>
        /// 工程内容
        /// </summary>
        private string _content;
        /// <summary>
        /// 单位
        /// </summary>
        private string _unit;
        /// <summary>
        /// 工程量
        /// </summary>
        private double? _quantity;
        /// <summary>
        ///  单价
        /// </summary>
        private double? _price;
        /// <summary>
        /// 限价
        /// </summary>
        private double? _limited_price;
        /// <summary>
        /// 合价
        /// </summary>
        private double? _total;
        /// <summary>
        /// 费用类型
        /// </summary>
        private string _kind;
        /// <summary>
        /// 备注
        /// </summary>
        private string _remark;
        /// <summary>
        /// 人工费
        /// </summary>
        private double  _rfee;
        /// <summary>
        /// 材料费
        /// </summary>
        private double? _cfee;
        /// <summary>
        /// 机械费
        /// </summary>
        private double? _jfee;
        /// <summary>
        /// 组合材费
        /// </summary>
        private double? _zhcfee;
        /// <summary>
        /// 商砼材费
        /// </summary>
        private double? _shbfee;
        /// <summary>
        /// 管理费
        /// </summary>
        private double? _manager_fee;
        /// <summary>
        /// 利润金额
        /// </summary>
        private double? _profit_fee;
        /// <summary>
        /// 人工费交底单价
        /// </summary>
        private double? _rfeejc;
        /// <summary>
        /// 材料费交底单价
        /// </summary>
        private double? _cfeejc;
        /// <summary>
        /// 机械费交底单价
        /// </summary>
        private double? _jfeejc;
        /// <summary>
        /// 组合材料费交底单价
        /// </summary>
        private double? _zhcfeejc;
        /// <summary>
        /// 商砼材料费交底单价
        /// </summary>
        private double? _shbfeejc;
        /// <summary>
        /// 风险费率
        /// </summary>
        private double? _risk_fee;
        /// <summary>
        /// 项目ID
        /// </summary>
        private string _project_id;
        /// <summary>
        /// 建管措施费金额
        /// </summary>
        private double? _jgclfee;
        /// <summary>
        /// 文教措施费
        /// </summary>
        private double? _wjjclfee;
        /// <summary>
        /// 总供价
        /// </summary>
        private double? _zgj;
        /// <summary>
        /// 甲供合计价格
        /// </summary>
        private double? zgjTotal;
        /// <summary>
        /// 定额员姓名
        /// </summary>
        private string _dezhy;
        /// <summary>
        /// 序列号
        /// </summary>
        private int _sort_no;
        /// <summary>
        /// 显示序号
        /// </summary>
        private string _disp_no;
        /// <summary>
        ///子目表Id
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Guid
        {
            // Guid is an alias of BILL_TABLE_ID over the same field, and is excluded from XML to
            // avoid a duplicate element. Writing through either name changes the row's identity.
            get { return _bill_table_id; }
            set { _bill_table_id = value; }
        }

        /// <summary>
        /// 子目ID
        /// </summary>
        public string BILL_TABLE_ID { get { return _bill_table_id; } set { _bill_table_id = value; } }
        /// <summary>
        /// 上级ID
        /// </summary>
        public string PARENT_ID { get { return _parent_id; } set { _parent_id = value; } }

        /// <summary>
        /// 清单编码
        /// </summary>
        public string BILL_CODE { get { return _bill_code; } set { _bill_code = value; } }
        /// <summary>
        /// 清单名称
        /// </summary>
        public string BILL_NAME { get { return _bill_name; } set { _bill_name = value; } }
        /// <summary>
        /// 项目特征
        /// </summary>
        public string PROJECT_ATTR { get { return _project_attr; } set { _project_attr = value; } }
        /// <summary>
        /// 工程内容
        /// </summary>
        public string CONTENT { get { return _content; } set { _content = value; } }
        /// <summary>
        /// 单位
        /// </summary>
        public string UNIT { get { return _unit; } set { _unit = value; } }
        /// <summary>
        /// 工程量
        /// </summary>
        public double? QUANTITY { get { return _quantity; } set { _quantity = value; } }
        /// <summary>
        ///  单价
        /// </summary>
        public double? PRICE { get { return _price; } set { _price = value; } }
        /// <summary>
        /// 限价
        /// </summary>
        public double? LIMITED_PRICE { get { return _limited_price; } set { _limited_price = value; } }
        /// <summary>
        /// 合价
        /// </summary>
        public double? TOTAL { get { return _total; } set { _total = value; } }
        /// <summary>
        /// 费用类型
        /// </summary>
        public string KIND { get { return _kind; } set { _kind = value; } }
        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK { get { return _remark; } set { _remark = value; } }
        /// <summary>
        /// 人工费
        /// </summary>
        public double RFEE { get { return _rfee; } set { _rfee = value; } }
        /// <summary>
        /// 材料费
        /// </summary>
        public double? CFEE { get { return _cfee; } set { _cfee = value; } }
        /// <summary>
        /// 机械费
        /// </summary>
        public double? JFEE { get { return _jfee; } set { _jfee = value; } }
        /// <summary>
        /// 组合材费
        /// </summary>
        public double? ZHCFEE { get { return _zhcfee; } set { _zhcfee = value; } }
        /// <summary>
        /// 商砼材费
        /// </summary>
        public double? SHBFEE { get { return _shbfee; } set { _shbfee = value; } }
        /// <summary>
        /// 管理费
        /// </summary>
        public double? MANAGER_FEE { get { return _manager_fee; } set { _manager_fee = value; } }
        /// <summary>
        /// 利润金额
        /// </summary>
        public double? PROFIT_FEE { get { return _profit_fee; } set { _profit_fee = value; } }
        /// <summary>
        /// Unlike the other fee members this is a string with its own backing storage, so values
        /// copied from HBBillTable.RFEE_PRICE, which is double?, need a conversion first. It is not
        /// marked XmlIgnore, so it is serialized.
        /// </summary>
        public string RFEE_PRICE
        {
            get;
            set;
        }
        /// <summary>
        /// 人工费交底单价
        /// </summary>
        public double? RFEEJC { get { return _rfeejc; } set { _rfeejc = value; } }
        /// <summary>
        /// 材料费交底单价
        /// </summary>
        public double? CFEEJC { get { return _cfeejc; } set { _cfeejc = value; } }
        /// <summary>
        /// 机械费交底单价
        /// </summary>
        public double? JFEEJC { get { return _jfeejc; } set { _jfeejc = value; } }
        /// <summary>
        /// 组合材料费交底单价
        /// </summary>
        public double? ZHCFEEJC { get { return _zhcfeejc; } set { _zhcfeejc = value; } }
        /// <summary>
        /// 商砼材料费交底单价
        /// </summary>
        public double? SHBFEEJC { get { return _shbfeejc; } set { _shbfeejc = value; } }
        /// <summary>
        /// 风险费率
        /// </summary>
        public double? RISK_FEE { get { return _risk_fee; } set { _risk_fee = value; } }
        /// <summary>
        /// 项目ID
        /// </summary>
        public string PROJECT_ID { get { return _project_id; } set { _project_id = value; } }
        /// <summary>
        /// 建管措施费金额
        /// </summary>
        public double? JGCLFee { get { return _jgclfee; } set { _jgclfee = value; } }
        /// <summary>
        /// 文教措施费
        /// </summary>
        public double? WJJCLFee { get { return _wjjclfee; } set { _wjjclfee = value; } }
        /// <summary>
        /// 总供价
        /// </summary>
        public double? ZGJ { get { return _zgj; } set { _zgj = value; } }
        /// <summary>
        /// 甲供合计价格
        /// </summary>
        public double? ZGJ_Total { get { return zgjTotal; } set { zgjTotal = value; } }
        /// <summary>
        /// 定额员姓名
        /// </summary>
        public string DEZHY { get { return _dezhy; } set { _dezhy = value; } }
        /// <summary>
        /// 序列号
        /// </summary>
        public int SORT_NO { get { return _sort_no; } set { _sort_no = value; } }
        /// <summary>
        /// 显示序号
        /// </summary>
        public string DISP_NO { get { return _disp_no; } set { _disp_no = value; } }

        /// <summary>
        /// These two values have no backing fields or documented meaning. They are serialized and
        /// nothing in this class keeps them in step with PRICE or TOTAL.
        /// </summary>
        public double? ZJGCF_Price { get; set; }
        public double? ZJGCF_Total { get; set; }
        /// <summary>
        ///  XLFGCLJ--sheet的名称--河北记录使用
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string SheetName { get; set; }


        public BillTable()
        {
        }

        /// <summary>
        /// 构造函数（清单表的一行）
        /// </summary>
        public BillTable(int _sortNo, string _code, string _name, string _attr, string _unit, double? _quantity,
            double? _price, double? _total, string _id, string _disp, double? _rfee, double? _cfee, double? _jfee,
            double? _manager, double? _rfee_price, string _remark, double? _zgj)
        {
            SORT_NO = _sortNo;
            BILL_CODE = _code;
            BILL_NAME = _name;
            PROJECT_ATTR = _attr;
            UNIT = _unit;
            QUANTITY = _quantity;
            PRICE = _price;
            TOTAL = _total;
            BILL_TABLE_ID = _id;
            DISP_NO = _disp;
            RFEE = _rfee ?? 0;
            CFEE = _cfee;
            JFEE = _jfee;
            MANAGER_FEE = _manager;
            RFEE_PRICE = _rfee_price?.ToString();
            REMARK = _remark;
            ZGJ = _zgj;
        }
    }
}
