/*
 * Scrolls a row of link labels, built from a text-to-target dictionary, horizontally across the
 * panel like a marquee. Init builds two identical strips with InitAds but adds only the first. On
 * each timer tick, a strip wider than the panel makes the second strip visible, and Move shifts
 * both left by Step, keeping one butted against the other so the text wraps around. A narrower
 * strip is pinned at x = 0 instead. Hovering pauses the timer, and setting AdsList rebuilds both
 * strips; colour changes take effect only at that rebuild.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.ComponentModel.Design;

namespace WELRITEC.CountryPublicBiddingInfo.Controls
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ScrollAdsPanel : Panel
    {

        public ScrollAdsPanel()
        {
            this.InitializeComponent();
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            _timer.Interval = _interval;
            _timer.Tick += timer_Tick;
            // The timer is not in the components container, so it is stopped and disposed here
            // when the panel goes away.
            this.Disposed += (sender, e) => { _timer.Stop(); _timer.Dispose(); };
            // At construction the dictionary is still empty, so both strips are 0×0 and ticks just
            // pin the first at x = 0 until AdsList is set.
            Init();
            _timer.Start();
        }

        /// <summary>
        /// 链接颜色
        /// </summary>
        [Category("AA")]
        [Description("链接颜色")]//描述
        [Browsable(true)]//该属性是否可在“设计器窗口”中可以显示出来
        public Color LinkColor { get { return this._linkColor; } set { _linkColor = value; } }

        /// <summary>
        /// 链接按下的颜色
        /// </summary>
        [Category("AA")]
        [Description("链接按下时颜色")]
        [Browsable(true)]
        public Color ActiveLinkColor { get { return this._activeLinkColor; } set { _activeLinkColor = value; } }

        /// <summary>
        /// timer时间间隔
        /// </summary>
        [Category("AA")]
        [Description("timer时间间隔")]
        [Browsable(true)]
        public int Interval
        {
            get
            {
                return _interval;
            }
            set
            {
                _interval = value;
                // The running timer picks up the new interval at once, while Step is read fresh on
                // every tick.
                _timer.Interval = value;
            }
        }

        /// <summary>
        /// 每次移动的像素
        /// </summary>
        [Category("AA")]
        [Description("每次移动的像素")]
        [Browsable(true)]
        public int Step { get { return this._step; } set { _step = value; } }

        /// <summary>
        /// 广告字典
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, string> AdsList { set { _adsList = value; Init(); } }

        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so timer_Tick can move child
        /// controls directly.
        /// </summary>
        private Timer _timer = new Timer();
        private Color _linkColor = Color.Red;
        private Color _activeLinkColor = Color.OrangeRed;
        private int _interval = 1;
        private int _step = 1;
        private Dictionary<string, string> _adsList = new Dictionary<string, string>();
        /// <summary>
        /// Active doubles as a "tooltip showing" flag for the MouseEnter and MouseLeave handlers.
        /// </summary>
        private ToolTip _toolTip = new ToolTip() { Active = false };

        /// <summary>
        /// 重绘
        /// </summary>
        /// <param name="pe"></param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }


        /// <summary>
        /// Timer的Tick事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Tick(object sender, EventArgs e)
        {
            // Example: with a 300 px panel, a 500 px strip scrolls, but a 200 px strip stays put
            // and the second copy is hidden.
            if (_adsPanel1.Width > this.Width)
            {
                if (!_adsPanel2.Visible)
                {
                    _adsPanel2.Visible = true;
                }
                // Init leaves the second strip out of Controls, so it is added the first time
                // scrolling is needed.
                if (!this.Controls.Contains(_adsPanel2))
                {
                    this.Controls.Add(_adsPanel2);
                }
                Move(_adsPanel1, _adsPanel2);
            }
            else
            {
                _adsPanel1.Location = new Point(0, _adsPanel1.Location.Y);
                _adsPanel2.Visible = false;
            }
        }

        /// <summary>
        /// 滚动两个Panel
        /// </summary>
        /// <param name="panel1"></param>
        /// <param name="panel2"></param>
        private void Move(Panel panel1, Panel panel2)
        {
            // The leftmost strip leads and the other is snapped to its right edge. Example: panel1
            // at X = -10 and 500 wide has Right = 490, so panel2 goes to X = 490.
            if (panel1.Location.X <= panel2.Location.X)
            {
                panel2.Location = new Point(panel1.Right, panel1.Location.Y);
            }
            else
            {
                panel1.Location = new Point(panel2.Right, panel2.Location.Y);
            }

            // When a strip's right edge is inside the panel, the other strip is placed right after
            // it so no gap shows. This also pulls a strip that has scrolled off the left back
            // behind the other one.
            if ((panel1.Right >= 0) && (panel1.Right <= this.Width))
            {
                panel2.Location = new Point(panel1.Right, panel2.Location.Y);
            }
            if ((panel2.Right >= 0) && (panel2.Right <= this.Width))
            {
                panel1.Location = new Point(panel2.Right, panel1.Location.Y);
            }
            // Both strips shift by the same _step, so a larger Step scrolls faster.
            panel1.Location = new Point(panel1.Location.X - _step, panel1.Location.Y);
            panel2.Location = new Point(panel2.Location.X - _step, panel2.Location.Y);
        }

        /// <summary>
        /// 初始化滚动Panel
        /// </summary>
        private void Init()
        {
            // The old strips are removed before new ones replace them, so only the fresh first
            // strip ends up as a child.
            this.Controls.Remove(_adsPanel1);
            this.Controls.Remove(_adsPanel2);
            _adsPanel1 = InitAds();
            _adsPanel2 = InitAds();
            this.Controls.Add(_adsPanel1);
        }

        /// <summary>
        /// 初始化每一个滚动Panel;
        /// </summary>
        private Panel InitAds()
        {
            int width = 0;
            int height = 0;
            Panel panel = new Panel();
            // Each entry becomes one label, with the key shown as its text and the value passed to
            // Process.Start on click.
            foreach (var item in this._adsList)
            {
                LinkLabel llbl = new LinkLabel();
                llbl.LinkColor = _linkColor;
                llbl.Font = this.Font;
                llbl.ActiveLinkColor = _activeLinkColor;
                llbl.AutoSize = true;
                llbl.Text = item.Key;
                // 打开链接
                llbl.LinkClicked += (sender, e) =>
                {
                    try
                    {
                        // Any exception from launching the target is caught and ignored, so a
                        // failing click leaves the control running.
                        Process.Start(item.Value);
                    }
                    catch (Exception)
                    { }
                };


                // 鼠标移到链接上显示链接文字，并暂停滚动
                llbl.MouseEnter += (sender, e) =>
                {
                    _timer.Stop();
                    if (!_toolTip.Active)
                    {
                        _toolTip.Active = true;
                        _toolTip.Show(llbl.Text, llbl);
                    }
                };
                // 鼠标移出链接，开始滚动
                llbl.MouseLeave += (sender, e) =>
                {
                    _timer.Start();
                    if (_toolTip.Active)
                    {
                        _toolTip.Active = false;
                    }
                };
                // 链接靠左对齐
                llbl.Dock = DockStyle.Left;
                // Docked Left and brought to the front, each new label is docked after the earlier
                // ones. This places the labels left to right in dictionary order.
                panel.Controls.Add(llbl);
                llbl.BringToFront();
                // The width sums the label widths, while the height takes the last label's height.
                // An empty dictionary gives a 0×0 strip.
                width += llbl.Width;
                height = llbl.Height;

            }
            panel.Size = new Size(width, height);
            panel.MouseEnter += (sender, e) => { _timer.Stop(); };
            panel.MouseLeave += (sender, e) => { _timer.Start(); };

            // 鼠标移到控件上暂停，移出开始滚动
            this.MouseEnter += (sender, e) => { _timer.Stop(); };
            this.MouseLeave += (sender, e) => { _timer.Start(); };
            return panel;
        }

        public void Start() {
            _timer.Start();
        }

        /// <summary>
        /// The stop lasts only until the next MouseLeave on a link, a strip or the panel, because
        /// those handlers call _timer.Start.
        /// </summary>
        public void Stop()
        {
            _timer.Stop();
        }
    }
}
