// Stand-in for the grid library (SourceGrid.Cells.Controllers): the objects that receive a cell's
// mouse, keyboard, focus, edit and value events. The grid calls the cell's own controllers, then
// the grid-wide ones (Grid.Controller). Written from the callers.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SourceGrid.Conditions;

namespace SourceGrid.Cells.Controllers
{
    /// <summary>
    /// 单元格事件的接收者
    /// </summary>
    public interface IController
    {
        bool CanReceiveFocus(CellContext sender, EventArgs e);
        void OnClick(CellContext sender, EventArgs e);
        void OnDoubleClick(CellContext sender, EventArgs e);
        void OnDragDrop(CellContext sender, DragEventArgs e);
        void OnDragEnter(CellContext sender, DragEventArgs e);
        void OnDragLeave(CellContext sender, EventArgs e);
        void OnDragOver(CellContext sender, DragEventArgs e);
        void OnEditEnded(CellContext sender, EventArgs e);
        void OnEditStarted(CellContext sender, EventArgs e);
        void OnEditStarting(CellContext sender, CancelEventArgs e);
        void OnFocusEntered(CellContext sender, EventArgs e);
        void OnFocusEntering(CellContext sender, CancelEventArgs e);
        void OnFocusLeaving(CellContext sender, CancelEventArgs e);
        void OnFocusLeft(CellContext sender, EventArgs e);
        void OnGiveFeedback(CellContext sender, GiveFeedbackEventArgs e);
        void OnKeyDown(CellContext sender, KeyEventArgs e);
        void OnKeyPress(CellContext sender, KeyPressEventArgs e);
        void OnKeyUp(CellContext sender, KeyEventArgs e);
        void OnMouseDown(CellContext sender, MouseEventArgs e);
        void OnMouseEnter(CellContext sender, EventArgs e);
        void OnMouseLeave(CellContext sender, EventArgs e);
        void OnMouseMove(CellContext sender, MouseEventArgs e);
        void OnMouseUp(CellContext sender, MouseEventArgs e);
        void OnValueChanged(CellContext sender, EventArgs e);
        void OnValueChanging(CellContext sender, ValueChangeEventArgs e);
    }

    /// <summary>
    /// 不做任何事的控制器，派生类只重写需要的事件
    /// </summary>
    public class ControllerBase : IController
    {
        public virtual bool CanReceiveFocus(CellContext sender, EventArgs e) { return true; }
        public virtual void OnClick(CellContext sender, EventArgs e) { }
        public virtual void OnDoubleClick(CellContext sender, EventArgs e) { }
        public virtual void OnDragDrop(CellContext sender, DragEventArgs e) { }
        public virtual void OnDragEnter(CellContext sender, DragEventArgs e) { }
        public virtual void OnDragLeave(CellContext sender, EventArgs e) { }
        public virtual void OnDragOver(CellContext sender, DragEventArgs e) { }
        public virtual void OnEditEnded(CellContext sender, EventArgs e) { }
        public virtual void OnEditStarted(CellContext sender, EventArgs e) { }
        public virtual void OnEditStarting(CellContext sender, CancelEventArgs e) { }
        public virtual void OnFocusEntered(CellContext sender, EventArgs e) { }
        public virtual void OnFocusEntering(CellContext sender, CancelEventArgs e) { }
        public virtual void OnFocusLeaving(CellContext sender, CancelEventArgs e) { }
        public virtual void OnFocusLeft(CellContext sender, EventArgs e) { }
        public virtual void OnGiveFeedback(CellContext sender, GiveFeedbackEventArgs e) { }
        public virtual void OnKeyDown(CellContext sender, KeyEventArgs e) { }
        public virtual void OnKeyPress(CellContext sender, KeyPressEventArgs e) { }
        public virtual void OnKeyUp(CellContext sender, KeyEventArgs e) { }
        public virtual void OnMouseDown(CellContext sender, MouseEventArgs e) { }
        public virtual void OnMouseEnter(CellContext sender, EventArgs e) { }
        public virtual void OnMouseLeave(CellContext sender, EventArgs e) { }
        public virtual void OnMouseMove(CellContext sender, MouseEventArgs e) { }
        public virtual void OnMouseUp(CellContext sender, MouseEventArgs e) { }
        public virtual void OnValueChanged(CellContext sender, EventArgs e) { }
        public virtual void OnValueChanging(CellContext sender, ValueChangeEventArgs e) { }
    }

