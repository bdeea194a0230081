/*
 * A borderless Windows Forms window that draws its own caption, border, rounded outline and
 * caption buttons, and takes over the behaviour of a native frame. Drawing and the window Region
 * come from a lazily created AbstractDrawForm, and button layout and clicks come from a lazily
 * created SystemBtn. Mouse events are forwarded to the buttons and OnPaint draws through the draw
 * object. WndProc handles the non-client messages itself: hit testing turns cursor positions into
 * resize edges, caption drag or the icon's system menu, the maximized size is fitted to the
 * working area, and default frame sizing and painting are skipped. Padding is kept as the user's
 * value plus border and caption, and the skin primary colour also lives in static fields shared by
 * every instance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SkinForm.BaseClass;
using SkinForm.Configs;
using SkinForm.FormUI;

namespace SkinForm.FormUI
{
    /// <summary>
    /// Derived forms inherit this chrome; the border style is forced to None in Init and by the
    /// FormBorderStyle setter, so the window never gets a native frame.
    /// </summary>
    [ComVisible(true)]
    public class FrmSkin : System.Windows.Forms.Form
    {
        #region 内部变量

        /// <summary>
        /// 默认边框宽度
        /// </summary>
        [Description("边框宽度"), DefaultValue(1)]
        public int BorderWidth { get; set; } = 1;

        /// <summary>
        /// Backing field for BorderColor; the setter repaints only when the colour really changes,
        /// so assigning the same value costs nothing.
        /// </summary>
        private Color _borderColor = Color.Gray;

        /// <summary>
        /// 边框颜色
        /// </summary>
        [Description("边框颜色"), DefaultValue(typeof(Color), "Gray")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                if (_borderColor != value)
                {
                    _borderColor = value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// 默认标题栏高度
        /// </summary>
        private int _captionHeight = 30;

        /// <summary>
        /// 默认内边距
        /// </summary>
        private Padding _padding = Padding.Empty;

        /// <summary>
        /// 窗体圆角类型
        /// </summary>
        private RoundStyle roundStyle = RoundStyle.All;
        /// <summary>
        /// 窗体圆角大小
        /// </summary>
        private int _radius = 16;
        /// <summary>
        /// OnPaint reads these visibility flags on every paint; their setters below store the value
        /// without invalidating, so a change shows on the next repaint.
        /// </summary>
        private bool _isShowSkinSelectBtn = true;
        private bool _isShowCaption = true;
        private bool _isShowControlBox = true;
        private bool _isShowBorder = true;
        private bool _isShowToolsBtn = true;
        private Font _captionFont = new Font("微软雅黑", 13F, FontStyle.Regular, GraphicsUnit.Pixel, 134);
        /// <summary>
        /// These button sizes, together with ControlBoxOffset and ControlBoxSpace, also set the
        /// default minimum track width in WmGetMinMaxInfo.
        /// </summary>
        private Size _minimizeBoxSize = new Size(25, 24);
        private Size _maximizeBoxSize = new Size(25, 24);
        private Size _closeBoxSize = new Size(25, 24);
        /// <summary>
        /// The X offset also sets the icon's left edge in IconRect.
        /// </summary>
        private Point _controlBoxOffset = new Point(6, 0);
        private int _controlBoxSpace = 0;
        private Size _skinChangedBoxSize = new Size(25, 24);
        private Size _toolsBoxSize = new Size(25, 24);
        private Size _iconSize = new Size(16, 16);
        private bool _canResize = true;
        private bool _showIcon = true;

        /// <summary>
        /// 是否开启动画效果
        /// </summary>
        private bool _isOpenEffect = true;
        private System.Windows.Forms.TextFormatFlags titleTextAlign = System.Windows.Forms.TextFormatFlags.VerticalCenter;
        /// <summary>
        /// 动画效果时间（单位：毫秒）
        /// </summary>
        private int effectTime = 500;

        #endregion

        /// <summary>
        /// Created on first use by DrawFormClass; setRegion and OnPaint both go through that
        /// property, so neither sees a null here.
        /// </summary>
        private AbstractDrawForm drawFormClass;
        //系统按钮
        private SystemBtn systemBtn;

        [Browsable(false)]
        public SystemBtn SystemBtnControl
        {
            get
            {
                // Lazy creation bound to this form; Init touches this property in the constructor,
                // so the instance exists before any mouse message or click handler uses it.
                if (systemBtn == null) systemBtn = new SystemBtn(this);
                return systemBtn;
            }
        }

        #region 公开属性

        /// <summary>
        /// 得到当前显示类
        /// </summary>
        [Browsable(false)]
        public AbstractDrawForm DrawFormClass
        {
            get
            {
                // At run time the SkinFormStyle2 drawer is built once; if it has no skin image,
                // the instance and static primary colours fall back to the fixed blue and the
                // static foreground colour is recalculated to match.
                if (!DesignMode)//运行阶段
                {
                    if (drawFormClass == null)
                    {
                        drawFormClass = new SkinFormStyle2(this);
                        if (drawFormClass.SkinImage == null)
                        {
                            SkinPrimaryColor = Color.FromArgb(66, 117, 171);
                            StaticSkinPrimaryColor = SkinPrimaryColor;
                            CalcStaticSkinPrimaryForeColor();
                        }
                    }
                }
                else//设计阶段，显示默认配置
                {
                    if (drawFormClass == null)
                    {
                        // In the designer the drawer comes from SkinConfigTools instead, so the
                        // design surface shows the configured default.
                        drawFormClass = SkinConfigTools.GetDrawClass(this);
                    }
                }
                return drawFormClass;
            }
        }

        /// <summary>
        /// Static, so every FrmSkin in the process shares these; a skin change on one form changes
        /// the value all forms read.
        /// </summary>
        public static Color StaticSkinPrimaryColor = Color.FromArgb(66, 117, 171);//窗体的主色
        public static Color StaticSkinPrimaryForeColor = Color.White;//窗体主色上的前景色

        [Description("标题文字相对位置")]
        [Browsable(false)]
        public System.Windows.Forms.TextFormatFlags TitleTextAlign
        {
            get
            {
                return this.titleTextAlign;
            }
            set
            {
                if (this.titleTextAlign != value)
                {
                    this.titleTextAlign = value;
                    // Only the title area is repainted, because alignment does not affect the
                    // caption buttons or border.
                    this.Invalidate(TextRect);
                }
            }
        }

        /// <summary>
        /// 获取或设置窗体是否可以拉大小
        /// </summary>
        [Description("是否可以拖动窗体大小"), DefaultValue(true)]
        public bool CanResize
        {
            get
            {
                return _canResize;
            }
            set
            {
                // Read by WmNcHitTest; when false the edge and corner hit codes are never
                // returned, so the user cannot drag-resize the window.
                _canResize = value;
            }
        }
        /// <summary>
        /// 获取提示控件
        /// </summary>
        [Browsable(false)]
        public ToolTip ToolTipCtrl
        {
            get
            {
                return _toolTip;
            }
        }

        /// <summary>
        /// 窗体标题字体
        /// </summary>
        [Description("窗体标题字体"), DefaultValue(typeof(Font), "CaptionFont")]
        public Font CaptionFont
        {
            get { return _captionFont; }
            set
            {
                // Null falls back to the system caption font, so CaptionFont never returns null.
                if (value == null)
                {
                    _captionFont = SystemFonts.CaptionFont;
                }
                else
                {
                    _captionFont = value;
                }
                Invalidate(CaptionRect);
            }
        }
        /// <summary>
        /// 标题区域
        /// </summary>
        public Rectangle CaptionRect
        {
            get
            {
                // Spans the full window width from the top edge down to CaptionHeight; used for
                // invalidation and for the default text width.
                return new Rectangle(0, 0, Width, CaptionHeight);
            }
        }
        /// <summary>
        /// 最小化按钮大小
        /// </summary>
        [Description("最小化按钮大小"), DefaultValue(typeof(Size), "25, 24")]
        public Size MinimizeBoxSize
        {
            get { return _minimizeBoxSize; }
            set
            {
                if (_minimizeBoxSize != value)
                {
                    _minimizeBoxSize = value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// 最大化键大小
        /// </summary>
        [Description("最大化按钮大小"), DefaultValue(typeof(Size), "25, 24")]
        public Size MaximizeBoxSize
        {
            get { return _maximizeBoxSize; }
            set
            {
                if (_maximizeBoxSize != value)
                {
                    _maximizeBoxSize = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 关闭按钮大小
        /// </summary>
        [Description("关闭按钮大小"), DefaultValue(typeof(Size), "25, 24")]
        public Size CloseBoxSize
        {
            get { return _closeBoxSize; }
            set
            {
                if (_closeBoxSize != value)
                {
                    _closeBoxSize = value;
                    Invalidate();
                }
            }
        }

        [Description("皮肤更换按钮大小"), DefaultValue(typeof(Size), "25, 24")]
        public Size SkinChangedBoxSize
        {
            get { return _skinChangedBoxSize; }
            set
            {
                if (_skinChangedBoxSize != value)
                {
                    _skinChangedBoxSize = value;
                    Invalidate();
                }
            }
        }
        [Description("工具按钮大小"), DefaultValue(typeof(Size), "25, 24")]
        public Size ToolsBoxSize
        {
            get { return _toolsBoxSize; }
            set
            {
                if (_toolsBoxSize != value)
                {
                    _toolsBoxSize = value;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// 获取或设置图标大小
        /// </summary>
        [DefaultValue(typeof(Size), "16,16"), Description("窗体图标大小")]
        public Size IconSize
        {
            get { return _iconSize; }
            set
            {
                if (_iconSize != value)
                {
                    _iconSize = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 图标区域
        /// </summary>
        public Rectangle IconRect
        {
            get
            {
                // Returns Rectangle.Empty when the control box or icon is hidden, which makes the
                // hit test skip the icon. With CaptionHeight 30, IconSize 16x16 and
                // ControlBoxOffset.X 6, the icon sits at (6, 7) with size 16x16, since (30 - 16) /
                // 2 = 7.
                if (ControlBox && ShowIcon)
                {
                    Size size = IconSize;
                    Point start = new Point(ControlBoxOffset.X, (CaptionHeight - size.Height) / 2);
                    Rectangle rectangle = new Rectangle(start, size);
                    return rectangle;
                }
                return Rectangle.Empty;
            }
        }

        /// <summary>
        /// 标题文字绘制区域(包括图标)
        /// </summary>
        public Rectangle TextRect
        {
            get
            {
                // Without a control box the text area is the whole caption strip starting at
                // BorderWidth, with no space kept for buttons.
                if (!ControlBox)
                {
                    return new Rectangle(BorderWidth, 0, Width, CaptionHeight);
                }
                SizeF captionFontSize;
                using (Graphics graphics = CreateGraphics())
                {
                    // The height of one CJK glyph in CaptionFont is used as the line height; a
                    // Graphics object is created for each call, so this getter is not free when
                    // Text or TitleTextAlign change.
                    captionFontSize = graphics.MeasureString("中", CaptionFont);
                }
                // Centres the text vertically; for example, a measured height of 18 in a 30-pixel
                // caption gives a top of (30 - 18) / 2 = 6.
                int textTop = (CaptionHeight - (int)captionFontSize.Height) / 2;
                Point textStart = new Point(IconRect.Right, textTop);
                // With no icon IconRect.Right is 0; if the top also works out to 0, the start is
                // moved right by BorderWidth so the text does not touch the left edge.
                if (textStart == Point.Empty) textStart.X += BorderWidth;
                int textWidth = CaptionRect.Width - textStart.X;
                int textHeight = (int)captionFontSize.Height;
                // The text ends at the left edge of the first visible button found in the order
                // tools, skin, minimize, maximize; if none of these is visible, it runs to the
                // caption's full width.
                if (SystemBtnControl.BtnToolsVisible)
                {
                    textWidth = SystemBtnControl.ToolsBoxRect.Left - textStart.X;
                }
                else if (SystemBtnControl.BtnSkinChangedVisible)
                {
                    textWidth = SystemBtnControl.SkinChangedBoxRect.Left - textStart.X;
                }
                else if (SystemBtnControl.BtnMinVisible)
                {
                    textWidth = SystemBtnControl.MinimizeBoxRect.Left - textStart.X;
                }
                else if (SystemBtnControl.BtnMaxVisible)
                {
                    textWidth = SystemBtnControl.MaximizeBoxRect.Left - textStart.X;
                }
                return new Rectangle(textStart.X, textStart.Y, textWidth, textHeight);
            }
        }

        [Description("系统按钮与边框偏移量"), DefaultValue(typeof(Point), "6, 0")]
        public Point ControlBoxOffset
        {
            get { return _controlBoxOffset; }
            set
            {
                if (_controlBoxOffset != value)
                {
                    _controlBoxOffset = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 获取或设置系统按纽间距
        /// </summary>
        [Description("系统按钮间距"), DefaultValue(-1)]
        public int ControlBoxSpace
        {
            get { return _controlBoxSpace; }
            set
            {
                if (_controlBoxSpace != value)
                {
                    // Negative spacing is stored as 0; for example, setting -4 stores 0. The
                    // change check compares the raw value, so setting -4 again still runs this
                    // line and repaints.
                    _controlBoxSpace = value < 0 ? 0 : value;
                    Invalidate();
                }
            }
        }


        /// <summary>
        /// 获取或设置窗体开启工具按钮
        /// </summary>
        [Description("是否显示工具按钮"), DefaultValue(true)]
        public bool IsShowToolsBtn
        {
            get { return _isShowToolsBtn; }
            set
            {
                if (_isShowToolsBtn != value)
                {
                    _isShowToolsBtn = value;
                }
            }
        }
        /// <summary>
        ///获取或设置窗体是否开启更换皮肤按钮
        /// </summary>
        [Description("是否显示更换皮肤按钮"), DefaultValue(true)]
        public bool IsShowSkinSelectBtn
        {
            get { return _isShowSkinSelectBtn; }
            set
            {
                if (_isShowSkinSelectBtn != value)
                {
                    _isShowSkinSelectBtn = value;
                }
            }
        }
        /// <summary>
        /// 获取或设置窗体是否绘制标题行
        /// </summary>
        [Description("是否显示标题行"), DefaultValue(true)]
        public bool IsShowCaption
        {
            get { return _isShowCaption; }
            set
            {
                // Like the other IsShow flags, no Invalidate is done here; OnPaint applies the new
                // value the next time the form paints.
                if (_isShowCaption != value)
                {
                    _isShowCaption = value;
                }
            }
        }
        /// <summary>
        /// 获取或设置窗体是否绘制控制按钮
        /// </summary>

        [DefaultValue(true), Description("是否显示控制按钮")]
        public bool IsShowControlBox
        {
            get { return _isShowControlBox; }
            set
            {
                if (_isShowControlBox != value)
                {
                    _isShowControlBox = value;
                }
            }
        }

        /// <summary>
        /// 获取或设置窗体是否绘制边框
        /// </summary>
        [Description("是否显示border"), DefaultValue(true)]
        public bool IsShowBorder
        {
            get { return _isShowBorder; }
            set
            {
                if (_isShowBorder != value)
                {
                    _isShowBorder = value;
                }
            }
        }
        /// <summary>
        /// 窗体圆角大小
        /// </summary>
        [DefaultValue(16), Description("窗体圆角大小")]
        public int Radius
        {
            get { return _radius; }
            set
            {
                if (_radius != value)
                {
                    _radius = value;
                    // The window outline depends on the radius, so the Region is rebuilt before
                    // the repaint.
                    setRegion();
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 窗体圆角类型
        /// </summary>
        [DefaultValue(typeof(RoundStyle), "1"), Description("窗体圆角类型")]
        public RoundStyle RoundStyle
        {
            get { return roundStyle; }
            set
            {
                if (roundStyle != value)
                {
                    // A different corner style also changes the outline, so the Region is rebuilt
                    // as well.
                    roundStyle = value;
                    setRegion();
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// 内边距
        /// </summary>
        [DefaultValue(typeof(Padding), "0"), Description("内边距")]
        public Padding Padding
        {
            get { return _padding; }
            set
            {
                // The user padding is kept on its own, and the base padding adds border and
                // caption so child controls lay out inside the drawn chrome. With BorderWidth 1,
                // CaptionHeight 30 and user padding 2 on every side, base.Padding becomes (3, 32,
                // 3, 3).
                _padding = value;
                base.Padding =
                    new Padding(BorderWidth + value.Left,
                        CaptionHeight + value.Top,
                        BorderWidth + value.Right,
                        BorderWidth + value.Bottom);
            }
        }

        /// <summary>
        /// 获取或设置标题高度
        /// </summary>
        [DefaultValue(30), Description("标题栏高度")]
        public int CaptionHeight
        {
            get { return _captionHeight; }
            set
            {
                if (_captionHeight != value)
                {
                    // The caption is never shorter than the border width. The top padding then
                    // becomes caption plus the user top padding, so child controls start below the caption.
                    _captionHeight = value < BorderWidth ? BorderWidth : value;
                    // Only the top of the base padding is rebuilt, as the new caption height plus
                    // the stored user top padding; left, right and bottom are kept as they are.
                    Padding padding = base.Padding;
                    base.Padding = new Padding(padding.Left,
                    _captionHeight + _padding.Top, padding.Right, padding.Bottom);
                    Invalidate();
                }
            }
        }


        /// <summary>
        /// 获取或设置一个值，在窗体启动、关闭时是否开启动画效果
        /// </summary>
        [Description("是否开启窗体启动、关闭时动画效果"), DefaultValue(true)]
        public bool IsOpenEffect
        {
            get { return _isOpenEffect; }
            set { _isOpenEffect = value; }
        }

        /// <summary>
        /// Instance copy of the primary colour; OnChangedSkin and DrawFormClass's fallback also
        /// write the static StaticSkinPrimaryColor together with it.
        /// </summary>
        [Description("主色调")]
        public Color SkinPrimaryColor { get; set; } //窗体的主色

        /// <summary>
        /// 获取或设置动画效果时间（单位：毫秒）
        /// </summary>
        [Description("动画效果时间")]
        public int EffectTime
        {
            // Passed straight to AnimateWindow as the fade duration in OnLoad and OnClosed.
            get { return effectTime; }
            set { effectTime = value; }
        }
        #endregion
        #region 公开事件

        /// <summary>
        /// Signature for SkinChangedEvent subscribers; they get the skin object that OnChangedSkin
        /// was called with.
        /// </summary>
        public delegate void DelSkinChanged(AbstructSkinImage skinInfo);

        public event DelSkinChanged SkinChangedEvent;

        #endregion

        #region 重写

        /// <summary>
        /// 禁止设置窗体边框风格
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new FormBorderStyle FormBorderStyle
        {
            get { return base.FormBorderStyle; }
            set
            {
                // The assigned value is ignored and the style is always set to None, so the
                // custom-drawn frame cannot be replaced by a native one.
                base.FormBorderStyle = FormBorderStyle.None;
            }
        }
        protected override Padding DefaultPadding
        {
            get
            {
                // With BorderWidth 1 and CaptionHeight 30 this gives (1, 30, 1, 2); the bottom is
                // one pixel more than the border width.
                return new Padding(BorderWidth, CaptionHeight, BorderWidth, BorderWidth + 1);
            }
        }
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                // Only the title text area is invalidated, so a title change does not repaint the
                // buttons or border.
                Invalidate(TextRect);
            }
        }

        [DefaultValue(true)]
        public bool ShowIcon
        {
            get { return _showIcon; }
            set
            {
                _showIcon = value;
                Invalidate(CaptionRect);
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // Adds a size frame to the borderless style, adds the system menu and minimize box
                // when ControlBox and MinimizeBox are set, and clears the maximize box when
                // MaximizeBox is false. This keeps the window's native size and state handling
                // without a drawn frame.
                CreateParams cp = base.CreateParams;
                if (!DesignMode)
                {
                    cp.Style |= NativeMethods.WS_SIZEFRAME;
                    if (ControlBox)
                    {
                        cp.Style |= NativeMethods.WS_SYSMENU;
                    }
                    if (MinimizeBox)
                    {
                        cp.Style |= NativeMethods.WS_MINIMIZEBOX;//给无边框窗体添加最小化功能
                    }
                    if (!MaximizeBox)
                    {
                        cp.Style &= ~NativeMethods.WS_MAXIMIZEBOX;
                    }
                    // While WM_WINDOWPOSCHANGED is inside base processing, the size frame, system
                    // menu and the two extended frame bits are removed from any style read here,
                    // so that processing does not see those frame styles.
                    if (_inPosChanged)
                    {
                        cp.Style &= ~(NativeMethods.WS_SIZEFRAME | NativeMethods.WS_SYSMENU);
                        cp.ExStyle &= ~0x00000101;//WS_EX_DLGMODALFRAME | WS_EX_WINDOWEDGE
                    }
                }
                return cp;
            }
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The outline has to follow the new size, so the Region is rebuilt after every size
            // change.
            setRegion();
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // The first Region is built once the control is created, because the draw object needs
            // the form in place to work out its outline.
            setRegion();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Mouse events go to the base class first (raising the form's own events) and then to
            // the system buttons for hover and press handling.
            SystemBtnControl.OnMouseMove(e.Location);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            SystemBtnControl.OnMouseLeave();
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            SystemBtnControl.OnMouseDown(e);
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            SystemBtnControl.OnMouseUP(e);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // All chrome is drawn into an off-screen buffer over the client rectangle in the order
            // background, caption, border, buttons, so each later layer covers the earlier ones.
            BufferedGraphics myBuffer = BufferedGraphicsManager.Current.Allocate(e.Graphics, ClientRectangle);
            Graphics g = myBuffer.Graphics;
            DrawFormClass.DrawBackground(g);
            if (_isShowCaption)
                DrawFormClass.DrawCaption(g);
            if (_isShowBorder)
                DrawFormClass.DrawBorder(g);
            if (_isShowControlBox)
                DrawFormClass.DrawControlBoxBtn(g);

            // The buffer is copied to the screen before base.OnPaint, so Paint event handlers draw
            // on top of the chrome; the buffer is disposed only after that.
            myBuffer.Render();
            //绘制控件
            base.OnPaint(e);
            //释放的显存
            myBuffer.Dispose();
        }
        #endregion

        #region 窗体事件
        /// <summary>
        /// 更换皮肤之后的事件
        /// </summary>
        /// <param name="skinInfo"></param>
        public void OnChangedSkin(AbstructSkinImage skinInfo)
        {
            // Updates the instance and static primary colours, recalculates the shared foreground
            // colour, then raises SkinChangedEvent if anyone subscribed.
            SkinPrimaryColor = skinInfo.SkinPrimaryColor;
            StaticSkinPrimaryColor = skinInfo.SkinPrimaryColor;
            CalcStaticSkinPrimaryForeColor();
            if (SkinChangedEvent != null)
            {
                SkinChangedEvent(skinInfo);
            }
        }
        /// <summary>
        /// Works from StaticSkinPrimaryColor, not the instance colour, and writes the result back
        /// to the static foreground field as well as returning it; the result is always either
        /// white or black.
        /// </summary>
        public static Color CalcStaticSkinPrimaryForeColor()
        {
            const int WhiteTemp = 0xFFFFFF;

            int tempWhite = Color.White.ToArgb() & WhiteTemp;
            int tempCore = (tempWhite - StaticSkinPrimaryColor.ToArgb()) & WhiteTemp;
            int tempCore2 = ((Color.White.ToArgb() & WhiteTemp) - tempCore) & WhiteTemp;
            int tempCore3 = (tempCore - Color.Black.ToArgb()) & WhiteTemp;
            // For the default blue (66, 117, 171): tempCore2 is the colour's RGB value 4355499,
            // and tempCore3 is its bitwise inverse 12421716. After subtracting 100000, 4255499 is
            // less than 12421716, so the foreground is white.
            tempCore2 -= 100000;
            if (tempCore2 < tempCore3)
            {
                tempCore = Color.White.ToArgb();
            }
            else
            {
                tempCore = Color.Black.ToArgb();
            }
            StaticSkinPrimaryForeColor = Color.FromArgb(tempCore);

            return StaticSkinPrimaryForeColor;
        }
        private void SystemBtnControl_ToolClick(object sender, EventArgs e)
        {
            // Forwards the tool button click to ToolsClick, keeping the sender raised by
            // SystemBtn.
            ToolsClick?.Invoke(sender, e);
        }
        private void SystemBtnControl_SkinChangedClick(object sender, EventArgs e)
        {
            // A new popup is created on each click and owned by this form through Show(this).
            FrmChangedSkin changedSkin = new FrmChangedSkin(this);
            // The popup opens under the skin button in screen coordinates. It is shifted left when
            // its right edge would pass the right edge of the form's screen working area.
            Point point = PointToScreen(new Point(systemBtn.SkinChangedBoxRect.X, systemBtn.SkinChangedBoxRect.Bottom));
            Rectangle workingArea = Screen.GetWorkingArea(this);
            // For example, with a working area right edge of 1920, a popup 300 wide and a start X
            // of 1800, the sum 2100 passes 1920, so X becomes 1620.
            if (point.X + changedSkin.Width > workingArea.Right)
            {
                point.X = workingArea.Right - changedSkin.Width;
            }
            changedSkin.Location = point;
            changedSkin.Show(this);
        }
        #endregion

        #region 窗体相关方法

        /// <summary>
        /// 设定为一个重绘模式
        /// </summary>
        private void SetStyles()
        {
            // User painting with double buffering, full repaint on resize, and no separate
            // background erase; OnPaint then draws the whole surface itself.
            SetStyle(ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.DoubleBuffer
                | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
        }
        /// <summary>
        /// 窗体初始化
        /// </summary>
        private void Init()
        {
            // The border style and base padding are set here before InitializeComponent runs, so
            // the designer-generated size and colour settings apply to the borderless layout.
            base.FormBorderStyle = FormBorderStyle.None;
            base.Padding = DefaultPadding;
            components = new Container();
            _toolTip = new ToolTip(components);
            // Accessing SystemBtnControl here creates the SystemBtn instance, which
            // SystemBtnControl_SkinChangedClick later reads through the systemBtn field.
            SystemBtnControl.SkinChangedClick += SystemBtnControl_SkinChangedClick;
            SystemBtnControl.ToolClick += SystemBtnControl_ToolClick;
        }

        /// <summary>
        /// 设置窗体区域
        /// </summary>
        private void setRegion()
        {
            // The old region is disposed before the new one from the draw object is assigned.
            if (Region != null) Region.Dispose();
            Region = DrawFormClass.CreateRegion();
        }


        #endregion

        #region 窗体消息处理
        /// <summary>
        /// 处理窗口鼠标消协，对大小改变等相关消息进行处理
        /// 通过这个函数改变鼠标指针的状态，来做到窗体大小改变
        /// </summary>
        /// <param name="m">消息类型</param>
        private void WmNcHitTest(ref Message m)
        {
            // WM_NCHITTEST packs the screen x and y into the low and high words of LParam; they
            // are unpacked and converted to client coordinates before any test.
            int lparam = unchecked((int)m.LParam.ToInt64());
            Point point = new Point(NativeMethods.LOWORD(lparam), NativeMethods.HIWORD(lparam));//取得鼠标的坐标
            point = PointToClient(point);//换算为客户坐标
            // The icon is tested first and reports the system menu area, so it takes priority over
            // the corner and caption tests.
            if (IconRect.Contains(point))
            {
                m.Result = new IntPtr(NativeMethods.HTSYSMENU);
                return;
            }

            // Corners use a 5-pixel zone and edges a 3-pixel band, and none apply while maximized.
            // For example, on a 400-wide form the point (398, 2) has X > 395 and Y < 5, so it
            // reports the top-right corner.
            if (_canResize && WindowState != FormWindowState.Maximized)
            {
                if (point.X < 5 && point.Y < 5)
                {
                    m.Result = new IntPtr(NativeMethods.HTTOPLEFT);
                    return;
                }
                if (point.X > Width - 5 && point.Y < 5)
                {
                    m.Result = new IntPtr(NativeMethods.HTTOPRIGHT);
                    return;
                }
                if (point.X < 5 && point.Y > Height - 5)
                {
                    m.Result = new IntPtr(NativeMethods.HTBOTTOMLEFT);
                    return;
                }
                if (point.X > Width - 5 && point.Y > Height - 5)
                {
                    m.Result = new IntPtr(NativeMethods.HTBOTTOMRIGHT);
                    return;
                }
                if (point.Y < 3)
                {
                    m.Result = new IntPtr(NativeMethods.HTTOP);
                    return;
                }
                if (point.Y > Height - 3)
                {
                    m.Result = new IntPtr(NativeMethods.HTBOTTOM);
                    return;
                }
                if (point.X < 3)
                {
                    m.Result = new IntPtr(NativeMethods.HTLEFT);
                    return;
                }
                if (point.X > Width - 3)
                {
                    m.Result = new IntPtr(NativeMethods.HTRIGHT);
                    return;
                }
            }

            // Inside the caption strip, any point not over a button reports the caption, so
            // Windows moves the window on drag; points over a button fall through to client so the
            // buttons get mouse events.
            if (point.Y < CaptionHeight)
            {
                if (!(SystemBtnControl.CloseBoxRect.Contains(point)
                    || SystemBtnControl.MaximizeBoxRect.Contains(point)
                    || SystemBtnControl.MinimizeBoxRect.Contains(point)
                    || SystemBtnControl.SkinChangedBoxRect.Contains(point)
                    || SystemBtnControl.ToolsBoxRect.Contains(point)))
                {
                    m.Result = new IntPtr(NativeMethods.HTCAPTION);
                    return;
                }
            }
            // Everything else is client area, which also covers caption button hits.
            m.Result = new IntPtr(NativeMethods.HTCLIENT);
        }

        /// <summary>
        /// 获取或设置窗体的最大尺寸、最小尺寸
        /// </summary>
        /// <param name="m"></param>
        private void WmGetMinMaxInfo(ref Message m)
        {
            // The MINMAXINFO structure is read from LParam, changed, and written back at the end;
            // the base procedure is not called for this message.
            NativeMethods.MINMAXINFO minmaxInfo = (NativeMethods.MINMAXINFO)Marshal.PtrToStructure(m.LParam, typeof(NativeMethods.MINMAXINFO));

            if (this.MaximumSize != Size.Empty)
            {
                minmaxInfo.maxTrackSize = this.MaximumSize;
            }
            else
            {
                Screen screen = Screen.FromControl(this);
                Rectangle rectangle = screen.WorkingArea;
                // Without a MaximumSize, the maximized position is the working area's offset
                // inside its monitor. For example, a 40-pixel taskbar along the top gives (0, 40),
                // so a maximized window does not cover the taskbar.
                minmaxInfo.maxPosition = new Point(rectangle.X - screen.Bounds.X, rectangle.Y - screen.Bounds.Y);
                minmaxInfo.maxTrackSize = new Size(rectangle.Width, rectangle.Height + 2);
            }

            if (this.MinimumSize != Size.Empty)
            {
                minmaxInfo.minTrackSize = this.MinimumSize;
            }
            else
            {
                // Without a MinimumSize, the minimum width fits three caption buttons plus offset,
                // spacing, a small icon, both borders and 3 pixels. With the defaults that is 75 +
                // 6 + 0 + 2 + 3 = 86 plus the small icon width, and the minimum height is
                // CaptionHeight.
                minmaxInfo.minTrackSize =
                    new Size(CloseBoxSize.Width +
                        MinimizeBoxSize.Width +
                        MaximizeBoxSize.Width +
                        ControlBoxOffset.X +
                        ControlBoxSpace * 2 +
                        SystemInformation.SmallIconSize.Width + BorderWidth * 2 + 3, CaptionHeight);
            }

            // Copies the changed structure back into the buffer Windows passed, which is how the
            // new limits take effect.
            Marshal.StructureToPtr(minmaxInfo, m.LParam, false);
        }


        /// <summary>
        ///  处理窗体失去活动状态时不绘制边框的问题
        /// </summary>
        /// <param name="m"></param>
        private void WmNcActive(ref Message m)
        {
            // Returns TRUE without default processing, so Windows does not draw its own active or
            // inactive frame, and repaints so the custom border is redrawn after every activation
            // change.
            m.Result = NativeMethods.TRUE;
            Invalidate();
        }

        #endregion

        #region 窗体事件

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // Non-client messages are handled here; anything not listed goes to the base
                // procedure.
                case NativeMethods.WM_NCHITTEST:
                    WmNcHitTest(ref m);
                    break;
                // Neither message reaches the base procedure, so default frame sizing and painting
                // never run and the drawn chrome fills the whole window.
                case NativeMethods.WM_NCCALCSIZE:
                case NativeMethods.WM_NCPAINT:
                    break;
                case NativeMethods.WM_WINDOWPOSCHANGED:
                    // The flag is set only while the base processes the message and is cleared
                    // right after, so CreateParams strips the frame styles for that time only.
                    _inPosChanged = true;
                    base.WndProc(ref m);
                    _inPosChanged = false;
                    break;
                case NativeMethods.WM_GETMINMAXINFO:
                    WmGetMinMaxInfo(ref m);
                    break;
                case NativeMethods.WM_NCACTIVATE:
                    WmNcActive(ref m);
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Fades the window in over EffectTime milliseconds after the Load event has run,
            // unless the form was disposed during Load.
            if (!this.IsDisposed && IsOpenEffect)
                Win32.AnimateWindow(this.Handle, EffectTime, 0x80000);//AW_BLEND
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Runs after the Closed event and fades the window out while hiding it.
            if (IsOpenEffect)
                Win32.AnimateWindow(this.Handle, EffectTime, 0x80000 | 0x10000);//AW_BLEND | AW_HIDE

        }

        #endregion
        protected override void Dispose(bool disposing)
        {
            // The container owns the tooltip created in Init, so disposing it also releases the
            // tooltip.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Created in Init rather than by the designer code; Dispose releases whatever it holds.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// 工具提示绑定
        /// </summary>
        private ToolTip _toolTip;

        /// <summary>
        /// 是否处理坐标改变消息
        /// </summary>
        private bool _inPosChanged;

        /// <summary>
        /// 工具按钮的Click响应事件
        /// </summary>
        public event EventHandler ToolsClick;

        /// <summary>
        /// Runs after Init, so the size and back colour set here apply to the already borderless
        /// form.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmSkin
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(83)))), ((int)(((byte)(133)))), ((int)(((byte)(188)))));
            this.ClientSize = new System.Drawing.Size(621, 427);
            this.Name = "FrmSkin";
            this.Text = "Form1";
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmSkin()
        {
            // Order matters: paint styles first, then border style, padding, tooltip and button
            // handlers, and last the designer settings.
            SetStyles();//设定重绘模式
            Init();//初始化
            InitializeComponent();
        }
    }
}
