using System.Windows.Forms;

namespace SkinForm.FormUI
{
    /// <summary>
    /// 皮肤选择面板：依次排列皮肤缩略图
    /// </summary>
    public class SelSkinPanel : FlowLayoutPanel
    {
        public SelSkinPanel()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }
    }
}
