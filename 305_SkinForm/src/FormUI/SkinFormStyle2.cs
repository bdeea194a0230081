/*
 * Paints the second skin style for a custom-skinned form: window region, background, caption,
 * border and caption buttons. The owning form supplies layout values such as client rectangle,
 * radius, box sizes and colours, and the shared system-button controller supplies each button's
 * visibility, state and target rectangle. Skin images come lazily from the configured second skin
 * the first time SkinImage is read. Reading them also pushes the skin's primary colour into the
 * form and the static colour that the caption text and the fallback background fill use. Each
 * button bitmap is drawn as one frame out of a horizontal strip of state frames.
 */
using SkinForm.FormUI;

using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using SkinForm.Configs;
using SkinForm.BaseClass;

namespace SkinForm.FormUI
{
    internal class SkinFormStyle2 : AbstractDrawForm
    {
        /// <summary>
        /// Kept from the constructor alongside the form reference that the base class receives.
        /// </summary>
        private FrmSkin _form;
        /// <summary>
        /// Shared controller read on every button paint for visibility flags, hover/press state and
        /// the on-screen rectangle of each button.
        /// </summary>
        private SystemBtn systemBtn;   //系统按钮控制器
        /// <summary>
        /// Backing field for SkinImage; null until the first read of SkinImage or an explicit set.
        /// </summary>
        private AbstructSkinImage skinImage;
        public SkinFormStyle2(FrmSkin form)
            : base(form)
        {
            _form = form;
            systemBtn = form.SystemBtnControl;
        }


        public override AbstructSkinImage SkinImage
        {
            get
            {
                if (skinImage == null)
                {
                    // A background image also fixes the colour theme: the instance colour, the
                    // static colour and the derived static fore colour are all updated together,
                    // so the caption text contrasts with the new primary colour.
                    skinImage = SkinConfigTools.SkinImgTwo;
                    if (skinImage.BackgroundImg != null)
                    {
                        skinForm.SkinPrimaryColor = skinImage.SkinPrimaryColor;
                        FrmSkin.StaticSkinPrimaryColor = skinImage.SkinPrimaryColor;
                        FrmSkin.CalcStaticSkinPrimaryForeColor();
                    }                   
                }
                return skinImage;
            }
            set
            {
                // Reassigning the same instance does nothing, so OnChangedSkin and the repaint
                // only happen on a real change.
                if (skinImage != value)
                {
                    skinImage = value;
                    skinForm.OnChangedSkin(value);
                    skinForm.Invalidate();
                }
            }
        }

        public override Region CreateRegion()
        {
            // The rectangle starts one pixel up and left and is one pixel wider than the form. For
            // a 400x300 form it spans x from -1 to 400 and y from -1 to 299 before the corners are
            // rounded by Radius and RoundStyle.
            Rectangle r = new Rectangle(-1, -1, skinForm.Width + 1, skinForm.Height);
            using (GraphicsPath gpth = CreateRegionPath.CreatePath(r, skinForm.Radius, skinForm.RoundStyle))
                return new Region(gpth);

        }

        public override void DrawBackground(Graphics gs)
        {
            
            // Reading SkinImage here ensures the backing field is loaded before skinImage is used
            // directly below.
            if (SkinImage.BackgroundImg != null)
            {               
                Rectangle r = skinForm.ClientRectangle;
                // The primary-colour fill comes first so any client area not covered by the
                // unscaled image shows the skin's own colour. With a 300-pixel-high image on a
                // 500-pixel-high client, the lower 200 pixels stay that colour.
                using (SolidBrush primaryBrush = new SolidBrush(skinImage.SkinPrimaryColor))
                    gs.FillRectangle(primaryBrush, r); //有背景图时用图片主色绘制客户去域
                Point pot = new Point(0, r.Top);
                // Drawn at its native pixel size from the left edge and client top, without
                // stretching to the form.
                gs.DrawImageUnscaled(SkinImage.BackgroundImg, pot);
            }
            else
            {
                Rectangle r = skinForm.ClientRectangle;                
                // Without a background image the static primary colour is used, which the
                // SkinImage getter does not set in this case.
                using (Brush bsh = new SolidBrush(FrmSkin.StaticSkinPrimaryColor))
                    gs.FillRectangle(bsh, r);
            }
           
        }

        public override void DrawCaption(Graphics gs)
        {
            gs.CompositingMode = CompositingMode.SourceOver;
            if (skinForm.ControlBox && skinForm.ShowIcon)
            {
                Rectangle formIconRect = skinForm.IconRect;
                gs.DrawIcon(skinForm.Icon, formIconRect);
                
            }

            // The static fore colour is the one recomputed alongside the primary colour, and
            // EndEllipsis cuts text that overflows TextRect with an ellipsis instead of wrapping
            // it.
            TextRenderer.DrawText(gs, skinForm.Text, skinForm.CaptionFont,
                skinForm.TextRect, FrmSkin.StaticSkinPrimaryForeColor, skinForm.TitleTextAlign|TextFormatFlags.EndEllipsis);
        }

