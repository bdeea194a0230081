using System.Drawing;
using SkinForm.BaseClass;

namespace SkinForm.Controls
{
    /// <summary>
    /// 无窗口标签：按 TextAlign 绘制文字
    /// </summary>
    public class Ctrl_Label : BaseCtrlClass
    {
        protected override void DrawContent(Graphics g)
        {
            DrawText(g, Rect);
        }
    }
}
