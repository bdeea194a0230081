/*
 * Holds one row of the input-tax table as plain stored values: a section ID, display number, name,
 * amount, sort order, formula text, calculation base and rate. Nothing is computed, and each
 * setter stores exactly what it receives. Guid and JXS_ID read and write one field, and only
 * JXS_ID is written by XML serialization because Guid carries the XML ignore attribute.
 */
using System;
using WELRITEC.BaseModel;

namespace WELRITEC.BillProject.DataModel
{
    /// <summary>
    /// JxsTaxEntryList单据单元格模型数据
    /// </summary>
    [Serializable]
    public class JxsTax : BillBase
    {
        private string projectID;
        /// <summary>
        /// 标段ID
        /// </summary>
        public string PROJECT_ID
        {
            get { return projectID; }
            set { projectID = value; }
        }

        /// <summary>
        /// Shared by JXS_ID and Guid, so setting either changes both; after an XML round trip the
        /// value comes back through JXS_ID alone.
        /// </summary>
        private string id;
        /// <summary>
        /// Guid
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Guid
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
        /// 进项税费ID
        /// </summary>
        public string JXS_ID
        {
            get { return id; }
            set { id = value; }
        }

        private string dispNo;
        /// <summary>
        /// 序号
        /// </summary>
        public string DISP_NO
        {
            get { return dispNo; }
            set { dispNo = value; }
        }

        private string projectName;
        /// <summary>
        /// 名称
        /// </summary>
        public string JXS_NAME
        {
            get { return projectName; }
            set { projectName = value; }
        }

        /// <summary>
        /// 金额
        /// </summary>
        private double? total;
        /// <summary>
        /// Null means no amount was given; the amount is not derived from RATE or JSJS.
        /// </summary>
        public double? JXS_TOTAL
        {
            get { return total; }
            set { total = value; }
        }

        /// <summary>
        /// 排序
        /// </summary>
        private int sort;
        /// <summary>
        /// Defaults to 0 when never set, unlike the string DISP_NO, which stays null.
        /// </summary>
        public int SORT_NO
        {
            get { return sort; }
            set { sort = value; }
        }

        private string formula;
        /// <summary>
        /// 计算公式
        /// </summary>
        public string FORMULA
        {
            get { return formula; }
            set { formula = value; }
        }

        private string jsjs;
        /// <summary>
        /// 计算基数
        /// </summary>
        public string JSJS
        {
            get { return jsjs; }
            set { jsjs = value; }
        }

        /// <summary>
        /// Stored as given; nothing here applies it to the base or checks its range.
        /// </summary>
        private double? rate;
        /// <summary>
        /// 费率
        /// </summary>
        public double? RATE
        {
            get { return rate; }
            set { rate = value;}
        }
    }
}
