// Stand-in for the list-view library (ObjectListViewEx), which no registry serves: the event
// arguments, delegates and enums that the parts use, written from their callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObjectListViewEx
{
    /// <summary>取单元格值</summary>
    public delegate object AspectGetterDelegate(object rowObject);
    /// <summary>写回单元格值</summary>
    public delegate void AspectPutterDelegate(object rowObject, object newValue);
    /// <summary>把单元格值转为显示文本</summary>
    public delegate string AspectToStringConverterDelegate(object value);
    /// <summary>取单元格图片（图片列表中的下标、键或 Image）</summary>
    public delegate object ImageGetterDelegate(object rowObject);
    /// <summary>逐行格式化</summary>
    public delegate void RowFormatterDelegate(OLVListItem olvItem);
    /// <summary>分组键</summary>
    public delegate object GroupKeyGetterDelegate(object rowObject);
    /// <summary>分组标题</summary>
    public delegate string GroupKeyToTitleConverterDelegate(object groupKey);
    /// <summary>单元格提示文本</summary>
    public delegate string CellToolTipGetterDelegate(OLVColumn column, object modelObject);
    /// <summary>自绘表头；返回 true 表示已绘制</summary>
    public delegate bool HeaderDrawingDelegate(Graphics g, Rectangle r, int columnIndex, OLVColumn column, bool isPressed, HeaderStateStyle stateStyle);
    /// <summary>为一个单元格创建编辑控件；返回 null 时用注册的默认编辑器</summary>
    public delegate Control EditorCreatorDelegate(object model, OLVColumn column, object value);
    /// <summary>单元格编辑事件</summary>
    public delegate void CellEditEventHandler(object sender, CellEditEventArgs e);

    /// <summary>命中位置</summary>
    public enum HitTestLocation
    {
        Nothing, Item, InCell, Text, Image, CheckBox, ExpandButton, Button, UserDefined
    }

    /// <summary>编辑时按键的行为</summary>
    public enum CellEditCharacterBehaviour
    {
        Ignore, ChangeColumnLeft, ChangeColumnRight, ChangeRowUp, ChangeRowDown, CancelEdit, EndEdit
    }

    /// <summary>编辑到达边缘时的行为</summary>
    public enum CellEditAtEdgeBehaviour
    {
        Ignore, ChangeRow, EndEdit
    }

    /// <summary>
    /// 命中测试结果
    /// </summary>
    public class OlvListViewHitTestInfo
    {
        public OlvListViewHitTestInfo(OLVListItem olvListItem, OLVListSubItem subItem, HitTestLocation location, int columnIndex, ObjectListView listView)
        {
            this.Item = olvListItem;
            this.SubItem = subItem;
            this.HitTestLocation = location;
            this.ColumnIndex = columnIndex;
            this.ListView = listView;
        }

        public HitTestLocation HitTestLocation { get; internal set; }
        public OLVListItem Item { get; internal set; }
        public OLVListSubItem SubItem { get; internal set; }
        public int ColumnIndex { get; internal set; }
        public ObjectListView ListView { get; internal set; }

        /// <summary>命中的区域（与 ListView.HitTest 同义）</summary>
        public ListViewHitTestLocations Location { get; internal set; }

        /// <summary>渲染器在命中点记下的值（如 FlagRendererEx 被点中的那一项）</summary>
        public object UserData { get; set; }

        /// <summary>渲染器在命中点记下的区域</summary>
        public Rectangle Rectangle { get; set; }

        public object RowObject { get { return this.Item == null ? null : this.Item.RowObject; } }
        public int RowIndex { get { return this.Item == null ? -1 : this.Item.Index; } }
        public OLVColumn Column
        {
            get
            {
                if (this.ListView == null || this.ColumnIndex < 0 || this.ColumnIndex >= this.ListView.Columns.Count)
                    return null;
                return this.ListView.GetColumn(this.ColumnIndex);
            }
        }
    }

    /// <summary>
    /// 单元格事件的公共部分
    /// </summary>
    public class CellEventArgs : EventArgs
    {
        public ObjectListView ListView { get; internal set; }
        public object Model { get; internal set; }
        public int RowIndex { get; internal set; } = -1;
        public int ColumnIndex { get; internal set; } = -1;
        public OLVColumn Column { get; internal set; }
        public Point Location { get; internal set; }
        public OLVListItem Item { get; internal set; }
        public OLVListSubItem SubItem { get; internal set; }
        public OlvListViewHitTestInfo HitTest { get; internal set; }
        public bool Handled { get; set; }
    }

    public class CellClickEventArgs : CellEventArgs
    {
        public int ClickCount { get; internal set; }
    }

    public class CellRightClickEventArgs : CellEventArgs
    {
        public ContextMenuStrip MenuStrip { get; set; }
    }

    public class CellOverEventArgs : CellEventArgs
    {
    }

    public class HyperlinkClickedEventArgs : CellEventArgs
    {
        public string Url { get; set; }
    }

    /// <summary>
    /// 显示提示之前
    /// </summary>
    public class ToolTipShowingEventArgs : CellEventArgs
    {
        public string Text { get; set; }
        public string Title { get; set; }
        public Font Font { get; set; }
        public Color? ForeColor { get; set; }
        public Color? BackColor { get; set; }
        public bool? IsBalloon { get; set; }
        public int? AutoPopDelay { get; set; }
    }

    /// <summary>
    /// 单元格编辑事件
    /// </summary>
    public class CellEditEventArgs : EventArgs
    {
        public CellEditEventArgs(OLVColumn column, Control control, Rectangle cellBounds, OLVListItem item, int subItemIndex)
        {
            this.Control = control;
            this.Column = column;
            this.CellBounds = cellBounds;
            this.ListViewItem = item;
            this.RowObject = item.RowObject;
            this.SubItemIndex = subItemIndex;
            this.Value = column.GetValue(item.RowObject);
        }

        public bool Cancel { get; set; }
        public Control Control { get; set; }
        public OLVColumn Column { get; private set; }
        public object RowObject { get; private set; }
        public OLVListItem ListViewItem { get; private set; }
        public int SubItemIndex { get; private set; }
        public Rectangle CellBounds { get; private set; }
        public object Value { get; private set; }
        public object NewValue { get; set; }
        public bool AutoDispose { get; set; } = true;
        public OLVListSubItem SubItem { get { return this.ListViewItem.GetSubItem(this.SubItemIndex); } }
    }

    /// <summary>
    /// 行格式化
    /// </summary>
    public class FormatRowEventArgs : EventArgs
    {
        public ObjectListView ListView { get; internal set; }
        public OLVListItem Item { get; internal set; }
        public object Model { get { return this.Item.RowObject; } }
        public int RowIndex { get; internal set; } = -1;
        public int DisplayIndex { get; internal set; } = -1;
        public bool UseCellFormatEvents { get; set; }
    }

    /// <summary>
    /// 单元格格式化
    /// </summary>
    public class FormatCellEventArgs : FormatRowEventArgs
    {
        public int ColumnIndex { get; internal set; } = -1;
        public OLVColumn Column { get; internal set; }
        public OLVListSubItem SubItem { get; internal set; }
    }

    /// <summary>
    /// 子项复选框将改变
    /// </summary>
    public class SubItemCheckingEventArgs : CancelEventArgs
    {
        public SubItemCheckingEventArgs(OLVColumn column, OLVListItem item, int subItemIndex, CheckState newValue)
        {
            this.Column = column;
            this.ListViewItem = item;
            this.SubItemIndex = subItemIndex;
            this.NewValue = newValue;
        }

        public OLVColumn Column { get; private set; }
        public OLVListItem ListViewItem { get; private set; }
        public object RowObject { get { return this.ListViewItem.RowObject; } }
        public int SubItemIndex { get; private set; }
        public CheckState NewValue { get; set; }
        public bool Canceled { get { return this.Cancel; } set { this.Cancel = value; } }
    }

    /// <summary>
    /// 对象集合已改变
    /// </summary>
    public class ItemsChangedEventArgs : EventArgs
    {
        public ItemsChangedEventArgs(int oldObjectCount, int newObjectCount)
        {
            this.OldObjectCount = oldObjectCount;
            this.NewObjectCount = newObjectCount;
        }

        public int OldObjectCount { get; private set; }
        public int NewObjectCount { get; private set; }
    }

    /// <summary>
    /// 建立分组之前
    /// </summary>
    public class CreateGroupsEventArgs : EventArgs
    {
        public CreateGroupsEventArgs(List<ListViewGroup> groups)
        {
            this.Groups = groups;
        }

        public List<ListViewGroup> Groups { get; set; }
        public bool Canceled { get; set; }
    }

    /// <summary>
    /// 点击分组的任务链接
    /// </summary>
    public class GroupTaskClickedEventArgs : EventArgs
    {
        public GroupTaskClickedEventArgs(OLVGroup group)
        {
            this.Group = group;
        }

        public OLVGroup Group { get; private set; }
    }

    /// <summary>
    /// 列表的一个分组（可折叠）
    /// </summary>
    public class OLVGroup
    {
        public OLVGroup(ListViewGroup group)
        {
            this.ListViewGroup = group;
        }

        public ListViewGroup ListViewGroup { get; private set; }
        public string Header { get { return ListViewGroup.Header; } set { ListViewGroup.Header = value; } }
        public bool Collapsed { get; set; }
    }
}
