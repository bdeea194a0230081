/*
 * Defines the data attached to the nodes of a tree. TreeNodeTag pairs a node id and a parent id
 * with a TreeViewInfo, which holds the node's project fields and a HasData flag. The hierarchy is
 * expressed only through id strings, not object references, so rebuilding a tree means matching
 * each ParentId to an Id. Only TreeViewInfo is marked serializable, so it can be persisted on its
 * own, but a TreeNodeTag cannot pass through a formatter that requires that attribute.
 */
using System;
using System.Windows.Forms;

namespace WELRITEC.Bill.RALVOBEX.Model {
    /// <summary>
    /// Not marked [Serializable]. Its three properties read and write their fields with no check
    /// that ParentId names an existing node or differs from Id.
    /// </summary>
    public class TreeNodeTag {

        #region 变量
        private string id;//节点的标识

        private string parentId;//父节点的标识

        private TreeViewInfo treeInfo;//树状图中各个节点的属性--序列化
        #endregion
        /// <summary>
        /// 树的唯一主键
        /// </summary>
        public string Id {
            get {
                return id;
            }
            set {
                id = value;
            }
        }

        /// <summary>
        /// 父节点的唯一标识
        /// </summary>
        public string ParentId {
            get {
                return parentId;
            }
            set {
                parentId = value;
            }
        }

        /// <summary>
        /// 节点的基本属性--类
        /// </summary>
        public TreeViewInfo TreeInfo {
            // May be null; nothing here creates a TreeViewInfo on its own, so callers must assign
            // one before reading its fields.
            get {
                return treeInfo;
            }
            set {
                treeInfo = value;
            }
        }
    }

    [Serializable]
    public class TreeViewInfo {

        #region 变量
        private string kinId;
        private string consTructId;
        private string projectName;
        private string tempFile;
        private string sql;
        private string typeName;//用于保存项目名称的中的类型（如：单位工程，建设项目）
        /// <summary>
        /// SortNO and DispNO are independent, and changing one never updates the other.
        /// </summary>
        private int sortNO;
        private string dispNO;

        /// <summary>
        /// Starts false, so a new node reads as having no data until a caller sets HasData.
        /// </summary>
        private bool hasData = false;
        #endregion

        public string KinId {
            get {
                return kinId;
            }
            set {
                kinId = value;
            }
        }

        public string ConsTructId {
            get {
                return consTructId;
            }
            set {
                consTructId = value;
            }
        }

        public string ProjectName {
            get {
                return projectName;
            }
            set {
                projectName = value;
            }
        }

        public string TempFile {
            get {
                return tempFile;
            }
            set {
                tempFile = value;
            }
        }

        public string Sql {
            get {
                return sql;
            }
            set {
                sql = value;
            }
        }

        public string TypeName {
            get {
                return typeName;
            }
            set {
                typeName = value;
            }
        }

        public int SortNO {
            get {
                return sortNO;
            }
            set {
                sortNO = value;
            }
        }

        public string DispNO {
            get {
                return dispNO;
            }
            set {
                dispNO = value;
            }
        }

        /// <summary>
        /// 标识节点下是否存在数据，如果没有数据则在该节点下增加子节点"双击进行编辑"
        /// </summary>
        public bool HasData {
            get {
                return hasData;
            }
            set {
                hasData = value;
            }
        }

    }
}