    /// <summary>
    /// 把单元格事件转成 .NET 事件，sender 为 CellContext
    /// </summary>
    public class CustomEvents : ControllerBase
    {
        public event EventHandler Click;
        public event EventHandler ValueChanged;
        public event EventHandler EditStarted;
        public event EventHandler EditEnded;

        public override void OnClick(CellContext sender, EventArgs e)
        {
            if (Click != null)
                Click(sender, e);
        }

        public override void OnValueChanged(CellContext sender, EventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(sender, e);
        }

        public override void OnEditStarted(CellContext sender, EventArgs e)
        {
            if (EditStarted != null)
                EditStarted(sender, e);
        }

        public override void OnEditEnded(CellContext sender, EventArgs e)
        {
            if (EditEnded != null)
                EditEnded(sender, e);
        }
    }

    /// <summary>
    /// 鼠标移到单元格上时换光标
    /// </summary>
    public class MouseCursor : ControllerBase
    {
        private readonly Cursor mCursor;
        private readonly bool mApplyOnMouseEnter;

        /// <param name="cursor">单元格上的光标</param>
        /// <param name="applyOnMouseEnter">为 true 时鼠标进入单元格就换光标，否则只在可编辑时换</param>
        public MouseCursor(Cursor cursor, bool applyOnMouseEnter)
        {
            mCursor = cursor;
            mApplyOnMouseEnter = applyOnMouseEnter;
        }

        public override void OnMouseEnter(CellContext sender, EventArgs e)
        {
            if (sender.Grid == null)
                return;
            if (mApplyOnMouseEnter || (sender.Cell != null && EditCondition.IsEditable(sender.Cell.Editor)))
                sender.Grid.Cursor = mCursor;
        }

        public override void OnMouseLeave(CellContext sender, EventArgs e)
        {
            if (sender.Grid != null)
                sender.Grid.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// 按下鼠标时选中单元格。Default 是所有表格共用的实例
    /// </summary>
    public class MouseSelection : ControllerBase
    {
        public static readonly MouseSelection Default = new MouseSelection();

        /// <summary>
        /// 哪些鼠标键会选中单元格
        /// </summary>
        public MouseButtons MouseButtons { get; set; } = MouseButtons.Left;

        public override void OnMouseDown(CellContext sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons) == 0 || sender.Grid == null)
                return;
            if ((Control.ModifierKeys & Keys.Shift) != 0 && !sender.Grid.Selection.ActivePosition.IsEmpty())
                sender.Grid.Selection.SelectRange(new Range(sender.Grid.Selection.ActivePosition, sender.CellRange.End));
            else
                sender.Grid.Selection.Focus(sender.CellRange.Start, true);
        }
    }

    /// <summary>
    /// 复选框单元格：单击时切换值
    /// </summary>
    internal class CheckBoxController : ControllerBase
    {
        public static readonly CheckBoxController Default = new CheckBoxController();

        public override void OnClick(CellContext sender, EventArgs e)
        {
            Toggle(sender);
        }

        public override void OnKeyDown(CellContext sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
                Toggle(sender);
        }

        private static void Toggle(CellContext sender)
        {
            if (sender.Cell == null || !EditCondition.IsEditable(sender.Cell.Editor))
                return;
            sender.Value = !(sender.Value is bool && (bool)sender.Value);
        }
    }
}
