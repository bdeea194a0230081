/*
 * Holds one row of the provisional sum summary: section ID, display number, name, unit, total, ID,
 * sort order and remark, each stored exactly as set. PROVISIONAL_SUMS_ID and Guid read and write
 * one field. Guid is skipped by XML serialization, so the ID is carried in XML through
 * PROVISIONAL_SUMS_ID alone.
 */
using System;
using WELRITEC.BaseModel;

namespace WELRITEC.BillProject.DataModel
{
    /// <summary>
    /// 暂列金额汇总表单元格模型数据
    /// </summary>
    [Serializable]
    public class Provisional : BillBase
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

        private string dispNo;
        /// <summary>
        /// 序号
        /// </summary>
        public string DISP_NO
        {
            get { return dispNo; }
            set { dispNo = value; }
        }

        private string name;
        /// <summary>
        /// 名称
        /// </summary>
        public string PROVISIONAL_NAME
        {
            get { return name; }
            set { name = value; }
        }

        private string unit;
        /// <summary>
        /// 计量单位
        /// </summary>
        public string UNIT
        {
            get { return unit; }
            set { unit = value; }
        }

        /// <summary>
        /// Null means no amount; nothing here fills it from other rows.
        /// </summary>
        private double? total;
        /// <summary>
        /// 合计（元）
        /// </summary>
        public double? TOTAL
        {
            get { return total; }
            set { total = value; }
        }

        /// <summary>
        /// Shared by PROVISIONAL_SUMS_ID and Guid, so both always return the same value.
        /// </summary>
        private string id;
        /// <summary>
        /// 主键
        /// </summary>
        public string PROVISIONAL_SUMS_ID
        {
            get { return id; }
            set { id = value; }
        }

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
        /// Defaults to 0 when unset, while DISP_NO stays null.
        /// </summary>
        private int sort;
        /// <summary>
        /// 排序
        /// </summary>
        public int SORT_NO
        {
            get { return sort; }
            set { sort = value; }
        }

        private string remark;
        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK
        {
            get { return remark; }
            set { remark = value; }
        }

        /// <summary>
        /// This is the only constructor, so every property must be assigned after creation; it also
        /// serves XML deserialization.
        /// </summary>
        public Provisional()
        {
        }
    }
}
