/*
 * Holds one contract-section record: its ID, name, parent ID and kind, a total investment and
 * component totals for entity works, measures, other items, fees, safety production fee, VAT and
 * equipment, plus an Excel source path and an engineering cost. No total is computed from its
 * parts. CONSTRUCT_PROJECT_ID and Guid share one field, and Guid and PROJECT_ID are skipped by XML
 * serialization. The constructor sets seven properties and leaves the rest at null or 0.
 */
using System;
using WELRITEC.BaseModel;

namespace WELRITEC.BillProject.DataModel
{
    /// <summary>
    /// 合同段信息模型
    /// </summary>
    [Serializable]
    public class ObeConstructProject : BillBase
    {
        /// <summary>
        /// Shared by CONSTRUCT_PROJECT_ID and Guid, so both always return the same value.
        /// </summary>
        private string construct_project_id;
        /// <summary>
        /// Guid
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string Guid
        {
            get
            {
                return construct_project_id;
            }
            set
            {
                construct_project_id = value;
            }
        }
        /// <summary>
        /// 合同段ID
        /// </summary>
        public string CONSTRUCT_PROJECT_ID
        {
            get { return construct_project_id; }
            set { construct_project_id = value; }
        }

        private string project_name;
        /// <summary>
        /// 工程名称
        /// </summary>
        public string PROJECT_NAME
        {
            get { return project_name; }
            set { project_name = value; }
        }

        /// <summary>
        /// A string reference to a parent record; nothing here checks that it exists or that it
        /// differs from this record's own ID.
        /// </summary>
        private string parent_id;
        /// <summary>
        /// 上级概算项目ID
        /// </summary>
        public string PARENT_ID
        {
            get { return parent_id; }
            set { parent_id = value; }
        }

        private string kind;
        /// <summary>
        /// 所属类型
        /// </summary>
        public string KIND
        {
            get { return kind; }
            set { kind = value; }
        }

        /// <summary>
        /// Not summed: SHITI_TOTAL 100 and CUOSHI_TOTAL 50 leave TOTAL as whatever was assigned,
        /// even null.
        /// </summary>
        private double? total;
        /// <summary>
        /// 总投资
        /// </summary>
        public double? TOTAL
        {
            get { return total; }
            set { total = value; }
        }
        private double? shiti_total;
        /// <summary>
        /// 实体工程
        /// </summary>
        public double? SHITI_TOTAL
        {
            get { return shiti_total; }
            set { shiti_total = value; }
        }
        private double? cuoshi_total;
        /// <summary>
        /// 措施工程
        /// </summary>
        public double? CUOSHI_TOTAL
        {
            get { return cuoshi_total; }
            set { cuoshi_total = value; }
        }
        private double? qtxm_total;
        /// <summary>
        /// 其他项目
        /// </summary>
        public double? QTXM_TOTAL
        {
            get { return qtxm_total; }
            set { qtxm_total = value; }
        }
        private double? gfee;
        /// <summary>
        /// 规费
        /// </summary>
        public double? GFEE
        {
            get { return gfee; }
            set { gfee = value; }
        }
        private double? safe_fee;
        /// <summary>
        /// 安全生产费
        /// </summary>
        public double? SAFE_FEE
        {
            get { return safe_fee; }
            set { safe_fee = value; }
        }
        /// <summary>
        /// Stored as given; no rate is applied here to derive it from the other totals.
        /// </summary>
        private double? shuijin_total;
        /// <summary>
        /// ：增值税
        /// </summary>
        public double? SHUIJIN_TOTAL
        {
            get { return shuijin_total; }
            set { shuijin_total = value; }
        }
        private double? shebeifei_total;
        /// <summary>
        /// 设备费
        /// </summary>
        public double? SHEBEIFEI_TOTAL
        {
            get { return shebeifei_total; }
            set { shebeifei_total = value; }
        }
        /// <summary>
        /// 标段ID
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string PROJECT_ID
        {
            // Unlike PROJECT_ID in the other row models, this one is skipped by XML serialization
            // and comes back null after loading.
            get;
            set;
        }

        private int sort_no;
        /// <summary>
        /// 排序
        /// </summary>
        public int SORT_NO
        {
            get { return sort_no; }
            set { sort_no = value; }
        }

        private string disp;
        /// <summary>
        /// DISP_NO
        /// </summary>
        public string DISP_NO
        {
            get { return disp; }
            set { disp = value; }
        }

        /// <summary>
        /// 数据源Excel文件路径
        /// </summary>
        public string Excel_FILE
        {
            // A stored path string; nothing here opens or checks the file.
            get;
            set;
        }
        /// <summary>
        /// 工程造价
        /// </summary>
        public double? Engineering_Cost
        {
            // Kept separate from TOTAL; neither value is copied into the other.
            get;
            set;
        }

        public ObeConstructProject()
        {

        }

        /// <summary>
        /// The ID is the last parameter. KIND, PARENT_ID, the component totals other than GFEE and
        /// SAFE_FEE, PROJECT_ID, Excel_FILE and Engineering_Cost are not set.
        /// </summary>
        public ObeConstructProject
            (
            string _projectName,
            double? _Total,
            double? _gfee,
            double? _safeFee,
            int _sortNo,
            string _disp,
            string _id
            )
        {
            PROJECT_NAME = _projectName;
            TOTAL = _Total;
            GFEE = _gfee;
            SAFE_FEE = _safeFee;
            SORT_NO = _sortNo;
            DISP_NO = _disp;
            CONSTRUCT_PROJECT_ID = _id;
        }
    }
}
