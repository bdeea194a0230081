/*
 * Tags a tree node with its ID, its parent's ID and a TreeViewInfo that holds the node's data;
 * nothing here links Id and ParentId to other tags.
 */
namespace WELRITEC.BillProject.DataModel
{
    /// <summary>
    /// 树型节点标签
    /// </summary>
    public class TreeNodeTag
    {
        private string id;
        /// <summary>
        /// ID
        /// </summary>
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        private string parentId;
        /// <summary>
        /// 父ID
        /// </summary>
        public string ParentId
        {
            get { return parentId; }
            set { parentId = value; }
        }


        /// <summary>
        /// Holds a reference to the assigned instance, so changes made through it are seen by every
        /// holder of that instance.
        /// </summary>
        private TreeViewInfo treeInfo;

        /// <summary>
        /// 树型数据信息
        /// </summary>
        public TreeViewInfo TreeInfo
        {
            get { return treeInfo; }
            set { treeInfo = value; }
        }
    }
}
