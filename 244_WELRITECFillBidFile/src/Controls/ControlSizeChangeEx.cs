/*
 * Lets the user drag a target control's height between 23 and 128 pixels, using a thin transparent
 * Label placed just below the control as the drag handle. AddChangeSizeAttribute puts the label in
 * the control's parent and wires its mouse handlers. MouseDown records the starting height and
 * makes a TextBox multiline. MouseMove resizes the control while the dragging flag is set. MouseUp
 * clamps the final height, changes the parent's height by the same amount and moves the handle
 * back under the control.
 */
using WELRITEC.BaseLibrary;
using System.Windows.Forms;
using System.Drawing;
namespace WELRITEC.FillBidFile.Controls
{
    public class ControlSizeChangeEx
    {
        /// <summary>
        /// Read on every repositioning of the handle, so a new value applies from the next
        /// SetLableBounds call.
        /// </summary>
        public int LINE_HEIGHT = 2;//修改大小操作区域高度
        /// <summary>
        /// 需要进行修改大小操作的控件
        /// </summary>
        private Control main_control = null;
        /// <summary>
        /// 鼠标点击的区域,控制大小
        /// </summary>
       
        private Label labDown = new Label();
        /// <summary>
        /// The same clamp range is applied in MouseMove and MouseUp.
        /// </summary>
        private const int MIN_SIZE = 23;
        private const int MAX_SIZE = 128;
      
        /// <summary>
        /// 开始拉的地方
        /// </summary>
        private int starth  ;

        /// <summary>
        /// 开始是拉大小的判断标识
        /// </summary>
        private bool dragging;       

        /// <summary>
        /// 添加调整大小属性
        /// </summary>
        /// <param name="control">需要调整的控件</param>
        public void AddChangeSizeAttribute(Control control)
        {
            if (control != null)
            {
                this.main_control = control;
            }
            // A handle can only be hosted inside a parent, so a control without one gets no resize
            // behaviour.
            if (main_control.Parent == null)
            {
                return;
            }
            labDown.Cursor = Cursors.SizeNS;

            // Removing each handler before adding it means repeated calls subscribe it only once.
            labDown.MouseDown -= new MouseEventHandler(LabDown_MouseDown);
            labDown.MouseDown += new MouseEventHandler(LabDown_MouseDown);
           
            labDown.MouseMove -= new MouseEventHandler(LabDown_MouseMove);
            labDown.MouseMove += new MouseEventHandler(LabDown_MouseMove);
           
            labDown.MouseUp -= new MouseEventHandler(LabDown_MouseUp);
            labDown.MouseUp += new MouseEventHandler(LabDown_MouseUp);
           
            SetLableBounds(this.labDown);
            // The handle is a sibling of the control, so its bounds use the parent's coordinates;
            // BringToFront keeps it above overlapping siblings.
            main_control.Parent.Controls.Add(labDown);
            labDown.BringToFront();
        }

        /// <summary>
        /// 鼠标弹起
        /// </summary>
        private void LabDown_MouseUp(object sender, MouseEventArgs e)
        {
            dragging = false;
            // A TextBox dragged down to the minimum goes back to single-line without scrollbars.
            if (main_control.Height <= MIN_SIZE)
            {
                if (main_control is TextBox)
                {
                    TextBox gcobj = main_control as TextBox;
                    gcobj.Multiline = false;
                    gcobj.ScrollBars = ScrollBars.None;
                }
            }
            int set_height = this.main_control.Height; //鼠标松开时设置的高度

            // e.Y is measured from the handle's top, which stays at the control's original bottom
            // during the drag, so starth + e.Y is the new height: with starth 40, dragging 30 down
            // gives 70, dragging 30 up gives 10 (clamped to 23), and 200 is clamped to 128.
            if (starth + e.Y <= MIN_SIZE)
            {
                set_height = MIN_SIZE;
            }
            else if (starth + e.Y > MIN_SIZE && starth + e.Y < MAX_SIZE)
            {
                set_height = starth + e.Y;
            }
            else
            {
                set_height = MAX_SIZE;
            }
            if (main_control.Parent != null)
            {
                // The parent grows or shrinks by the height change; 40 to 70 adds 30 pixels to the
                // parent.
                main_control.Parent.Height += set_height - starth;
            }

            // The handle is moved only now, which keeps e.Y relative to the original bottom
            // throughout the drag.
            this.SetLableBounds(this.labDown);
        }

        /// <summary>
        /// 鼠标移动
        /// </summary>
        private void LabDown_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragging)
            {
                int x = this.main_control.Left;
                int width = this.main_control.Width;
                int y = this.main_control.Top;
                int height = this.main_control.Height;
                if (starth + e.Y <= MIN_SIZE)
                {
                    height = MIN_SIZE;
                }
                else if (starth + e.Y > MIN_SIZE && starth + e.Y < MAX_SIZE)
                {
                    height = starth + e.Y;
                }
                else
                {
                    height = MAX_SIZE;
                }
                this.main_control.SetBounds(x, y, width, height);
            }
        }

        /// <summary>
        /// 鼠标按下
        /// </summary>
        private void LabDown_MouseDown(object sender, MouseEventArgs e)
        {
            dragging = true;
            starth = this.main_control.Height;
            if (main_control is TextBox)
            {
                TextBox gcobj = main_control as TextBox;
                // Multiline is switched on before resizing because a single-line TextBox does not
                // take a taller height.
                gcobj.Multiline = true;
                gcobj.ScrollBars = ScrollBars.Vertical;
            }
        }

        /// <summary>
        /// 设置标签边界
        /// </summary>
        /// <param name="label">lab标签</param>
        private void SetLableBounds(Label label)
        {
            int x = this.main_control.Left;
            int y = this.main_control.Top + main_control.Height;
            int width = this.main_control.Width;
            int height = LINE_HEIGHT;
            label.BackColor = Color.Transparent;
           label.SetBounds(x, y, width, height);      
        }
    }
}
