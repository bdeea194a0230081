/*
 * SystemBtn tracks the hover and press state of up to five title-bar buttons (close, maximize,
 * minimize, skin change, tools) that a FrmSkin form draws itself, and it lays out their rectangles
 * from right to left against the form's right edge. The form forwards its mouse events to
 * OnMouseMove, OnMouseDown, OnMouseUP and OnMouseLeave. These handlers change the per-button state
 * properties, and each setter invalidates only that button's rectangle so the form repaints it. A
 * click counts only when the left button is pressed and released over the same button, with the
 * shared isMouseDown flag linking the handlers. The click then closes, maximizes or restores, or
 * minimizes the form, or raises SkinChangedClick or ToolClick. Tooltips go through the form's
 * ToolTipCtrl.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SkinForm.FormUI
{
    /// <summary>
    /// Has no window of its own: it only reacts to what the form passes to its On... methods and
    /// asks the form to repaint parts of itself.
    /// </summary>
    public class SystemBtn:IDisposable
    {
        /// <summary>
        /// Source of every size, offset, visibility flag and the tooltip control; set once in the
        /// constructor and cleared by Dispose.
        /// </summary>
        private FrmSkin ownerFrm = null;
        /// <summary>
        /// True from a left-button press anywhere on the form until the next left-button release;
        /// while true, OnMouseMove gives no button the Hot state.
        /// </summary>
        private bool isMouseDown = false;

        private SystemBtnState closeBtnState = SystemBtnState.None;

        /// <summary>
        /// 关闭按钮状态
        /// </summary>
        public SystemBtnState CloseBtnState
        {
            get { return closeBtnState; }
            set
            {
                // Comparing first means repeated moves inside the same button cause no repeated
                // repaints; only this button's rectangle is invalidated, not the whole form.
                if (closeBtnState != value)
                {
                    closeBtnState = value;
                    // The null check lets the state still change after Dispose without touching a
                    // form.
                    if (ownerFrm != null)
                        Refresh(CloseBoxRect);
                }
            }
        }

        private SystemBtnState maxBtnState = SystemBtnState.None;

        /// <summary>
        /// 最大化按钮状态
        /// </summary>
        public SystemBtnState MaxBtnState
        {
            get { return maxBtnState; }
            set
            {
                if (maxBtnState != value)
                {
                    maxBtnState = value;
                    if (ownerFrm != null)
                        Refresh(MaximizeBoxRect);
                }
            }
        }

        private SystemBtnState minBtnState = SystemBtnState.None;

        /// <summary>
        /// 最小化按钮状态
        /// </summary>
        public SystemBtnState MinBtnState
        {
            get { return minBtnState; }
            set
            {
                if (minBtnState != value)
                {
                    minBtnState = value;
                    if (ownerFrm != null)
                        Refresh(MinimizeBoxRect);
                }
            }
        }

        private SystemBtnState skinChangedBtnState = SystemBtnState.None;
        /// <summary>
        /// 皮肤选择状态
        /// </summary>
        public SystemBtnState SkinChangedBtnState
        {
            get { return skinChangedBtnState; }
            set
            {
                if (skinChangedBtnState != value)
                {
                    skinChangedBtnState = value;
                    if (ownerFrm != null)
                        Refresh(SkinChangedBoxRect);
                }
            }
        }

        // Normal from the start: the tools button has only its picture, none for None (the others draw a flat button).
        private SystemBtnState toolBtnState = SystemBtnState.Normal;
        /// <summary>
        /// 工具按钮状态
        /// </summary>
        public SystemBtnState ToolBtnState
        {
            get { return toolBtnState; }
            set
            {
                if (toolBtnState != value)
                {
                    toolBtnState = value;
                    if (ownerFrm != null)
                        Refresh(ToolsBoxRect);
                }
            }
        }

        /// <summary>
        /// 刷新区域
        /// </summary>
        private void Refresh(Rectangle rect)
        {
            // The rectangle is in form coordinates, matching the layout properties below, which
            // measure from ownerFrm.Width.
            ownerFrm.Invalidate(rect);
        }


        public SystemBtn(FrmSkin frmSkin)
        {
            ownerFrm = frmSkin;
        }

        /// <summary>
        /// 关闭按钮是否可见
        /// </summary>
        public bool BtnCloseVisible
        {
            // Every visibility flag requires ControlBox, so with it off no button is hit-tested,
            // handled or given a tooltip. It also means any visible button implies a visible close
            // button.
            get { return ownerFrm.ControlBox; }
        }

        /// <summary>
        /// 最大化按钮是否可见
        /// </summary>
        public bool BtnMaxVisible
        {
            get { return (ownerFrm.ControlBox && ownerFrm.MaximizeBox); }
        }

        /// <summary>
        /// 最小化按钮是否可见
        /// </summary>
        public bool BtnMinVisible
        {
            get { return ownerFrm.ControlBox && ownerFrm.MinimizeBox; }
        }

        /// <summary>
        /// 皮肤按钮是否可见
        /// </summary>
        public bool BtnSkinChangedVisible
        {
            get { return (ownerFrm.ControlBox && ownerFrm.IsShowSkinSelectBtn); }
        }

        /// <summary>
        /// 工具按钮是否可见
        /// </summary>
        public bool BtnToolsVisible
        {
            get { return (ownerFrm.ControlBox && ownerFrm.IsShowToolsBtn); }
        }

        /// <summary>
        /// 控制按钮的偏移
        /// </summary>
        public Point ControlBoxOffset
        {
            get { return ownerFrm.ControlBoxOffset; }
        }

        /// <summary>
        /// 控制按钮的间隔
        /// </summary>
        public int ControlBoxSpace
        {
            get { return ownerFrm.ControlBoxSpace; }
        }


        /// <summary>
        /// 关闭按钮区域
        /// </summary>
        public Rectangle CloseBoxRect
        {
            get
            {
                if (BtnCloseVisible)
                {
                    var pt = ControlBoxOffset;
                    var size = ownerFrm.CloseBoxSize;
                    // Example: form width 400, offset (5, 2) and close size 30x20 give x = 400 - 5
                    // - 30 = 365, so the button spans 365..395 and its right edge sits 5 px inside
                    // the form's right edge.
                    var rect = new Rectangle(ownerFrm.Width - pt.X - size.Width, pt.Y, size.Width, size.Height);
                    return rect;
                }
                return Rectangle.Empty;
            }
        }

        /// <summary>
        /// 最大化按钮区域
        /// </summary>
        public Rectangle MaximizeBoxRect
        {
            get
            {
                if (BtnMaxVisible)
                {
                    var pt = ControlBoxOffset;
                    var size = ownerFrm.MaximizeBoxSize;
                    // Maximize is visible only when close is too, so CloseBoxRect is never empty
                    // here. Continuing the example with a spacing of 2 and a width of 30: x = 365
                    // - 2 - 30 = 333.
                    var rect = new Rectangle(CloseBoxRect.X - ControlBoxSpace - size.Width, pt.Y, size.Width, size.Height);
                    return rect;
                }
                return Rectangle.Empty;
            }
        }

        /// <summary>
        /// 最小化按钮区域
        /// </summary>
        public Rectangle MinimizeBoxRect
        {
            get
            {
                if (BtnMinVisible)
                {
                    var pt = ControlBoxOffset;
                    var size = ownerFrm.MinimizeBoxSize;
                    // The x position is taken from whichever button is the nearest visible one to
                    // the right, so a hidden maximize leaves no gap. Example: width 30 gives 333 -
                    // 2 - 30 = 301 after maximize, or 365 - 2 - 30 = 333 when maximize is hidden.
                    int x = BtnMaxVisible ? MaximizeBoxRect.X - ControlBoxSpace - size.Width : CloseBoxRect.X - ControlBoxSpace - size.Width;
                    var rect = new Rectangle(x, pt.Y, size.Width, size.Height);
                    return rect;
                }
                return Rectangle.Empty;
            }
        }

        /// <summary>
        /// 皮肤按钮区域
        /// </summary>
        public Rectangle SkinChangedBoxRect
        {
            get
            {
                if (BtnSkinChangedVisible)
                {
                    var pt = ControlBoxOffset;
                    var size = ownerFrm.SkinChangedBoxSize;
                    // Falls back through minimize, maximize, then close. Each of those getters
                    // recomputes the ones to its right, so every call rebuilds the whole chain
                    // from the form's current width and sizes.
                    int x = BtnMinVisible ? MinimizeBoxRect.X - ControlBoxSpace - size.Width : (BtnMaxVisible ? MaximizeBoxRect.X - ControlBoxSpace - size.Width : CloseBoxRect.X - ControlBoxSpace - size.Width);
                    var rect = new Rectangle(x, pt.Y, size.Width, size.Height);
                    return rect;
                }
                return Rectangle.Empty;
            }
        }

        /// <summary>
        /// 工具按钮区域
        /// </summary>
        public Rectangle ToolsBoxRect
        {
            get
            {
                if (BtnToolsVisible)
                {
                    var pt = ControlBoxOffset;
                    var size = ownerFrm.ToolsBoxSize;
                    // Tools is the leftmost slot; it follows the same fallback as the skin button,
                    // with one more level.
                    int x = BtnSkinChangedVisible ? SkinChangedBoxRect.X - ControlBoxSpace - size.Width : (BtnMinVisible ? MinimizeBoxRect.X - ControlBoxSpace - size.Width : (BtnMaxVisible ? MaximizeBoxRect.X - ControlBoxSpace - size.Width : CloseBoxRect.X - ControlBoxSpace - size.Width));
                    var rect = new Rectangle(x, pt.Y, size.Width, size.Height);
                    return rect;
                }
                return Rectangle.Empty;
            }
        }

        /// <summary>
        /// 鼠标移动
        /// </summary>
        public void OnMouseMove(Point mousePt)
        {
            Rectangle tipRect = Rectangle.Empty;
            string tipInfo = string.Empty;
            // Stays true only when the pointer is over none of the visible buttons; it then
            // decides whether the tooltip is hidden at the end.
            bool isThrough = true;
            //1.关闭
            if (BtnCloseVisible)
            {
                // Rectangle.Contains treats the right and bottom edges as outside, so a point at x
                // = 395 in the example is not in the close button.
                if (CloseBoxRect.Contains(mousePt))
                {
                    isThrough = false;
                    // While the left button is held, only DownLeave can turn back into Down. The
                    // button pressed earlier regains its pressed look when the pointer returns,
                    // and other buttons entered during the drag stay as they are.
                    if (this.isMouseDown)
                    {
                        if (closeBtnState == SystemBtnState.DownLeave)
                            CloseBtnState = SystemBtnState.Down;
                    }
                    else
                    {
                        // The tip text is set only when the pointer first enters the button (state
                        // not yet Hot). Later moves inside it do not re-show the tooltip.
                        if (closeBtnState != SystemBtnState.Hot)
                        {
                            tipInfo = "关闭";
                            tipRect = CloseBoxRect;
                        }
                        CloseBtnState = SystemBtnState.Hot;
                    }
                }
                else
                {
                    // Leaving while held turns Down into DownLeave, which remembers which button
                    // the press started on; without a held button, the state simply drops back to
                    // Normal.
                    if (this.isMouseDown)
                    {
                        if (closeBtnState == SystemBtnState.Down)
                            CloseBtnState = SystemBtnState.DownLeave;
                    }
                    else
                    {
                        CloseBtnState = SystemBtnState.Normal;
                    }
                }
            }
            //2.最大化
            if (BtnMaxVisible)
            {
                if (MaximizeBoxRect.Contains(mousePt))
                {
                    isThrough = false;
                    if (isMouseDown)
                    {
                        if (maxBtnState == SystemBtnState.DownLeave)
                            MaxBtnState = SystemBtnState.Down;
                    }
                    else
                    {
                        if (maxBtnState != SystemBtnState.Hot)
                        {
                            // The tooltip reflects what a click would do now: restore when the
                            // form is maximized, maximize otherwise.
                            tipInfo = (ownerFrm.WindowState == FormWindowState.Maximized) ? "还原" : "最大化";
                            tipRect = MaximizeBoxRect;
                        }
                        MaxBtnState = SystemBtnState.Hot;
                    }
                }
                else
                {
                    if (this.isMouseDown)
                    {
                        if (maxBtnState == SystemBtnState.Down)
                            MaxBtnState = SystemBtnState.DownLeave;
                    }
                    else
                    {
                        MaxBtnState = SystemBtnState.Normal;
                    }
                }
            }
            //3.最小化
            if (BtnMinVisible)
            {
                if (MinimizeBoxRect.Contains(mousePt))
                {
                    isThrough = false;
                    if (isMouseDown)
                    {
                        if (minBtnState == SystemBtnState.DownLeave)
                            MinBtnState = SystemBtnState.Down;
                    }
                    else
                    {
                        if (minBtnState != SystemBtnState.Hot)
                        {
                            tipInfo = "最小化";
                            tipRect = MinimizeBoxRect;
                        }
                        MinBtnState = SystemBtnState.Hot;
                    }
                }
                else
                {
                    if (this.isMouseDown)
                    {
                        if (minBtnState == SystemBtnState.Down)
                            MinBtnState = SystemBtnState.DownLeave;
                    }
                    else
                    {
                        MinBtnState = SystemBtnState.Normal;
                    }
                }
            }
            //4.皮肤选择
            if (BtnSkinChangedVisible)
            {
                if (SkinChangedBoxRect.Contains(mousePt))
                {
                    isThrough = false;
                    if (isMouseDown)
                    {
                        if (skinChangedBtnState == SystemBtnState.DownLeave)
                            SkinChangedBtnState = SystemBtnState.Down;
                    }
                    else
                    {
                        if (skinChangedBtnState != SystemBtnState.Hot)
                        {
                            tipInfo = "更改外观";
                            tipRect = SkinChangedBoxRect;
                        }
                        SkinChangedBtnState = SystemBtnState.Hot;
                    }
                }
                else
                {
                    if (this.isMouseDown)
                    {
                        if (skinChangedBtnState == SystemBtnState.Down)
                            SkinChangedBtnState = SystemBtnState.DownLeave;
                    }
                    else
                    {
                        SkinChangedBtnState = SystemBtnState.Normal;
                    }
                }
            }
            //5工具
            if (BtnToolsVisible)
            {
                if (ToolsBoxRect.Contains(mousePt))
                {
                    isThrough = false;
                    if (isMouseDown)
                    {
                        if (toolBtnState == SystemBtnState.DownLeave)
                            ToolBtnState = SystemBtnState.Down;
                    }
                    else
                    {
                        if (toolBtnState != SystemBtnState.Hot)
                        {
                            tipInfo = "工具";
                            tipRect = ToolsBoxRect;
                        }
                        ToolBtnState = SystemBtnState.Hot;
                    }
                }
                else
                {
                    if (this.isMouseDown)
                    {
                        if (toolBtnState == SystemBtnState.Down)
                            ToolBtnState = SystemBtnState.DownLeave;
                    }
                    else
                    {
                        ToolBtnState = SystemBtnState.Normal;
                    }
                }
            }

            // The text is non-empty only when some button was just entered. Hiding first toggles
            // Active off and on around the new text. If several buttons were entered at once, the
            // last one checked supplies the text.
            if (tipInfo != string.Empty)
            {
                HideTip(); ShowTip(tipInfo);
            }
            // When the pointer is inside a button that is already Hot, neither branch runs and the
            // current tooltip stays up.
            if (isThrough == true)
            {
                HideTip();
            }
        }

        /// <summary>
        /// 鼠标按下
        /// </summary>
        public void OnMouseDown(MouseEventArgs e)
        {
            // Only the left button counts; right and middle presses change nothing, not even
            // isMouseDown.
            if (e.Button == MouseButtons.Left)
            {
                // Set before hit-testing, so a press on the title bar or client area also
                // suppresses hover states until the release.
                this.isMouseDown = true;
                //1.关闭
                if (BtnCloseVisible)
                {
                    // The first visible button in close, maximize, minimize, skin, tools order
                    // that contains the point takes the press, and the method returns without
                    // checking the rest.
                    if (CloseBoxRect.Contains(e.Location))
                    {
                        CloseBtnState = SystemBtnState.Down;
                        return;
                    }
                }
                //2.最大化
                if (BtnMaxVisible)
                {
                    if (MaximizeBoxRect.Contains(e.Location))
                    {
                        MaxBtnState = SystemBtnState.Down;
                        return;
                    }
                }
                //3.最小化
                if (BtnMinVisible)
                {
                    if (MinimizeBoxRect.Contains(e.Location))
                    {
                        MinBtnState = SystemBtnState.Down;
                        return;
                    }
                }
                //4.皮肤选择
                if (BtnSkinChangedVisible)
                {
                    if (SkinChangedBoxRect.Contains(e.Location))
                    {
                        SkinChangedBtnState = SystemBtnState.Down;
                        return;
                    }
                }
                //5.工具
                if (BtnToolsVisible)
                {
                    if (ToolsBoxRect.Contains(e.Location))
                    {
                        ToolBtnState = SystemBtnState.Down;
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// 鼠标弹起
        /// </summary>
        public void OnMouseUP(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Cleared whatever was hit, so the next OnMouseMove restores normal hover
                // behaviour. States are not reset here: a button left in Down keeps that look
                // until the next move turns it Hot or Normal.
                this.isMouseDown = false;
                //1.关闭
                if (BtnCloseVisible)
                {
                    // An action runs only if the release is inside a button whose state is Down,
                    // i.e. it was pressed there and the pointer is back over it. A press that
                    // wandered off and was released elsewhere does nothing.
                    if (CloseBoxRect.Contains(e.Location))
                    {
                        if (closeBtnState == SystemBtnState.Down)
                        {
                            // Returning right after Close stops any further checks against a form
                            // that is closing.
                            ownerFrm.Close();
                            return;
                        }
                    }
                }
                //2.最大化
                if (BtnMaxVisible)
                {
                    if (MaximizeBoxRect.Contains(e.Location))
                    {
                        if (maxBtnState == SystemBtnState.Down)
                        {
                            // Toggles between Maximized and Normal based on the current state, so
                            // the same button both maximizes and restores.
                            ownerFrm.WindowState = ownerFrm.WindowState == FormWindowState.Maximized
                                                        ? FormWindowState.Normal
                                                        : FormWindowState.Maximized;
                            return;
                        }
                    }
                }
                //3.最小化
                if (BtnMinVisible)
                {
                    if (MinimizeBoxRect.Contains(e.Location))
                    {
                        if (minBtnState == SystemBtnState.Down)
                        {
                            // Release over minimize sets Minimized directly; its state stays Down
                            // until a later move or leave event.
                            ownerFrm.WindowState = FormWindowState.Minimized;
                            return;
                        }
                    }
                }
                //4.皮肤选择
                if (BtnSkinChangedVisible)
                {
                    if (SkinChangedBoxRect.Contains(e.Location))
                    {
                        if (skinChangedBtnState == SystemBtnState.Down)
                        {
                            // Skin and tools clicks are not handled here beyond raising their
                            // events; what follows is up to the subscribers.
                            OnSkinChangedClick();
                            return;
                        }
                    }
                }

                //5.工具
                if (BtnToolsVisible)
                {
                    if (ToolsBoxRect.Contains(e.Location))
                    {
                        if (toolBtnState == SystemBtnState.Down)
                        {
                            // Last check, so no return is needed; a release over no Down button
                            // leaves all states for OnMouseMove or OnMouseLeave to settle.
                            OnToolClick();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 鼠标离开
        /// </summary>
        public void OnMouseLeave()
        {
            // On leaving the form, a pressed button becomes DownLeave, so returning with the
            // button still held restores Down through OnMouseMove. Every other visible button goes
            // back to Normal. isMouseDown is left as it is.
            if (BtnCloseVisible)
            {
                if (closeBtnState == SystemBtnState.Down)
                    CloseBtnState = SystemBtnState.DownLeave;
                else
                    CloseBtnState = SystemBtnState.Normal;
            }
            if (BtnMaxVisible)
            {
                if (maxBtnState == SystemBtnState.Down)
                    MaxBtnState = SystemBtnState.DownLeave;
                else
                    MaxBtnState = SystemBtnState.Normal;
            }
            if (BtnMinVisible)
            {
                if (minBtnState == SystemBtnState.Down)
                    MinBtnState = SystemBtnState.DownLeave;
                else
                    MinBtnState = SystemBtnState.Normal;
            }
            if (BtnSkinChangedVisible)
            {
                if (skinChangedBtnState == SystemBtnState.Down)
                    SkinChangedBtnState = SystemBtnState.DownLeave;
                else
                    SkinChangedBtnState = SystemBtnState.Normal;
            }
            if (BtnToolsVisible)
            {
                if (toolBtnState == SystemBtnState.Down)
                    ToolBtnState = SystemBtnState.DownLeave;
                else
                    ToolBtnState = SystemBtnState.Normal;
            }
            // Hides the tooltip after the state reset, so no tip lingers once the pointer is
            // outside the form.
            HideTip();
        }


        #region 事件==================
        /// <summary>
        /// 更改皮肤
        /// </summary>
        public void OnSkinChangedClick()
        {
            // The sender passed is the button's Rectangle boxed as an object, not this instance.
            // Handlers can cast it to get the button's form-relative area. Nothing is raised when
            // there are no subscribers.
            if (SkinChangedClick != null)
                this.SkinChangedClick(SkinChangedBoxRect, new EventArgs());
        }
        /// <summary>
        /// 工具
        /// </summary>
        public void OnToolClick()
        {
            // Same convention as OnSkinChangedClick: sender is ToolsBoxRect, read at the moment
            // the click fires.
            if (ToolClick != null)
                this.ToolClick(ToolsBoxRect, new EventArgs());
        }


        #endregion
        #region 事件定义
        /// <summary>
        /// 皮肤图片选择
        /// </summary>
        public event EventHandler SkinChangedClick;
        /// <summary>
        /// 工具
        /// </summary>
        public event EventHandler ToolClick;

        #endregion
        #region 鼠标提示==================
        /// <summary>
        ///     显示冒泡提示
        /// </summary>
        private void ShowTip(string showString)
        {
            if (ownerFrm != null)
            {
                // Active is turned back on because HideTip switches it off. SetToolTip attaches
                // the text to the whole form rather than to a button area, so only one tip text is
                // current at a time.
                ownerFrm.ToolTipCtrl.Active = true;
                ownerFrm.ToolTipCtrl.SetToolTip(ownerFrm, showString);
            }
        }

        /// <summary>
        ///     隐藏冒泡提示
        /// </summary>
        private void HideTip()
        {
            if (ownerFrm != null)
            {
                // Turning Active off hides the tip but keeps the text set on the form; ShowTip
                // replaces it next time.
                ownerFrm.ToolTipCtrl.Active = false;
            }
        }
        #endregion
        public void Dispose()
        {
            // Only drops the reference to the form. The form is not disposed, and handlers
            // attached to SkinChangedClick and ToolClick stay attached.
            if (ownerFrm != null)
                ownerFrm = null;
        }
    }
}
