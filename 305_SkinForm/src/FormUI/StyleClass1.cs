/*
 * Holds one skin's image set: normal, hot and pressed bitmaps for the close, maximize, restore,
 * minimize, skin-change and tools buttons. It also holds a background image, a background list
 * with display names, and the skin's primary colour. Most properties are plain stores. Setting the
 * background adjusts it through ImageMethod and recomputes the primary colour from it. Both lists
 * are created on first read, and the primary colour is computed from the background on demand when
 * it has not been set.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using SkinForm.BaseClass;
using SkinForm.FormUI;

namespace SkinForm.FormUI
{
    /// <summary>
    /// Concrete skin image container that overrides every image and colour member of
    /// AbstructSkinImage with simple backing fields.
    /// </summary>
    public class StyleClass1 : AbstructSkinImage
    {
        #region 属性实现

        private Bitmap btnCloseDownImg;
        public override Bitmap BtnCloseDownImg
        {
            get { return btnCloseDownImg; }
            set { btnCloseDownImg = value; }
        }

        private Bitmap btnCloseHotImg;
        public override Bitmap BtnCloseHotImg
        {
            get { return btnCloseHotImg; }
            set { btnCloseHotImg = value; }
        }

        private Bitmap btnCloseNormalImg;
        public override Bitmap BtnCloseNormalImg
        {
            get { return btnCloseNormalImg; }
            set { btnCloseNormalImg = value; }

        }

        private Bitmap btnMaxDownImg;
        public override Bitmap BtnMaxDownImg
        {
            get { return btnMaxDownImg; }
            set { btnMaxDownImg = value; }
        }

        private Bitmap btnMaxHotImg;
        public override Bitmap BtnMaxHotImg
        {
            get { return btnMaxHotImg; }
            set { btnMaxHotImg = value; }
        }

        private Bitmap btnMaxNormalImg;
        public override Bitmap BtnMaxNormalImg
        {
            get { return btnMaxNormalImg; }
            set { btnMaxNormalImg = value; }
        }

        private Bitmap btnMinDownImg;
        public override Bitmap BtnMinDownImg
        {
            get { return btnMinDownImg; }
            set { btnMinDownImg = value; }
        }

        private Bitmap btnMinHotImg;
        public override Bitmap BtnMinHotImg
        {
            get { return btnMinHotImg; }
            set { btnMinHotImg = value; }

        }

        private Bitmap btnMinNormalImg;
        public override Bitmap BtnMinNormalImg
        {
            get { return btnMinNormalImg; }
            set { btnMinNormalImg = value; }
        }

        private Bitmap btnRestoreDownImg;
        public override Bitmap BtnRestoreDownImg
        {
            get { return btnRestoreDownImg; }
            set { btnRestoreDownImg = value; }
        }

        private Bitmap btnRestoreHotImg;
        public override Bitmap BtnRestoreHotImg
        {
            get { return btnRestoreHotImg; }
            set { btnRestoreHotImg = value; }
        }

        private Bitmap btnRestoreNormalImg;
        /// <summary>
        /// Serves the property spelled BtnRestroeNormalImg, which the drawing code reads for the
        /// restore button's normal state.
        /// </summary>
        public override Bitmap BtnRestroeNormalImg
        {
            get { return btnRestoreNormalImg; }
            set { btnRestoreNormalImg = value; }
        }

        private Bitmap btnChangedSkinDownImg;
        public override Bitmap BtnChangedSkinDownImg
        {
            get { return btnChangedSkinDownImg; }
            set { btnChangedSkinDownImg = value; }
        }

        private Bitmap btnChangedSkinHotImg;
        public override Bitmap BtnChangedSkinHotImg
        {
            get { return btnChangedSkinHotImg; }
            set { btnChangedSkinHotImg = value; }
        }

        private Bitmap btnChangedSkinNormalImg;
        public override Bitmap BtnChangedSkinNormalImg
        {
            get { return btnChangedSkinNormalImg; }
            set { btnChangedSkinNormalImg = value; }
        }

        private Bitmap btnToolsDownImg;
        public override Bitmap BtnToolsDownImg
        {
            get { return btnToolsDownImg; }
            set { btnToolsDownImg = value; }
        }

        private Bitmap btnToolsHotImg;
        public override Bitmap BtnToolsHotImg
        {
            get { return btnToolsHotImg; }
            set { btnToolsHotImg = value; }
        }

        private Bitmap btnToolsNormalImg;
        public override Bitmap BtnToolsNormalImg
        {
            get { return btnToolsNormalImg; }
            set { btnToolsNormalImg = value; }
        }
  

        private Bitmap backgroundImg;

        public override Bitmap BackgroundImg
        {
            get { return backgroundImg; }
            set
            {
                // Reassigning the same instance skips the work. Otherwise the stored image is the
                // border-alpha-adjusted result, while the primary colour is computed from the
                // image as passed in.
                if (backgroundImg != value)
                {
                    backgroundImg = ImageMethod.SetBitmapBorderAlpha(value);
                    skinPrimaryColor = ImageMethod.GetSkinPrimaryColor(value);
                }
            }
        }

        private List<Bitmap> bgImgList;   //背景图片集合
        public override List<Bitmap> BgImgList
        {
            get
            {
                // Created on first read, so the getter never returns null even after null has been
                // assigned.
                if (bgImgList == null)
                    bgImgList = new List<Bitmap>();
                return bgImgList;
            }
            set { bgImgList = value; }
        }

        /// <summary>
        /// 当前背景图片对应名称集合用于随机换肤时显示名字
        /// </summary>
        private List<string> names;
        public override List<string> Names
        {
            get
            {
                // Same lazy creation as the image list; these names are looked up alongside the
                // background images.
                if (names == null)
                    names = new List<string>();
                return names;
            }
            set { names = value; }
        }

        /// <summary>
        /// Color.Empty marks a colour not yet known; it is filled either by a background assignment
        /// or by the first read of SkinPrimaryColor.
        /// </summary>
        private Color skinPrimaryColor = Color.Empty;

        public override Color SkinPrimaryColor
        {
            get
            {
                // Computed from the current background only while still Empty. Assigning
                // Color.Empty through the setter makes the next read compute it again.
                if (skinPrimaryColor == Color.Empty)
                    skinPrimaryColor = ImageMethod.GetSkinPrimaryColor(BackgroundImg);
                return skinPrimaryColor;
            }
            set
            {
                skinPrimaryColor = value;
            }
        }

        #endregion
    }
}
