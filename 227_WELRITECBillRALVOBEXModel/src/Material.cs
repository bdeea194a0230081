/*
 * Holds one row of the 材料表: plain fields behind properties on top of BillBase, with two
 * constructors. The parameterless one leaves every field at its default, while the 14-argument one
 * fills the row's descriptive and numeric fields through the property setters and leaves PROVIDER,
 * DATA_TYPE, IS_ZGJ, KIND and PROJECT_ID null, so callers using it set those afterwards. Nothing
 * here computes totals or checks text, and [Serializable] makes runtime serialization copy the
 * private fields by name.
 */
using System;

namespace WELRITEC.Bill.RALVOBEX.Model
{
    /// <summary>
    /// 材料表model
    /// </summary>
    [Serializable]
    public class Material : BillBase
    {
        /// <summary>
        /// 厂家或供应商
        /// </summary>
        private string provider;
        public string PROVIDER
        {
            get
            {
                return provider;
            }
            set
            {
                provider = value;
            }
        }
        /// <summary>
        /// 类别:主要材料表/甲供材料表
        /// </summary>
        private string type;
        /// <summary>
        /// DATA_TYPE is free text, so the two kinds named above are not enforced; any string,
        /// including null, is kept.
        /// </summary>
        public string DATA_TYPE
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }
        /// <summary>
        /// 是否暂估价:是/否
        /// </summary>
        private string iszgj;
        /// <summary>
        /// IS_ZGJ is a string, not a bool, so besides its yes or no text it can also hold null or
        /// any other value.
        /// </summary>
        public string IS_ZGJ
        {
            get
            {
                return iszgj;
            }
            set
            {
                iszgj = value;
            }
        }
        /// <summary>
        /// 项目标识
        /// </summary>
        private string kind;
        public string KIND
        {
            get
            {
                return kind;
            }
            set
            {
                kind = value;
            }
        }
        /// <summary>
        /// 工程主键
        /// </summary>
        private string projectID;
        public string PROJECT_ID
        {
            get
            {
                return projectID;
            }
            set
            {
                projectID = value;
            }
        }
        /// <summary>
        /// 排序
        /// </summary>
        private int sortId;
        /// <summary>
        /// SORT_NO is an int and reads 0 when never assigned, which ties with any other unset row.
        /// </summary>
        public int SORT_NO
        {
            get
            {
                return sortId;
            }
            set
            {
                sortId = value;
            }
        }
        /// <summary>
        /// 材料表主键
        /// </summary>
        private string id;
        public string MATERIAL_SUMMARY_ID
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }
        /// <summary>
        /// 材料代码
        /// </summary>
        private string code;
        public string MATERIAL_CODE
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
            }
        }
        /// <summary>
        /// 材料名称
        /// </summary>
        private string name;
        public string MATERIAL_NAME
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        /// <summary>
        /// 规格型号
        /// </summary>
        private string specification;
        public string SPECIFICATION
        {
            get
            {
                return specification;
            }
            set
            {
                specification = value;
            }
        }
        /// <summary>
        /// 单位
        /// </summary>
        private string unit;
        public string UNIT
        {
            get
            {
                return unit;
            }
            set
            {
                unit = value;
            }
        }
        /// <summary>
        /// 数量总计
        /// </summary>
        private double? total;
        /// <summary>
        /// TOTAL, QUANTITY and PRICE are nullable and independent; nothing here multiplies or sums
        /// them, so null means absent rather than 0.
        /// </summary>
        public double? TOTAL
        {
            get
            {
                return total;
            }
            set
            {
                total = value;
            }
        }
        /// <summary>
        /// 对应工作表编码
        /// </summary>
        private string disp_no;
        /// <summary>
        /// DISP_NO is backed by the field disp_no and is plain text, not checked against any
        /// worksheet here.
        /// </summary>
        public string DISP_NO
        {
            get
            {
                return disp_no;
            }
            set
            {
                disp_no = value;
            }
        }
        /// <summary>
        /// 定额用量
        /// </summary>
        private double? quantity;
        public double? QUANTITY
        {
            get
            {
                return quantity;
            }
            set
            {
                quantity = value;
            }
        }
        /// <summary>
        /// 单价
        /// </summary>
        private double? price;
        public double? PRICE
        {
            get
            {
                return price;
            }
            set
            {
                price = value;
            }
        }
        /// <summary>
        /// 备注
        /// </summary>
        private string remark;
        public string REMARK
        {
            get
            {
                return remark;
            }
            set
            {
                remark = value;
            }
        }
        /// <summary>
        /// 质量等级
        /// </summary>
        private string zldj;
        public string ZLDJ
        {
            get
            {
                return zldj;
            }
            set
            {
                zldj = value;
            }
        }
        /// <summary>
        /// 送达时间
        /// </summary>
        private string sdsj;
        /// <summary>
        /// SDSJ keeps the delivery time as a string, so no date parsing or format check happens
        /// here.
        /// </summary>
        public string SDSJ
        {
            get
            {
                return sdsj;
            }
            set
            {
                sdsj = value;
            }
        }
        /// <summary>
        /// 送达地点
        /// </summary>
        private string place;
        public string DELIVERY_PLACE
        {
            get
            {
                return place;
            }
            set
            {
                place = value;
            }
        }

        /// <summary>
        /// Declaring the argument constructor removes the implicit parameterless one, so this empty
        /// constructor is what lets code create an instance and fill it through setters or object
        /// initializers.
        /// </summary>
        public Material()
        {

        }

        /// <summary>
        /// Arguments are positional and include ten strings, several adjacent, so swapping two (for
        /// example _code and _name) still compiles and silently fills the wrong properties; the
        /// parameter order also differs from the order the properties are declared in.
        /// </summary>
        public Material(int _sort_id, string _id, string _code, string _name, string _specifications, 
            string _units, double? _totals, string _disp, double? _quantity, double? _price, 
            string _remark, string _zldj, string _sdsj, string _place)
        {
            // Each value goes through its property setter rather than the field, so any logic
            // later added to a setter also applies here.
            SORT_NO = _sort_id;
            MATERIAL_SUMMARY_ID = _id;
            MATERIAL_CODE = _code;
            MATERIAL_NAME = _name;
            SPECIFICATION = _specifications;
            UNIT = _units;
            TOTAL = _totals;
            DISP_NO = _disp;
            QUANTITY = _quantity;
            PRICE = _price;
            REMARK = _remark;
            ZLDJ = _zldj;
            SDSJ = _sdsj;
            DELIVERY_PLACE = _place;
        }
    }
}
