/*
 * Hides tree list nodes whose column text does not contain a pattern, ignoring case, and shows
 * those that do. It runs as a TreeListOperation over tree nodes. A matching node also makes its
 * whole chain of ancestors visible, so the match can be reached in the tree.
 */
using System;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace WELRITEC.MaterialsManager {
    public class FilterNodeOperation : TreeListOperation {
        private string pattern;

        public FilterNodeOperation(string _pattern) {
            pattern = _pattern;
        }
        /// <summary>
        /// A non-matching node is hidden. Its parents are left unchanged.
        /// </summary>
        public override void Execute(DevExpress.XtraTreeList.Nodes.TreeListNode node) {
            if (NodeContainsPattern(node, pattern)) {
                node.Visible = true;
                if (node.ParentNode != null)
                {
                    GetParentVisible(node.ParentNode);
                }
            }
            else
                node.Visible = false;
        }
        /// <summary>
        /// Walks up the ParentNode chain recursively, making each node visible until the root is
        /// reached.
        /// </summary>
        public void GetParentVisible(TreeListNode parent1) {
            if (parent1 != null)
            {
                parent1.Visible = true;
                if (parent1.ParentNode != null)
                {
                    TreeListNode parentNode = parent1.ParentNode;
                    GetParentVisible(parentNode);
                }
            }
        }
        /// <summary>
        /// Returns true on the first column whose value contains the pattern, after both are
        /// upper-cased.
        /// </summary>
        bool NodeContainsPattern(TreeListNode node, string pattern) {
            string sValue;
            foreach (DevExpress.XtraTreeList.Columns.TreeListColumn col in node.TreeList.Columns)
            {
                sValue = Convert.ToString(node.GetValue(col));
                if(Convert.ToString(node.GetValue(col)).ToUpper().Contains(pattern.ToUpper())) return true;
            }
            
            return false;
        }
    }
}
