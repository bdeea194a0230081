using System.Drawing;
using SkinForm.FormUI;

namespace SkinForm.BaseClass
{
    /// <summary>
    /// 皮肤窗体的绘制类：绘制背景、标题、边框和系统按钮，并给出窗体区域
    /// </summary>
    public abstract class AbstractDrawForm
    {
        /// <summary>
        /// 被绘制的窗体
        /// </summary>
        protected FrmSkin skinForm;

        protected AbstractDrawForm(FrmSkin form)
        {
            skinForm = form;
        }

        /// <summary>
        /// 当前皮肤图片
        /// </summary>
        public abstract AbstructSkinImage SkinImage { get; set; }

        /// <summary>
        /// 窗体区域
        /// </summary>
        public abstract Region CreateRegion();

        /// <summary>
        /// 绘制背景
        /// </summary>
        public abstract void DrawBackground(Graphics gs);

        /// <summary>
        /// 绘制标题（图标和文字）
        /// </summary>
        public abstract void DrawCaption(Graphics gs);

        /// <summary>
        /// 绘制边框
        /// </summary>
        public abstract void DrawBorder(Graphics gs);

        /// <summary>
        /// 绘制系统按钮
        /// </summary>
        public abstract void DrawControlBoxBtn(Graphics gs);
    }
}
