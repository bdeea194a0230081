using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Controllers;
using Xunit;
using Cell = SourceGrid.Cells.Cell;
using TextBox = SourceGrid.Cells.Editors.TextBox;

namespace Enterprise.Tests
{
    /// <summary>
    /// The grid stand-in (stubs/SourceGrid) on a real form under Xvfb: keys and clicks go through the
    /// controls' own message handling (WM_CHAR, WM_LBUTTONDOWN/UP), as the price tables receive them.
    /// </summary>
    public class SourceGridTests : IDisposable
    {
        private const int WM_CHAR = 0x0102;
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_LBUTTONUP = 0x0202;
        private static readonly MethodInfo WndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);

        private readonly Form mForm = new Form { Width = 600, Height = 400 };
        private readonly Grid mGrid = new Grid { Dock = DockStyle.Fill };

        public SourceGridTests()
        {
            mForm.Controls.Add(mGrid);
            mGrid.Redim(4, 3);
            for (int column = 0; column < 3; column++)
                mGrid.Columns[column].Width = 100;
        }

        public void Dispose()
        {
            mForm.Close();
            mForm.Dispose();
        }

        private void Show()
        {
            mForm.Show();
            Application.DoEvents();
        }

        private static void Send(Control control, int message, int wParam, int lParam)
        {
            WndProc.Invoke(control, new object[] { Message.Create(control.Handle, message, (IntPtr)wParam, (IntPtr)lParam) });
            Application.DoEvents();
        }

        private static void Type(Control control, string text)
        {
            foreach (char key in text)
                Send(control, WM_CHAR, key, 0);
        }

        private void Click(int row, int column)
        {
            int x = 0, y = 0;
            for (int i = 0; i < column; i++)
                x += mGrid.Columns[i].Width;
            for (int i = 0; i < row; i++)
                y += mGrid.Rows[i].Height;
            int point = (x + 5) | ((y + 5) << 16);
            Send(mGrid, WM_LBUTTONDOWN, 1, point);
            Send(mGrid, WM_LBUTTONUP, 0, point);
        }

        private class Recorder : ControllerBase
        {
            public readonly List<string> Changes = new List<string>();

            public override void OnValueChanged(CellContext sender, EventArgs e)
            {
                Changes.Add(sender.Position.Row + "," + sender.Position.Column + "=" + sender.Value);
            }
        }

