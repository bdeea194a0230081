/*
 * Gives a ContextMenuStrip a frosted look by hooking its Opening and Paint events. Each opening
 * marks the background as stale. The next paint then copies the screen under the clip rectangle,
 * washes it with translucent white and fills the menu with that image. The brush and bitmap are
 * kept between paints, so later paints in the same showing reuse one capture until the menu opens
 * again. The two static helpers only show a menu and do not apply the effect.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Comm.Library.Controls
{
    /// <summary>
    /// 将 UI 效果中的毛玻璃效果类似地实现在控件 ContextMenuStrip 上
    /// </summary>
    public class ContextMenuDecorate
    {
        private ContextMenuStrip _contextMenuStrip;
        private bool needNewBrush = false;
        private Brush brush = null;
        private Bitmap bit = null;
        
        /// <summary>
        /// 初始化 ContextMenuStrip 的装饰类，传入你想装饰的对象
        /// </summary>
        /// <param name="contextMenuStrip"></param>
        public ContextMenuDecorate(ContextMenuStrip contextMenuStrip)
        {
            _contextMenuStrip = contextMenuStrip;
            _contextMenuStrip.RenderMode = ToolStripRenderMode.Professional;
            // The handlers keep this instance reachable through the menu's events, so the
            // decorator lives as long as the menu holds them.
            _contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(contextMenuStrip_Opening);
            _contextMenuStrip.Paint += new System.Windows.Forms.PaintEventHandler(contextMenuStrip_Paint); 
        }

        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only sets a flag; the screen capture itself happens in the first Paint after the
            // menu opens.
            needNewBrush = true;
        }

        private void contextMenuStrip_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Rectangle rcClip = e.ClipRectangle;
            // Runs once per opening; later paints skip this block and reuse the saved brush.
            if (needNewBrush)
            {
                needNewBrush = false;
                // The previous capture's brush and bitmap are released before being replaced.
                if (brush != null) brush.Dispose();
                if (bit != null) bit.Dispose();
                // The bitmap is sized to this first paint's clip; a TextureBrush tiles by default,
                // so larger later clips repeat the image.
                bit = new Bitmap(rcClip.Width, rcClip.Height);//创建一个位图实例  
                Graphics g = Graphics.FromImage(bit);
                Point p = _contextMenuStrip.PointToScreen(rcClip.Location);
                g.CopyFromScreen(p.X, p.Y, 0, 0, bit.Size);//把截屏图复制到实例化的位图变bit中  
                Brush wb = new SolidBrush(Color.FromArgb(230, 255, 255, 255));
                g.FillRectangle(wb, rcClip);//在位图中绘制一个半透明的白色矩形  
                brush = new TextureBrush(bit);
                wb.Dispose();
                g.Dispose();
            }
            // Covers a paint that arrives before any capture exists, such as one without a
            // preceding Opening.
            if (brush==null) brush = new SolidBrush(Color.FromArgb(100,0,0,0));//如果画笔为空，画出临时的灰色画笔  
            e.Graphics.FillRectangle(brush, rcClip);//画出装饰后的连续区域
        }

        /// <summary>
        /// 在控件下方显示 ContextMenuStrip ，注意此函数不实现毛玻璃样式
        /// </summary>
        /// <param name="baseControl"></param>
        /// <param name="cms"></param>
        public static void PopContextMenu(Control baseControl, ContextMenuStrip cms)
        {
            // Location is relative to the parent, so the point is in parent coordinates; a control
            // at (10,20) with height 25 shows the menu at (10,45) in its parent.
            Point newPoint = new Point(baseControl.Location.X, baseControl.Location.Y + baseControl.Height);
            cms.Show(baseControl.Parent, newPoint);
        }

        /// <summary>
        /// 在点击处弹开右键菜单，注意此函数不实现毛玻璃样式
        /// </summary>
        /// <param name="p"></param>
        /// <param name="cms"></param>
        public static void PopContextMenu(Point p, ContextMenuStrip cms)
        {
            // This Show overload takes p as screen coordinates.
            cms.Show(p);
        }
    }
}
