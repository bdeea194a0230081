using System;

namespace WELRITEC.Bill.BQZB.Model
{
    /// <summary>
    /// 树实体类
    /// </summary>
    [Serializable]
    public class TreeViewInfo
    {
        #region 字段
        /// <summary>
        /// 主键
        /// </summary>
        private string kinId;

        /// <summary>
        /// 父级ID
        /// </summary>
        private string consTructId;

        /// <summary>
        /// 工程名称
        /// </summary>
        private string projectName;

        /// <summary>
        /// 模板文件
        /// </summary>
        private string tempFile;

        /// <summary>
        /// 查询模板工程语句
        /// </summary>
        private string sql;

        /// <summary>
        /// 模板名称
        /// </summary>
        private string typeName;

        /// <summary>
        /// 序号
        /// </summary>
        private int sortNO;

        /// <summary>
        /// 多级序号
        /// </summary>
        private string dispNO;

        /// <summary>
        /// 是否有子节点
        /// </summary>
        private bool hasData;
        #endregion

        #region 属性
        /// <summary>
        /// 主键
        /// </summary>
        public string KinId
        {
            // KinId is the node key, and child nodes refer to it through ConsTructId.
            get { return kinId; }
            set { kinId = value; }
        }

        /// <summary>
        /// 父ID
        /// </summary>
        public string ConsTructId
        {
            // Despite its name, ConsTructId holds the parent node's ID.
            get { return consTructId; }
            set { consTructId = value; }
        }

        /// <summary>
        /// 工程名称
        /// </summary>
        public string ProjectName
        {
            get { return projectName; }
            set { projectName = value; }
        }

        /// <summary>
        /// 模板文件
        /// </summary>
        public string TempFile
        {
            // TempFile names the template file for this node.
            get { return tempFile; }
            set { tempFile = value; }
        }

        /// <summary>
        /// 查询模板工程语句
        /// </summary>
        public string Sql
        {
            // Sql holds query text for loading template projects, and whatever executes it runs it
            // as given.
            get { return sql; }
            set { sql = value; }
        }

        /// <summary>
        /// 模板名称
        /// </summary>
        public string TypeName
        {
            get { return typeName; }
            set { typeName = value; }
        }

        /// <summary>
        /// 序号
        /// </summary>
        public int SortNO
        {
            // SortNO orders sibling nodes, and DispNO is the text form of the multi-level number.
            get { return sortNO; }
            set { sortNO = value; }
        }

        /// <summary>
        /// 多级序号
        /// </summary>
        public string DispNO
        {
            get { return dispNO; }
            set { dispNO = value; }
        }

        /// <summary>
        /// 是否有子菜单
        /// </summary>
        public bool HasData
        {
            // HasData only flags whether the node has children, so it must be kept in step with
            // the actual child nodes.
            get { return hasData; }
            set { hasData = value; }
        }
        #endregion

        #region 构造方法
        /// <summary>
        /// The empty constructor lets the object be created and then filled property by property.
        /// </summary>
        public TreeViewInfo()
        {
        }
        #endregion
    }
}
