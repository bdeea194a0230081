using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObjectListViewEx;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The list-view stand-in (stubs/ObjectListViewEx): lists and trees built from model objects,
    /// run as real controls on a form (under Xvfb in CI).
    /// </summary>
    public class ObjectListViewTests
    {
        public class Node
        {
            public string Name { get; set; }
            public int Count { get; set; }
            public bool Done { get; set; }
            public List<Node> Children { get; } = new List<Node>();
        }

        [Flags]
        public enum Ops
        {
            Edit = 1,
            Delete = 2,
        }

        /// <summary>Stands for the mouse: the events the list gets from a click on a point.</summary>
        private sealed class ClickableList : ObjectListView
        {
            public void Click(Point p, int clicks = 1)
            {
                this.OnMouseDown(new MouseEventArgs(MouseButtons.Left, clicks, p.X, p.Y, 0));
                this.OnMouseUp(new MouseEventArgs(MouseButtons.Left, clicks, p.X, p.Y, 0));
            }
        }

        private static T OnForm<T>(T list, Form form) where T : ObjectListView
        {
            list.Bounds = new Rectangle(0, 0, 400, 200);
            list.FullRowSelect = true;
            form.Controls.Add(list);
            form.Show();
            Application.DoEvents();
            return list;
        }

        private static Point CellCenter(ObjectListView list, int row, int column)
        {
            Rectangle r = list.GetCellBounds(list.GetItem(row), column);
            return new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
        }

        [Fact]
        public void ListShowsEachColumnsAspect()
        {
            ObjectListView olv = new ObjectListView();
            OLVColumn name = new OLVColumn("名称", "Name");
            OLVColumn count = new OLVColumn("数量", "Count") { AspectToStringFormat = "{0:0.00}" };
            OLVColumn state = new OLVColumn { Text = "状态", AspectGetter = x => ((Node)x).Done ? "完成" : "未完成" };
            olv.Columns.AddRange(new ColumnHeader[] { name, count, state });
            List<Node> models = new List<Node> { new Node { Name = "a", Count = 2 }, new Node { Name = "b", Count = 5, Done = true } };

            olv.SetObjects(models);

            Assert.Same(models, olv.Objects);
            Assert.Equal(new[] { "a", "2.00", "未完成" }, olv.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            Assert.Equal(new[] { "b", "5.00", "完成" }, olv.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            Assert.Same(models[1], olv.GetModelObject(1));
        }

        [Fact]
        public void ClickRaisesCellClickWithModelAndColumn()
        {
            using (Form form = new Form())
            {
                ClickableList olv = OnForm(new ClickableList(), form);
                OLVColumn name = new OLVColumn("Name", "Name") { Width = 150 };
                OLVColumn count = new OLVColumn("Count", "Count") { Width = 80 };
                olv.Columns.AddRange(new ColumnHeader[] { name, count });
                List<Node> models = new List<Node> { new Node { Name = "a" }, new Node { Name = "b" } };
                olv.SetObjects(models);
                CellClickEventArgs clicked = null;
                olv.CellClick += (s, e) => clicked = e;

                olv.Click(CellCenter(olv, 1, 1));

                Assert.NotNull(clicked);
                Assert.Same(models[1], clicked.Model);
                Assert.Same(count, clicked.Column);
                Assert.Equal(1, clicked.RowIndex);
                Assert.Equal(1, clicked.ColumnIndex);
            }
        }

        [Fact]
        public void ClickOnAFlagGivesThatFlagAsUserData()
        {
            using (Form form = new Form())
            {
                ClickableList olv = OnForm(new ClickableList(), form);
                OLVColumn ops = new OLVColumn { Text = "操作", Width = 300, AspectGetter = x => Ops.Edit | Ops.Delete };
                FlagRendererEx renderer = new FlagRendererEx();
                renderer.Add(Ops.Edit, (Image)null, "编辑", Color.Blue);
                renderer.Add(Ops.Delete, (Image)null, "删除", Color.Red);
                ops.Renderer = renderer;
                olv.Columns.Add(ops);
                olv.SetObjects(new[] { new Node() });
                List<object> data = new List<object>();
                olv.CellClick += (s, e) => data.Add(e.HitTest.UserData);

                Rectangle cell = olv.GetCellBounds(olv.GetItem(0), 0);
                int editWidth = TextRenderer.MeasureText("编辑", olv.Font).Width;
                olv.Click(new Point(cell.X + editWidth / 2, cell.Y + cell.Height / 2));
                olv.Click(new Point(cell.X + editWidth + 6 + editWidth / 2, cell.Y + cell.Height / 2));
                olv.Click(new Point(cell.Right - 5, cell.Y + cell.Height / 2));

                Assert.Equal(new object[] { Ops.Edit, Ops.Delete, null }, data);
            }
        }

        [Fact]
        public void TreeExpandsItsChildren()
        {
            TreeListView tlv = new TreeListView();
            tlv.Columns.Add(new OLVColumn("Name", "Name"));
            tlv.CanExpandGetter = x => ((Node)x).Children.Count > 0;
            tlv.ChildrenGetter = x => ((Node)x).Children;
            Node root = new Node { Name = "root" };
            Node child = new Node { Name = "child" };
            root.Children.Add(child);
            child.Children.Add(new Node { Name = "grandchild" });
            tlv.Roots = new[] { root, new Node { Name = "leaf" } };
            Assert.Equal(new[] { "root", "leaf" }, tlv.Items.Cast<ListViewItem>().Select(i => i.Text));

            tlv.Expand(root);
            Assert.Equal(new[] { "root", "child", "leaf" }, tlv.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Same(root, tlv.GetParent(child));

            tlv.ExpandAll();
            Assert.Equal(new[] { "root", "child", "grandchild", "leaf" }, tlv.Items.Cast<ListViewItem>().Select(i => i.Text));

            tlv.Collapse(root);
            Assert.Equal(new[] { "root", "leaf" }, tlv.Items.Cast<ListViewItem>().Select(i => i.Text));
        }

        [Fact]
        public void FilteredTreeKeepsTheAncestorsOfAMatch()
        {
            TreeListView tlv = new TreeListView();
            tlv.Columns.Add(new OLVColumn("Name", "Name"));
            tlv.ChildrenGetter = x => ((Node)x).Children;
            Node root = new Node { Name = "广西" };
            root.Children.Add(new Node { Name = "南宁" });
            root.Children.Add(new Node { Name = "桂林" });
            tlv.Roots = new[] { root, new Node { Name = "广东" } };
            tlv.ExpandAll();

            tlv.AdditionalFilter = TextMatchFilter.Contains(tlv, "桂林");
            Assert.Equal(new[] { "广西", "桂林" }, tlv.Items.Cast<ListViewItem>().Select(i => i.Text));

            tlv.AdditionalFilter = null;
            Assert.Equal(4, tlv.Items.Count);
        }

        [Fact]
        public void CellEditWritesBackUnlessFinishingCancels()
        {
            using (Form form = new Form())
            {
                ClickableList olv = OnForm(new ClickableList(), form);
                olv.CellEditActivation = ObjectListView.CellEditActivateMode.DoubleClick;
                olv.Columns.AddRange(new ColumnHeader[] { new OLVColumn("Name", "Name") { Width = 150 }, new OLVColumn("Count", "Count") { Width = 80 } });
                Node model = new Node { Name = "a", Count = 1 };
                olv.SetObjects(new[] { model });
                bool cancel = false;
                olv.CellEditFinishing += (s, e) => e.Cancel = cancel;

                olv.Click(CellCenter(olv, 0, 1), 2);
                Assert.True(olv.IsCellEditing);
                ((NumericUpDown)olv.Controls.OfType<NumericUpDown>().Single()).Value = 7;
                olv.FinishCellEdit();
                Assert.Equal(7, model.Count);
                Assert.Equal("7", olv.Items[0].SubItems[1].Text);

                cancel = true;
                olv.StartCellEdit(olv.GetItem(0), 0);
                olv.Controls.OfType<TextBox>().Single().Text = "changed";
                olv.FinishCellEdit();
                Assert.Equal("a", model.Name);
                Assert.False(olv.IsCellEditing);
            }
        }

        [Fact]
        public void SubItemCheckingCanBeCancelled()
        {
            using (Form form = new Form())
            {
                ClickableList olv = OnForm(new ClickableList(), form);
                olv.UseSubItemCheckBoxes = true;
                olv.Columns.AddRange(new ColumnHeader[] { new OLVColumn("Name", "Name") { Width = 150 }, new OLVColumn("Done", "Done") { Width = 80, CheckBoxes = true } });
                Node model = new Node { Name = "a" };
                olv.SetObjects(new[] { model });
                bool cancel = true;
                olv.SubItemChecking += (s, e) => e.Canceled = cancel;
                Rectangle box = olv.GetCellBounds(olv.GetItem(0), 1);
                Point onBox = new Point(box.X + 6, box.Y + box.Height / 2);

                olv.Click(onBox);
                Assert.False(model.Done);

                cancel = false;
                olv.Click(onBox);
                Assert.True(model.Done);
                Assert.Equal(CheckState.Checked, olv.GetSubItem(0, 1).CheckState);
            }
        }

        /// <summary>
        /// A selection handler that puts the selection back on its row (as 216's chapter tree does while 资格审查资料
        /// holds a change not yet composed) ends: setting the row already selected raises no selection event again.
        /// </summary>
        [Fact]
        public void SettingTheRowAlreadySelectedRaisesNoSelectionEvent()
        {
            using (Form form = new Form())
            {
                ObjectListView olv = OnForm(new ObjectListView(), form);
                olv.Columns.Add(new OLVColumn("Name", "Name") { Width = 150 });
                olv.SetObjects(new[] { new Node { Name = "a" }, new Node { Name = "b" } });
                olv.SelectedIndex = 0;
                int raised = 0;
                olv.SelectedIndexChanged += (s, e) =>
                {
                    if (olv.SelectedItem == null || ++raised > 10)
                        return;
                    olv.SelectedItem = olv.GetItem(0);
                    olv.SelectedIndex = 0;
                };

                olv.SelectedIndex = 1;

                Assert.Equal(0, olv.SelectedIndex);
                Assert.Equal(2, raised);
            }
        }

        [Fact]
        public void ObjectsAddedAndRemovedAreShownSortedByColumn()
        {
            ObjectListView olv = new ObjectListView();
            OLVColumn count = new OLVColumn("Count", "Count");
            olv.Columns.AddRange(new ColumnHeader[] { new OLVColumn("Name", "Name"), count });
            Node b = new Node { Name = "b", Count = 10 };
            olv.SetObjects(new List<Node> { b, new Node { Name = "a", Count = 9 } });
            olv.AddObject(new Node { Name = "c", Count = 100 });

            olv.Sort(count, SortOrder.Descending);
            Assert.Equal(new[] { "c", "b", "a" }, olv.Items.Cast<ListViewItem>().Select(i => i.Text));

            olv.RemoveObject(b);
            Assert.Equal(new[] { "c", "a" }, olv.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(2, olv.Objects.Cast<object>().Count());
        }
    }
}
