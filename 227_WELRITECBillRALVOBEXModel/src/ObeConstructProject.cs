/*
 * Holds one 单位工程 record with its cost breakdown, built on BillBase. Records link into a hierarchy
 * only through the PARENT_ID string, since the class holds no child list. The seven-argument
 * constructor fills the name, TOTAL, GFEE, SAFE_FEE, SORT_NO, DISP_NO and CONSTRUCT_PROJECT_ID,
 * leaving PARENT_ID, KIND, Excel_FILE and the other cost totals null for the caller to set.
 */
using System;

namespace WELRITEC.Bill.RALVOBEX.Model
{
    /// <summary>
    /// 单位工程Model
    /// </summary>
    [Serializable]
    public class ObeConstructProject : BillBase
    {
        /// <summary>
        /// 单位工程主键
        /// </summary>
        private string construct_project_id;
        public string CONSTRUCT_PROJECT_ID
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
        /// 名称
        /// </summary>
        private string project_name;
        public string PROJECT_NAME
        {
            get
            {
                return project_name;
            }
            set
            {
                project_name = value;
            }
        }
        /// <summary>
        /// 父节点
        /// </summary>
        private string parent_id;
        /// <summary>
        /// PARENT_ID is plain text; nothing here checks that it names an existing record or that
        /// parents do not loop back, and it stays null when the argument constructor is used.
        /// </summary>
        public string PARENT_ID
        {
            get
            {
                return parent_id;
            }
            set
            {
                parent_id = value;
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
        /// 工程造价
        /// </summary>
        private double? total;
        /// <summary>
        /// TOTAL is stored as given and is not summed from SHITI_TOTAL, CUOSHI_TOTAL, QTXM_TOTAL,
        /// GFEE, SHUIJIN_TOTAL or the other parts; for example setting SHITI_TOTAL to 100 leaves
        /// TOTAL unchanged.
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
        /// 分部分项工程费
        /// </summary>
        private double? shiti_total;
        public double? SHITI_TOTAL
        {
            get
            {
                return shiti_total;
            }
            set
            {
                shiti_total = value;
            }
        }
        /// <summary>
        /// 措施项目费
        /// </summary>
        private double? cuoshi_total;
        public double? CUOSHI_TOTAL
        {
            get
            {
                return cuoshi_total;
            }
            set
            {
                cuoshi_total = value;
            }
        }
        /// <summary>
        /// 其他项目费
        /// </summary>
        private double? qtxm_total;
        public double? QTXM_TOTAL
        {
            get
            {
                return qtxm_total;
            }
            set
            {
                qtxm_total = value;
            }
        }
        /// <summary>
        /// 规费
        /// </summary>
        private double? gfee;
        public double? GFEE
        {
            get
            {
                return gfee;
            }
            set
            {
                gfee = value;
            }
        }
        /// <summary>
        /// 安全文明施工费
        /// </summary>
        private double? safe_fee;
        public double? SAFE_FEE
        {
            get
            {
                return safe_fee;
            }
            set
            {
                safe_fee = value;
            }
        }
        /// <summary>
        /// 税金
        /// </summary>
        private double? shuijin_total;
        public double? SHUIJIN_TOTAL
        {
            get
            {
                return shuijin_total;
            }
            set
            {
                shuijin_total = value;
            }
        }
        /// <summary>
        /// 设备费
        /// </summary>
        private double? shebeifei_total;
        public double? SHEBEIFEI_TOTAL
        {
            get
            {
                return shebeifei_total;
            }
            set
            {
                shebeifei_total = value;
            }
        }
        /// <summary>
        /// 排序
        /// </summary>
        private int sort_no;
        /// <summary>
        /// SORT_NO is an int, so it reads 0 when never set.
        /// </summary>
        public int SORT_NO
        {
            get
            {
                return sort_no;
            }
            set
            {
                sort_no = value;
            }
        }
        /// <summary>
        /// 编码
        /// </summary>
        private string disp;
        public string DISP_NO
        {
            get
            {
                return disp;
            }
            set
            {
                disp = value;
            }
        }

        /// <summary>
        /// Excel_FILE is set by neither constructor, so it is null until a caller assigns it.
        /// </summary>
        private string excelFile;
        public string Excel_FILE
        {
            get { return excelFile; }
            set { excelFile = value; }
        }

        /// <summary>
        /// Declaring the argument constructor removes the implicit parameterless one, so this empty
        /// constructor keeps argument-free creation possible.
        /// </summary>
        public ObeConstructProject()
        {

        }

        /// <summary>
        /// _id is the last argument although it fills the key CONSTRUCT_PROJECT_ID, and the three
        /// nullable doubles _Total, _gfee and _safeFee sit together, so swapping them compiles and
        /// stores amounts in the wrong fields.
        /// </summary>
        public ObeConstructProject(string _projectName,double? _Total,double? _gfee,double? _safeFee,
            int _sortNo,string _disp,string _id)
        {
            // Assignments go through the setters; the five cost totals other than GFEE, SAFE_FEE
            // and TOTAL are not touched and stay null.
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
