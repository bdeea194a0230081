/*
 * Holds the data behind one tree node: cost kind ID, construction ID, item name, file name, an SQL
 * string, type name, sort order, display number and a flag for whether data exists. Values are
 * stored as given, and nothing here runs the SQL or opens the file.
 */
using System;

namespace WELRITEC.BillProject.DataModel
{ 
    /// <summary>
    /// 树型节点数据模型
    /// </summary>
    [Serializable]
    public class TreeViewInfo
    {
        private string kinId;
        /// <summary>
        /// 造价类别ID
        /// </summary>
        public string KinId
        {
            get { return kinId; }
            set { kinId = value; }
        }

        private string consTructId;
        /// <summary>
        /// 工程类别ID
        /// </summary>
        public string ConsTructId
        {
            get { return consTructId; }
            set { consTructId = value; }
        }

        private string projectName;
        /// <summary>
        /// 费用项目名称
        /// </summary>
        public string ProjectName
        {
            get { return projectName; }
            set { projectName = value; }
        }

        private string tempFile;
        /// <summary>
        /// 文件名
        /// </summary>
        public string TempFile
        {
            get { return tempFile; }
            set { tempFile = value; }
        }

        /// <summary>
        /// Stored text only; nothing here runs or checks it.
        /// </summary>
        private string sql;
        /// <summary>
        /// SQL语句
        /// </summary>
        public string Sql
        {
            get { return sql; }
            set { sql = value; }
        }

        private string typeName;
        /// <summary>
        /// 类型名称
        /// </summary>
        public string TypeName
        {
            get { return typeName; }
            set { typeName = value; }
        }
        /// <summary>
        /// An int sort key defaulting to 0, separate from the string DispNO.
        /// </summary>
        private int sortNO;
        /// <summary>
        /// 排序
        /// </summary>
        public int SortNO
        {
            get { return sortNO; }
            set { sortNO = value; }
        }

        private string dispNO;

        /// <summary>
        /// 序号
        /// </summary>
        public string DispNO
        {
            get { return dispNO; }
            set { dispNO = value; }
        }

        /// <summary>
        /// Starts false, so a new node counts as having no data until HasData is set.
        /// </summary>
        private bool hasData = false;
        /// <summary>
        /// 是否有数据
        /// </summary>
        public bool HasData
        {
            get { return hasData; }
            set { hasData = value; }
        }
    }
}
