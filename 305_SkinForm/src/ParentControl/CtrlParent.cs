using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SkinForm.BaseClass;

namespace SkinForm.ParentControl
{
    /// <summary>
    /// 无窗口子控件的容器：在宿主控件上绘制子控件，并把宿主的鼠标事件转给鼠标下的子控件
    /// </summary>
    public class CtrlParent
    {
        private readonly Control hostControl;
        private readonly Cursor hostCursor;
        private BaseCtrlClass hotCtrl;
        private BaseCtrlClass pressedCtrl;

        /// <summary>
        /// 子控件（按加入顺序）
        /// </summary>
        public List<BaseCtrlClass> ListBt { get; } = new List<BaseCtrlClass>();

        public CtrlParent(Control host)
        {
            hostControl = host;
            hostCursor = host.Cursor;
            host.Paint += Host_Paint;
            host.MouseMove += Host_MouseMove;
            host.MouseDown += Host_MouseDown;
            host.MouseUp += Host_MouseUp;
            host.MouseLeave += Host_MouseLeave;
        }

        /// <summary>
        /// 按名称取子控件；没有时为 null
        /// </summary>
        public BaseCtrlClass this[string name]
        {
            get { return ListBt.Find(c => c.Name == name); }
        }

        /// <summary>
        /// 宿主控件的字体
        /// </summary>
        public Font Font
        {
            get { return hostControl.Font; }
        }

        /// <summary>
        /// 加入子控件
        /// </summary>
        public void AddControl(BaseCtrlClass ctrl)
        {
            ctrl.Parent = this;
            ListBt.Add(ctrl);
            ctrl.Invalidate();
        }

        /// <summary>
        /// 重绘宿主控件的指定区域
        /// </summary>
        public void Invalidate(Rectangle rect)
        {
            if (!hostControl.IsDisposed)
                hostControl.Invalidate(rect);
        }

        /// <summary>
        /// 鼠标下最上层的可见子控件
        /// </summary>
        private BaseCtrlClass HitTest(Point point)
        {
            for (int i = ListBt.Count - 1; i >= 0; i--)
            {
                BaseCtrlClass ctrl = ListBt[i];
                if (ctrl.Visible && ctrl.Rect.Contains(point))
                    return ctrl;
            }
            return null;
        }

        private void Host_Paint(object sender, PaintEventArgs e)
        {
            foreach (BaseCtrlClass ctrl in ListBt)
            {
                if (ctrl.Visible && ctrl.Rect.IntersectsWith(e.ClipRectangle))
                    ctrl.Draw(e.Graphics);
            }
        }

        private void Host_MouseMove(object sender, MouseEventArgs e)
        {
            BaseCtrlClass ctrl = HitTest(e.Location);
            if (ctrl == hotCtrl)
                return;
            BaseCtrlClass left = hotCtrl;
            hotCtrl = ctrl;
            hostControl.Cursor = ctrl != null ? ctrl.Cursor : hostCursor;
            if (left != null)
                left.OnMouseLeave();
            if (ctrl != null)
                ctrl.OnMouseEnter();
        }

        private void Host_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                pressedCtrl = HitTest(e.Location);
        }

        private void Host_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            BaseCtrlClass ctrl = HitTest(e.Location);
            BaseCtrlClass pressed = pressedCtrl;
            pressedCtrl = null;
            if (ctrl != null && ctrl == pressed)
                ctrl.OnClick();
        }

        private void Host_MouseLeave(object sender, EventArgs e)
        {
            BaseCtrlClass left = hotCtrl;
            hotCtrl = null;
            hostControl.Cursor = hostCursor;
            if (left != null)
                left.OnMouseLeave();
        }
    }
}