        /// <summary>The number filter the price forms hang on their number editors (Control_KeyPress).</summary>
        private static void NumberKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8)
                return;
            string text = Convert.ToString(((TextBox)sender).Control.Text);
            if (e.KeyChar == '.' ? text.Contains(".") : !char.IsNumber(e.KeyChar))
                e.Handled = true;
        }

        [Fact]
        public void CellEditedThroughItsEditorHoldsTheValueAndRaisesValueChanged()
        {
            var cell = new Cell("old", typeof(string));
            cell.Editor.EditableMode = EditableMode.Focus;
            mGrid[1, 1] = cell;
            mGrid[2, 1] = new Cell("next", typeof(string));
            var recorder = new Recorder();
            mGrid.Controller.AddController(recorder);
            Show();

            Assert.True(mGrid.Selection.Focus(new Position(1, 1), true));
            var editor = (TextBox)cell.Editor;
            Assert.True(editor.Control.Visible);
            Type(editor.Control, "new");
            mGrid.Selection.Focus(new Position(2, 1), true);

            Assert.Equal("new", mGrid[1, 1].Value);
            Assert.Equal(new[] { "1,1=new" }, recorder.Changes);
            Assert.False(editor.Control.Visible);
        }

        [Fact]
        public void NumberEditorRefusesTextAsTheCallerConfiguresIt()
        {
            var cell = new Cell(null, typeof(string));
            var editor = (TextBox)cell.Editor;
            editor.EditableMode = EditableMode.AnyKey;
            editor.KeyPress += NumberKeyPress;
            mGrid[1, 0] = cell;
            Show();
            mGrid.Selection.Focus(new Position(1, 0), true);

            // The key that starts the edit goes through the same filter as the ones after it.
            Send(mGrid, WM_CHAR, 'x', 0);
            Assert.True(editor.Control.Visible);
            Type(editor.Control, "1a2.5.b");
            mGrid.Selection.Focus(Position.Empty, true);

            Assert.Equal("12.5", cell.Value);
        }

        [Fact]
        public void TextThatDoesNotConvertLeavesTheOldValue()
        {
            var cell = new Cell(5m, typeof(decimal));
            cell.Editor.EditableMode = EditableMode.Focus;
            mGrid[1, 1] = cell;
            var recorder = new Recorder();
            mGrid.Controller.AddController(recorder);
            Show();

            mGrid.Selection.Focus(new Position(1, 1), true);
            Type(((TextBox)cell.Editor).Control, "abc");
            mGrid.Selection.Focus(Position.Empty, true);
            Assert.Equal(5m, cell.Value);

            mGrid.Selection.Focus(new Position(1, 1), true);
            Type(((TextBox)cell.Editor).Control, "7.5");
            mGrid.Selection.Focus(Position.Empty, true);
            Assert.Equal(7.5m, cell.Value);
            Assert.Equal(new[] { "1,1=7.5" }, recorder.Changes);
        }

        [Fact]
        public void CellThatCannotBeEditedShowsNoEditor()
        {
            var cell = new Cell("fixed", typeof(string));
            cell.Editor.EditableMode = EditableMode.None;
            mGrid[1, 1] = cell;
            Show();

            mGrid.Selection.Focus(new Position(1, 1), true);
            Send(mGrid, WM_CHAR, '9', 0);
            Click(1, 1);

            Assert.False(((TextBox)cell.Editor).Control.Visible);
            Assert.Equal("fixed", cell.Value);
        }

        [Fact]
        public void ClickOnCheckBoxTogglesItAndRaisesItsEvents()
        {
            var checkBox = new SourceGrid.Cells.CheckBox(null, false);
            var events = new CustomEvents();
            var seen = new List<string>();
            events.ValueChanged += (sender, e) => seen.Add("changed " + ((CellContext)sender).Value);
            events.Click += (sender, e) => seen.Add("click " + ((CellContext)sender).Position.Row);
            checkBox.AddController(events);
            mGrid[2, 1] = checkBox;
            Show();

            Click(2, 1);

            Assert.Equal(true, checkBox.Value);
            Assert.Equal(new[] { "changed True", "click 2" }, seen);
            Assert.Equal(new Position(2, 1), mGrid.Selection.ActivePosition);
        }

        [Fact]
        public void ValueSetInsideValueChangedDoesNotLoopWhenUnchanged()
        {
            // A total cell recalculated from OnValueChanged, as the price tables do.
            mGrid[1, 0] = new Cell(1, typeof(int));
            mGrid[2, 0] = new Cell(2, typeof(int));
            mGrid[3, 0] = new Cell(3, typeof(int));
            var events = new CustomEvents();
            int calls = 0;
            events.ValueChanged += (sender, e) =>
            {
                calls++;
                mGrid[3, 0].Value = (int)mGrid[1, 0].Value + (int)mGrid[2, 0].Value;
            };
            mGrid.Controller.AddController(events);

            mGrid[1, 0].Value = 10;

            Assert.Equal(12, mGrid[3, 0].Value);
            Assert.Equal(2, calls);
            mGrid[2, 0].Value = 2;
            Assert.Equal(2, calls);
        }

        [Fact]
        public void RowInsertedInsideASpanIsCoveredAndTheSpanKeepsItsStart()
        {
            var merged = new Cell("merged", typeof(string));
            mGrid[1, 0] = merged;
            merged.RowSpan = 2;
            Assert.Same(merged, mGrid[2, 0]);
            Assert.Null(mGrid[3, 0]);

            mGrid.Rows.Insert(2);
            mGrid.Rows[2].Tag = "new";

            Assert.Equal(5, mGrid.RowsCount);
            Assert.Same(merged, mGrid[2, 0]);
            Assert.Null(mGrid[3, 0]);
            Assert.Equal(new Position(1, 0), merged.Range.Start);
            Assert.Equal(2, merged.Range.End.Row);

            mGrid.Rows.Insert(0);
            Assert.Equal(new Position(2, 0), merged.Range.Start);
            Assert.Equal("new", mGrid.Rows[3].Tag);

            mGrid.Rows.Remove(2);
            Assert.Null(merged.Grid);
            Assert.Null(mGrid[2, 0]);
            Assert.Null(mGrid[3, 0]);
        }

        [Fact]
        public void RowModeSelectsWholeRowsAndMovedRowsKeepTheirCells()
        {
            mGrid.SelectionMode = GridSelectionMode.Row;
            var first = new Cell("a", typeof(string));
            var second = new Cell("b", typeof(string));
            mGrid[1, 2] = first;
            mGrid[2, 2] = second;
            Show();

            Click(1, 2);
            RangeCollection ranges = mGrid.Selection.GetSelectionRegion().m_RangeCollection;
            Assert.Single(ranges);
            Assert.Equal(new Position(1, 0), ranges[0].Start);
            Assert.Equal(new Position(1, 2), ranges[0].End);
            Assert.Equal(1, ranges[0].RowsCount);

            mGrid.Rows.Move(1, 2);
            mGrid.Selection.SelectRow(2, true);
            mGrid.Selection.SelectRow(1, false);

            Assert.Same(first, mGrid[2, 2]);
            Assert.Same(second, mGrid[1, 2]);
            ranges = mGrid.Selection.GetSelectionRegion().m_RangeCollection;
            Assert.Single(ranges);
            Assert.Equal(2, ranges[0].Start.Row);
        }
    }
}
