// Stand-in for the list-view library (ObjectListViewEx), which no registry serves: the row and
// cell items that carry the model objects, written from their callers.
using System.Drawing;
using System.Windows.Forms;

namespace ObjectListViewEx
{
    /// <summary>
    /// 对应一个模型对象的行
    /// </summary>
    public class OLVListItem : ListViewItem
    {
        public OLVListItem(object rowObject)
        {
            this.RowObject = rowObject;
        }

        /// <summary>本行的模型对象</summary>
        public object RowObject { get; set; }

        /// <summary>行所在的列表</summary>
        public new ObjectListView ListView
        {
            get { return base.ListView as ObjectListView; }
        }

        /// <summary>第 index 个单元格</summary>
        public OLVListSubItem GetSubItem(int index)
        {
            if (index >= 0 && index < this.SubItems.Count)
                return this.SubItems[index] as OLVListSubItem;
            return null;
        }

        /// <summary>单元格区域</summary>
        public Rectangle GetSubItemBounds(int subItemIndex)
        {
            if (subItemIndex < 0 || subItemIndex >= this.SubItems.Count)
                return this.Bounds;
            if (subItemIndex == 0 && this.ListView != null && this.ListView.Columns.Count > 0)
                return new Rectangle(this.Bounds.X, this.Bounds.Y, this.ListView.Columns[0].Width, this.Bounds.Height);
            return this.SubItems[subItemIndex].Bounds;
        }

        /// <summary>复选状态</summary>
        public CheckState CheckState
        {
            get { return this.Checked ? CheckState.Checked : CheckState.Unchecked; }
            set { this.Checked = value == CheckState.Checked; }
        }

        /// <summary>本行选中时的背景色、前景色（未设时用列表的）</summary>
        public Color SelectedBackColor { get; set; } = Color.Empty;
        public Color SelectedForeColor { get; set; } = Color.Empty;

        /// <summary>是否被禁用（DisableObject）</summary>
        public bool Enabled { get; internal set; } = true;
    }

    /// <summary>
    /// 一个单元格，记着模型在这一列的原值
    /// </summary>
    public class OLVListSubItem : ListViewItem.ListViewSubItem
    {
        public OLVListSubItem()
        {
        }

        public OLVListSubItem(object modelValue, string text, object image)
        {
            this.ModelValue = modelValue;
            this.Text = text;
            this.ImageSelector = image;
        }

        /// <summary>列从模型取得的值</summary>
        public object ModelValue { get; set; }

        /// <summary>图片下标、键或 Image</summary>
        public object ImageSelector { get; set; }

        /// <summary>本单元格的复选状态（列的 CheckBoxes）</summary>
        public CheckState CheckState { get; set; }
    }
}
