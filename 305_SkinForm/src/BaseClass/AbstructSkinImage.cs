using System.Collections.Generic;
using System.Drawing;

namespace SkinForm.BaseClass
{
    /// <summary>
    /// 一套皮肤图片：系统按钮各状态的图片、背景图片及其主色
    /// </summary>
    public abstract class AbstructSkinImage
    {
        public abstract Bitmap BtnCloseDownImg { get; set; }
        public abstract Bitmap BtnCloseHotImg { get; set; }
        public abstract Bitmap BtnCloseNormalImg { get; set; }
        public abstract Bitmap BtnMaxDownImg { get; set; }
        public abstract Bitmap BtnMaxHotImg { get; set; }
        public abstract Bitmap BtnMaxNormalImg { get; set; }
        public abstract Bitmap BtnMinDownImg { get; set; }
        public abstract Bitmap BtnMinHotImg { get; set; }
        public abstract Bitmap BtnMinNormalImg { get; set; }
        public abstract Bitmap BtnRestoreDownImg { get; set; }
        public abstract Bitmap BtnRestoreHotImg { get; set; }
        public abstract Bitmap BtnRestroeNormalImg { get; set; }
        public abstract Bitmap BtnChangedSkinDownImg { get; set; }
        public abstract Bitmap BtnChangedSkinHotImg { get; set; }
        public abstract Bitmap BtnChangedSkinNormalImg { get; set; }
        public abstract Bitmap BtnToolsDownImg { get; set; }
        public abstract Bitmap BtnToolsHotImg { get; set; }
        public abstract Bitmap BtnToolsNormalImg { get; set; }

        /// <summary>
        /// 背景图片
        /// </summary>
        public abstract Bitmap BackgroundImg { get; set; }

        /// <summary>
        /// 可选的背景图片集合
        /// </summary>
        public abstract List<Bitmap> BgImgList { get; set; }

        /// <summary>
        /// 背景图片对应的名称集合
        /// </summary>
        public abstract List<string> Names { get; set; }

        /// <summary>
        /// 皮肤主色
        /// </summary>
        public abstract Color SkinPrimaryColor { get; set; }
    }
}