        public override void DrawBorder(Graphics gs)
        {
            // The caller's smoothing mode is saved and restored at the end so antialiasing does
            // not leak into later drawing on the same Graphics.
            SmoothingMode sm = gs.SmoothingMode;
            gs.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle r = skinForm.ClientRectangle;
            // Shrinking by one pixel in width and two in height keeps the stroked path inside the
            // client area. For a 400x300 client the path is built on 399x298.
            r.Width -= 1;
            r.Height -= 2;
            using (GraphicsPath gpath = CreateRegionPath.CreatePath(r, skinForm.Radius, skinForm.RoundStyle))
            using (Pen borderPen = new Pen(skinForm.BorderColor, 0.5f))
                gs.DrawPath(borderPen, gpath);
            gs.SmoothingMode = sm;
        }

        public override void DrawControlBoxBtn(Graphics gs)
        {
            gs.InterpolationMode = InterpolationMode.Default;
            // Despite its name this rectangle is passed as the source rectangle: it picks one
            // state frame out of the button bitmap, while the systemBtn rectangle is the
            // destination. It is reused for every button and overwritten in each case that also
            // sets a bitmap.
            Rectangle destFrame = Rectangle.Empty;
            if (systemBtn.BtnCloseVisible)  //关闭按钮
            {
                Bitmap closeBoxBitmap = null;
                // Frames sit side by side: normal at x 0, hot at one box width, pressed at two.
                // With CloseBoxSize 30x20 in the Hot state the source frame is (30, 0, 30, 20).
                // DownLeave, a press whose pointer has moved off the button, shows the normal
                // frame.
                switch (systemBtn.CloseBtnState) //处于关闭按钮的不同状态时不同的按钮
                {
                    case SystemBtnState.Normal:
                    case SystemBtnState.DownLeave:
                        closeBoxBitmap = SkinImage.BtnCloseNormalImg;
                        destFrame = new Rectangle(0, 0, skinForm.CloseBoxSize.Width, skinForm.CloseBoxSize.Height);
                        break;
                    case SystemBtnState.Hot:
                        closeBoxBitmap = skinImage.BtnCloseHotImg;
                        destFrame = new Rectangle(skinForm.CloseBoxSize.Width, 0, skinForm.CloseBoxSize.Width, skinForm.CloseBoxSize.Height);
                        break;
                    case SystemBtnState.Down:
                        closeBoxBitmap = skinImage.BtnCloseDownImg;
                        destFrame = new Rectangle(skinForm.CloseBoxSize.Width * 2, 0, skinForm.CloseBoxSize.Width, skinForm.CloseBoxSize.Height);
                        break;
                    default:
                        break;
                }
                // A state outside the three cases, or a skin without this bitmap, falls back to
                // the system-drawn flat close button.
                if (closeBoxBitmap!=null)
                {
                    gs.DrawImage(closeBoxBitmap, systemBtn.CloseBoxRect, destFrame, GraphicsUnit.Pixel);
                }
                else
                {
                    ControlPaint.DrawCaptionButton(gs, systemBtn.CloseBoxRect, CaptionButton.Close, ButtonState.Flat);
                }

            }
            if (systemBtn.BtnMaxVisible)//最大化按钮
            {
                Bitmap maxBoxBitmap = null;
                // When the window is already maximized the same slot shows the restore images, so
                // one button toggles between both looks.
                bool isWindowMaximized = skinForm.WindowState == FormWindowState.Maximized;
                switch (systemBtn.MaxBtnState)//处于最大化按钮的不同状态时不同的按钮
                {
                    case SystemBtnState.Normal:
                    case SystemBtnState.DownLeave:
                        // The restore bitmap for the normal state is read through the property
                        // spelled BtnRestroeNormalImg.
                        maxBoxBitmap = isWindowMaximized ? skinImage.BtnRestroeNormalImg : skinImage.BtnMaxNormalImg;
                        destFrame = new Rectangle(0, 0, skinForm.MaximizeBoxSize.Width, skinForm.MaximizeBoxSize.Height);
                        break;
                    case SystemBtnState.Hot:
                        maxBoxBitmap = isWindowMaximized ? skinImage.BtnRestoreHotImg : skinImage.BtnMaxHotImg;
                        destFrame = new Rectangle(skinForm.MaximizeBoxSize.Width, 0, skinForm.MaximizeBoxSize.Width, skinForm.MaximizeBoxSize.Height);
                        break;
                    case SystemBtnState.Down:
                        maxBoxBitmap = isWindowMaximized ? skinImage.BtnRestoreDownImg : skinImage.BtnMaxDownImg;
                        destFrame = new Rectangle(skinForm.MaximizeBoxSize.Width * 2, 0, skinForm.MaximizeBoxSize.Width, skinForm.MaximizeBoxSize.Height);
                        break;
                    default:
                        break;
                }

                // Missing bitmaps fall back to the system-drawn maximize glyph, even while the
                // window is maximized.
                if (maxBoxBitmap!=null)
                {
                    gs.DrawImage(maxBoxBitmap, systemBtn.MaximizeBoxRect, destFrame, GraphicsUnit.Pixel);
                }
                else
                {
                    ControlPaint.DrawCaptionButton(gs, systemBtn.MaximizeBoxRect, CaptionButton.Maximize, ButtonState.Flat);
                }
                

            }
            if (systemBtn.BtnMinVisible) //最小化按钮
            {
                Bitmap minBoxBitmap = null;
                switch (systemBtn.MinBtnState)  //处于最小化按钮的不同状态时不同的按钮
                {
                    case SystemBtnState.Normal:
                    case SystemBtnState.DownLeave:
                        minBoxBitmap = skinImage.BtnMinNormalImg;
                        destFrame = new Rectangle(0, 0, skinForm.MinimizeBoxSize.Width, skinForm.MinimizeBoxSize.Height);
                        break;
                    case SystemBtnState.Hot:
                        minBoxBitmap = skinImage.BtnMinHotImg;
                        destFrame = new Rectangle(skinForm.MinimizeBoxSize.Width, 0, skinForm.MinimizeBoxSize.Width, skinForm.MinimizeBoxSize.Height);
                        break;
                    case SystemBtnState.Down:
                        minBoxBitmap = skinImage.BtnMinDownImg;
                        destFrame = new Rectangle(skinForm.MinimizeBoxSize.Width * 2, 0, skinForm.MinimizeBoxSize.Width, skinForm.MinimizeBoxSize.Height);
                        break;
                    default:
                        break;
                }
                // Falls back to the system-drawn minimize glyph when no bitmap is chosen.
                if (minBoxBitmap!=null)
                {
                    gs.DrawImage(minBoxBitmap, systemBtn.MinimizeBoxRect, destFrame, GraphicsUnit.Pixel);
                }
                else
                {
                    ControlPaint.DrawCaptionButton(gs, systemBtn.MinimizeBoxRect, CaptionButton.Minimize, ButtonState.Flat);
                }
                

            }
            if (systemBtn.BtnSkinChangedVisible) //皮肤改变按钮
            {
                Bitmap skinBoxBitmap = null;
                switch (systemBtn.SkinChangedBtnState)
                {
                    case SystemBtnState.Normal:
                    case SystemBtnState.DownLeave:
                        skinBoxBitmap = skinImage.BtnChangedSkinNormalImg;
                        destFrame = new Rectangle(0, 0, skinForm.SkinChangedBoxSize.Width, skinForm.SkinChangedBoxSize.Height);
                        break;
                    case SystemBtnState.Hot:
                        skinBoxBitmap = skinImage.BtnChangedSkinHotImg;
                        destFrame = new Rectangle(skinForm.SkinChangedBoxSize.Width, 0, skinForm.SkinChangedBoxSize.Width, skinForm.SkinChangedBoxSize.Height);
                        break;
                    case SystemBtnState.Down:
                        skinBoxBitmap = skinImage.BtnChangedSkinDownImg;
                        destFrame = new Rectangle(skinForm.SkinChangedBoxSize.Width * 2, 0, skinForm.SkinChangedBoxSize.Width, skinForm.SkinChangedBoxSize.Height);
                        break;
                    default:
                        break;
                }
                // Unlike close, maximize and minimize, the skin-change button has no system
                // fallback, so without a bitmap nothing is drawn in its rectangle.
                if (skinBoxBitmap!=null)
                {
                    gs.DrawImage(skinBoxBitmap, systemBtn.SkinChangedBoxRect, destFrame, GraphicsUnit.Pixel);
                }           
            }
            if (systemBtn.BtnToolsVisible) //主题工具按钮
            {
                Bitmap toolsBoxBitmap = null;
                switch (systemBtn.ToolBtnState)
                {
                    case SystemBtnState.Normal:
                    case SystemBtnState.DownLeave:
                        toolsBoxBitmap = skinImage.BtnToolsNormalImg;
                        destFrame = new Rectangle(0, 0, skinForm.ToolsBoxSize.Width, skinForm.ToolsBoxSize.Height);
                        break;
                    case SystemBtnState.Hot:
                        toolsBoxBitmap = skinImage.BtnToolsHotImg;
                        destFrame = new Rectangle(skinForm.ToolsBoxSize.Width, 0, skinForm.ToolsBoxSize.Width, skinForm.ToolsBoxSize.Height);
                        break;
                    case SystemBtnState.Down:
                        toolsBoxBitmap = skinImage.BtnToolsDownImg;
                        destFrame = new Rectangle(skinForm.ToolsBoxSize.Width * 2, 0, skinForm.ToolsBoxSize.Width, skinForm.ToolsBoxSize.Height);
                        break;
                    default:
                        break;
                }
                // The tools button likewise draws only when the skin supplies a bitmap for the
                // current state.
                if (toolsBoxBitmap!=null)
                {
                    gs.DrawImage(toolsBoxBitmap, systemBtn.ToolsBoxRect, destFrame, GraphicsUnit.Pixel);
                }              
            }
        }

    }
}
