namespace WELRITEC.BillProject.Model.DataModel
{
    /// <summary>
    /// 河北子目数据
    /// </summary>
    public class HBBillTable
    {
        /// <summary>
        /// The parameterless constructor stays for serializers and object initializers; it leaves
        /// every field at its default.
        /// </summary>
        public HBBillTable() { }
        /// <summary>
        /// Arguments map to properties by position, and several names differ from their targets.
        /// _id fills SORT_NO, _billid fills BILL_TABLE_ID, _disp fills DISP_NO and _manager fills
        /// MANAGER_FEE, so keep this order when adding parameters. KIND and PROJECT_ID are not set
        /// here and stay null.
        /// </summary>
        public HBBillTable(int _id, string _billcode, string _billname, string _project_attr,
            string _unit, double? _quantity, double? _price, double? _total, string _billid, string _disp,
           double? _rfee, double? _cfee, double? _jfee, double? _manager, double? _rfee_price)
        {
           // The integer passed as _id becomes the sort order, not the row identifier. The
           // identifier is the string in BILL_TABLE_ID.
           SORT_NO = _id;
           BILL_CODE = _billcode;
           BILL_NAME = _billname;
           PROJECT_ATTR = _project_attr;
           UNIT = _unit;
           QUANTITY = _quantity;
           PRICE = _price;
           TOTAL = _total;
           BILL_TABLE_ID = _billid;
           DISP_NO = _disp;
           RFEE = _rfee;
           CFEE = _cfee;
           JFEE = _jfee;
           // MANAGER_FEE is a composite manager-fee unit price, not an amount already multiplied
           // by quantity.
           MANAGER_FEE = _manager;
           RFEE_PRICE = _rfee_price;
        }
        /// <summary>
        /// 专业类型
        /// </summary>
        private string kind;
        /// <summary>
        /// 项目id
        /// </summary>
        private string projectID;
        /// <summary>
        /// 序号
        /// </summary>
        private int sort_No;
        /// <summary>
        /// 编码
        /// </summary>
        private string billCode;
        /// <summary>
        /// 清单名称
        /// </summary>
        private string billName;
        /// <summary>
        /// 项目特征
        /// </summary>
        private string project_attr;
        /// <summary>
        /// 单位
        /// </summary>
        private string unit;
        /// <summary>
        /// 工程量
        /// </summary>
        private double? quantity;
        /// <summary>
        /// 综合单价
        /// </summary>
        private double? price;
        /// <summary>
        /// 合计
        /// </summary>
        private double? total;
        /// <summary>
        /// 人工费单价
        /// </summary>
        private double? rfee;
        /// <summary>
        /// 材料费单价
        /// </summary>
        private double? cfee;
        /// <summary>
        /// 机械费单价
        /// </summary>
        private double? jfee;
        /// <summary>
        /// 管理费综合单价
        /// </summary>
        private double? manager;
        /// <summary>
        /// 人工单价
        /// </summary>
        private double? rfee_price;
        /// <summary>
        /// 子目id
        /// </summary>
        private string billId;
        /// <summary>
        /// 显示序号
        /// </summary>
        private string disp_no;
        /// <summary>
        /// 专业类型
        /// </summary>
        public string KIND { get { return kind; } set { kind = value; } }
        /// <summary>
        /// 项目id
        /// </summary>
        public string PROJECT_ID { get { return projectID; } set { projectID = value; } }
        /// <summary>
        /// 序号
        /// </summary>
        public int SORT_NO { get { return sort_No; } set { sort_No = value; } }
        /// <summary>
        /// 清单编码
        /// </summary>
        public string BILL_CODE { get { return billCode; } set { billCode = value; } }
        /// <summary>
        /// 清单名称
        /// </summary>
        public string BILL_NAME { get { return billName; } set { billName = value; } }
        /// <summary>
        /// 项目特征
        /// </summary>
        public string PROJECT_ATTR { get { return project_attr; } set { project_attr = value; } }
        /// <summary>
        /// 单位
        /// </summary>
        public string UNIT { get { return unit; } set { unit = value; } }
        /// <summary>
        /// 工程量
        /// </summary>
        public double? QUANTITY { get { return quantity; } set { quantity = value; } }
        /// <summary>
        /// 综合单价
        /// </summary>
        public double? PRICE { get { return price; } set { price = value; } }
        /// <summary>
        /// 合价
        /// </summary>
        public double? TOTAL { get { return total; } set { total = value; } }
        /// <summary>
        /// 人工费单价
        /// </summary>
        public double? RFEE { get { return rfee; } set { rfee = value; } }
        /// <summary>
        /// 材料费单价
        /// </summary>
        public double? CFEE { get { return cfee; } set { cfee = value; } }
        /// <summary>
        /// 机械费单价
        /// </summary>
        public double? JFEE { get { return jfee; } set { jfee = value; } }
        /// <summary>
        /// 管理费综合单价
        /// </summary>
        public double? MANAGER_FEE { get { return manager; } set { manager = value; } }
        /// <summary>
        /// 人工单价
        /// </summary>
        public double? RFEE_PRICE { get { return rfee_price; } set { rfee_price = value; } }
        /// <summary>
        /// 子目id
        /// </summary>
        public string BILL_TABLE_ID { get { return billId; } set { billId = value; } }
        /// <summary>
        /// 显示序号
        /// </summary>
        public string DISP_NO { get { return disp_no; } set { disp_no = value; } }
    }
}
