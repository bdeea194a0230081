using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObjectListViewEx;

namespace WELRITEC.BidLibrary.Model
{
    /// <summary>
    /// 列表行的拖动源：拖动选中的行（050的业绩列表按拖动调整顺序）
    /// </summary>
    public class DragSource : IDragSource
    {
        private ObjectListView listView;

        public ObjectListView ListView
        {
            get { return listView; }
            set
            {
                if (listView != null) listView.ItemDrag -= ListView_ItemDrag;
                listView = value;
                if (listView != null) listView.ItemDrag += ListView_ItemDrag;
            }
        }

        private void ListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            IList selected = listView.SelectedObjects;
            if (selected != null && selected.Count > 0)
            {
                listView.DoDragDrop(new DataObject(typeof(DragSource).FullName, selected.Cast<object>().ToList()), DragDropEffects.Move);
            }
        }
    }

    /// <summary>
    /// 列表内拖放调整顺序：拖动的行移到放下位置的行之前（放在空白处则移到最后）
    /// </summary>
    public class RearrangingDropSink : IDropSink
    {
        private ObjectListView listView;

        /// <summary>是否接受其他列表拖来的行</summary>
        public bool AcceptExternal { get; set; }

        public RearrangingDropSink(bool acceptDropsFromOtherLists)
        {
            AcceptExternal = acceptDropsFromOtherLists;
        }

        public ObjectListView ListView
        {
            get { return listView; }
            set
            {
                if (listView != null)
                {
                    listView.DragOver -= ListView_DragOver;
                    listView.DragDrop -= ListView_DragDrop;
                }
                listView = value;
                if (listView != null)
                {
                    listView.AllowDrop = true;
                    listView.DragOver += ListView_DragOver;
                    listView.DragDrop += ListView_DragDrop;
                }
            }
        }

        private List<object> DraggedObjects(DragEventArgs e)
        {
            return e.Data.GetData(typeof(DragSource).FullName) as List<object>;
        }

        private void ListView_DragOver(object sender, DragEventArgs e)
        {
            List<object> dragged = DraggedObjects(e);
            bool own = dragged != null && dragged.All(o => listView.IndexOf(o) >= 0);
            e.Effect = dragged != null && (own || AcceptExternal) ? DragDropEffects.Move : DragDropEffects.None;
        }

        private void ListView_DragDrop(object sender, DragEventArgs e)
        {
            List<object> dragged = DraggedObjects(e);
            if (dragged == null) return;
            List<object> all = listView.Objects == null ? new List<object>() : listView.Objects.Cast<object>().ToList();
            Point p = listView.PointToClient(new Point(e.X, e.Y));
            ListViewItem target = listView.GetItemAt(p.X, p.Y);
            object targetObject = target == null ? null : listView.GetModelObject(target.Index);
            if (targetObject != null && dragged.Contains(targetObject)) return;
            all.RemoveAll(o => dragged.Contains(o));
            int index = targetObject == null ? all.Count : all.IndexOf(targetObject);
            all.InsertRange(index, dragged);
            listView.SetObjects(all);
            listView.SelectedObjects = dragged;
        }
    }
}
