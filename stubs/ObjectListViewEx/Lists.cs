// Stand-in for the list-view library (ObjectListViewEx), which no registry serves: the other
// list kinds, filters, overlays and drag hooks that the parts name, written from their callers.
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ObjectListViewEx
{
    /// <summary>
    /// 大量对象的列表（此处与 ObjectListView 相同，只是名称）
    /// </summary>
    public class FastObjectListView : ObjectListView
    {
    }

    /// <summary>
    /// 以 DataTable / DataView 为数据源的列表：每个数据列一列，每行一个 DataRowView
    /// </summary>
    public class DataListView : ObjectListView
    {
        private object dataSource;

        [Category("Data"), DefaultValue(null)]
        public object DataSource
        {
            get { return this.dataSource; }
            set
            {
                this.dataSource = value;
                DataView view = value as DataView ?? (value is DataTable ? ((DataTable)value).DefaultView : null);
                if (view == null)
                {
                    this.ClearObjects();
                    return;
                }
                this.GenerateColumns(view.Table);
                ArrayList rows = new ArrayList();
                foreach (DataRowView row in view)
                    rows.Add(row);
                this.SetObjects(rows);
            }
        }

        private void GenerateColumns(DataTable table)
        {
            this.BeginUpdate();
            this.AllColumns.Clear();
            this.Columns.Clear();
            foreach (DataColumn dc in table.Columns)
            {
                OLVColumn column = new OLVColumn(dc.Caption, dc.ColumnName) { Width = 100 };
                this.AllColumns.Add(column);
                this.Columns.Add(column);
            }
            this.EndUpdate();
        }
    }

    /// <summary>
    /// 模型过滤条件
    /// </summary>
    public interface IModelFilter
    {
        bool Filter(object modelObject);
    }

    /// <summary>
    /// 任一显示列的文字含有任一给定词（不分大小写）的模型通过
    /// </summary>
    public class TextMatchFilter : IModelFilter
    {
        public TextMatchFilter(ObjectListView olv, params string[] texts)
        {
            this.ListView = olv;
            this.Texts = texts ?? new string[0];
        }

        public ObjectListView ListView { get; private set; }
        public string[] Texts { get; private set; }

        public static TextMatchFilter Contains(ObjectListView olv, params string[] texts)
        {
            return new TextMatchFilter(olv, texts);
        }

        public bool Filter(object modelObject)
        {
            if (this.Texts.Length == 0)
                return true;
            foreach (ColumnHeader c in this.ListView.Columns)
            {
                OLVColumn column = c as OLVColumn;
                if (column == null) continue;
                string cell = column.GetStringValue(modelObject);
                foreach (string text in this.Texts)
                    if (text != null && cell.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0)
                        return true;
            }
            return false;
        }
    }

    /// <summary>
    /// 画在列表上面的一层
    /// </summary>
    public interface IOverlay
    {
        void Draw(ObjectListView olv, Graphics g, Rectangle r);
    }

    /// <summary>
    /// 透明度可设的一层
    /// </summary>
    public class AbstractOverlay : IOverlay
    {
        /// <summary>0 全透明，255 不透明</summary>
        public int Transparency { get; set; } = 128;

        public virtual void Draw(ObjectListView olv, Graphics g, Rectangle r)
        {
        }
    }

    /// <summary>
    /// 拖动源：设到列表上时得到该列表，可挂它的 ItemDrag 等事件
    /// </summary>
    public interface IDragSource
    {
        ObjectListView ListView { get; set; }
    }

    /// <summary>
    /// 放置目标：设到列表上时得到该列表，可挂它的 DragEnter、DragDrop 等事件
    /// </summary>
    public interface IDropSink
    {
        ObjectListView ListView { get; set; }
    }

    public partial class ObjectListView
    {
        private IDragSource dragSource;
        private IDropSink dropSink;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDragSource DragSource
        {
            get { return this.dragSource; }
            set
            {
                this.dragSource = value;
                if (value != null) value.ListView = this;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDropSink DropSink
        {
            get { return this.dropSink; }
            set
            {
                this.dropSink = value;
                if (value != null)
                {
                    value.ListView = this;
                    this.AllowDrop = true;
                }
            }
        }
    }
}

namespace ObjectListViewEx
{
    /// <summary>
    /// The shell icon list helper: 155's bid-file tree creates one for its list view (its own
    /// ImageGetter then picks the images, so only the list's small image list is ensured here).
    /// </summary>
    public class SysImageListHelper
    {
        private readonly System.Windows.Forms.ListView listView;

        /// <summary>
        /// The row operations a list shows as flags (161's second-price file list: delete, add, import).
        /// </summary>
        public enum OperTypes
        {
            Delete,
            Add,
            Import
        }

        public SysImageListHelper(ObjectListView listView) : this((System.Windows.Forms.ListView)listView)
        {
        }

        /// <summary>
        /// The same over a plain list view (216's bid file list hands its tree list as a ListView).
        /// </summary>
        public SysImageListHelper(System.Windows.Forms.ListView listView)
        {
            this.listView = listView;
            if (listView.SmallImageList == null)
            {
                listView.SmallImageList = new System.Windows.Forms.ImageList();
            }
        }

        /// <summary>
        /// The index of the file's type in the list's small images (one blank image per extension).
        /// </summary>
        public int GetImageIndex(string fileName)
        {
            string key = (System.IO.Path.GetExtension(fileName ?? "") ?? "").ToLowerInvariant();
            System.Windows.Forms.ImageList images = listView.SmallImageList;
            if (!images.Images.ContainsKey(key))
            {
                images.Images.Add(key, new System.Drawing.Bitmap(16, 16));
            }
            return images.Images.IndexOfKey(key);
        }
    }
}
