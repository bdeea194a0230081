/*
 * Shows one group of bidder second-price entries as a collapsible block: a header with pack name,
 * pack number, quote status and a deadline countdown, and below it one UCSecondPriceItem per
 * entry. LoadData must run after the list-taking constructor; it fills the header, starts a
 * one-second timer that refreshes the countdown, builds the child items and then sizes the
 * control. Clicking the arrow flips the item panel's visibility and recomputes this control's
 * height. Refresh events from child items are passed on unchanged through RefreshHandler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using WELRITEC.SecondPriceModels;
using WELRITEC.SecondPrice.Common;
using WELRITEC.BaseModel.BidFile;
using System.Linq;
using WELRITEC.CommonService;
using WELRITEC.UserService;
using System.Timers;
using Comm.Library.Log;

namespace WELRITEC.SecondPrice.Controls
{
    public partial class CtrlGroupItem : UserControl
    {
        /// <summary>
        /// Shared by every method here; LoadData needs it non-null and non-empty, because InitTitle
        /// reads element 0 and Max throws on an empty sequence.
        /// </summary>
        private List<SecondPriceInfoForBidder> secondPriceInfos = null;
        private System.Timers.Timer timer = null;
        /// <summary>
        /// Raised with the child item as sender whenever that child fires its refreshEvent.
        /// </summary>
        public EventHandler RefreshHandler;
        
        public CtrlGroupItem()
        {
            InitializeComponent();
        }

        public CtrlGroupItem(List<SecondPriceInfoForBidder> secondPriceInfos)
        {
            InitializeComponent();
            this.secondPriceInfos = secondPriceInfos;
        }
        
        private void CtrlGroupItem_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Swaps the arrow image to match the new state, then recomputes the height, which depends
        /// on whether the item list is visible.
        /// </summary>
        private void picToggle_Click(object sender, EventArgs e)
        {
            pnl_Group.Visible = !pnl_Group.Visible;
            picToggle.Image = pnl_Group.Visible ? Properties.Resources.arrow_up : Properties.Resources.arrow_down;
            RefreshSecondPriceItemsLocation();
        }

        public void LoadData()
        {
            InitTitle();

            InitSecondPriceItemList();

            RefreshNameLocation();

            RefreshSecondPriceItemsLocation();

            //默认隐藏
            picToggle_Click(null, null);
        }

        private void InitTitle()
        {
            RefreshState();

            lblName.Text = secondPriceInfos[0].PackName;
            lblCode.Text = "[" + secondPriceInfos[0].PackNo + "]";
            // Max compares the strings as text, not as parsed dates.
            string maxOfferEndDateTime = secondPriceInfos.Max(o => o.OfferEndDateTime);

            // When empty deadlines are not allowed, the value is parsed as is, and DateTime.Parse
            // throws on an empty or malformed string; otherwise an empty value gives a blank
            // label.
            if (!Consts.Instance.GetIsAllowOfferEndDateTimeEmpty())
            {
                lblEndTime.Text = string.Format("(截止：{0:yyyy-MM-dd HH:mm})",
                                                DateTime.Parse(maxOfferEndDateTime));
            }
            else
            {
                lblEndTime.Text = string.IsNullOrEmpty(maxOfferEndDateTime)
                                      ? ""
                                      : string.Format("(截止：{0:yyyy-MM-dd HH:mm})",
                                                      DateTime.Parse(maxOfferEndDateTime));
            }

            // System.Timers.Timer raises Elapsed on a thread-pool thread, so the handler routes
            // the UI update through BaseCommonHelper.ControlInvoke.
            timer = new System.Timers.Timer();
            timer.Interval = 1000;
            timer.Enabled = true;
            timer.Elapsed += Timer_Elapsed;
            timer.Start();
        }

        void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // When empty deadlines are allowed the tick does nothing, so the countdown is
                // never set.
                if (!Consts.Instance.GetIsAllowOfferEndDateTimeEmpty())
                {
                    string OfferEndDateTime = this.secondPriceInfos.Max(o => o.OfferEndDateTime);
                    // Remaining time is recomputed from the current clock on every tick; a parse
                    // failure is logged below and the next tick tries again.
                    BaseCommonHelper.ControlInvoke(this, () => ctrlTime1.Init(DateTime.Parse(OfferEndDateTime) - DateTime.Now), false);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("报价截至日期格式错误", ex);
            }
        }

        private void RefreshState()
        {
            // Shows the quoted state only when every entry is in the offer stage; one entry that
            // is not gives the grey unquoted look.
            if (this.secondPriceInfos.All(c => c.IsOfferStage))
            {
                lblBidStatus.Text = "已报价";
                lblBidStatus.ForeColor = Color.FromArgb(73, 172, 30);
                lblBidStatus.BackColor = Color.FromArgb(225, 244, 216);
                pnlBidStatus.BorderRenderStyle.LineColor = Color.FromArgb(225, 244, 216);
            }
            else
            {
                lblBidStatus.Text = "未报价";
                lblBidStatus.ForeColor = Color.FromArgb(120, 120, 120);
                lblBidStatus.BackColor = Color.White;
                pnlBidStatus.BorderRenderStyle.LineColor = Color.FromArgb(215, 220, 226);
            }
        }

        public void RefreshNameLocation()
        {
            BaseCommonHelper.ControlInvoke(this, () =>
            {
                // Example with pnlTitle 472 wide: the limit is 460, and half width less 6 is 230.
                // Code 100 plus name 400 overflows, code fits in half, so name gets 472 minus the
                // code width minus 6. A code needing 300 instead caps code at 230 and name at 220.
                if (lblCode.PreferredWidth + lblName.PreferredWidth > pnlTitle.Width - 12)
                {
                    //两label的宽度和超过总宽度-12
                    if (!(lblCode.PreferredWidth > pnlTitle.Width / 2 - 6))
                    {
                        //编号的宽度未超过一半
                        lblCode.AutoEllipsis = false;
                        lblCode.AutoSize = true;
                        lblName.Width = pnlTitle.Width - lblCode.Width - 6;
                    }
                    else
                    {
                        lblCode.Width = pnlTitle.Width / 2 - 6;
                        lblName.Width = pnlTitle.Width / 2 - 16;
                    }
                }
                else
                {
                    lblName.AutoEllipsis = false;
                    lblCode.AutoEllipsis = false;
                    lblCode.AutoSize = true;
                    lblName.AutoSize = true;
                }
                // Places the name 6 pixels right of wherever the code label ended up.
                lblName.Location = new Point(lblCode.Location.X + lblCode.Width + 6, 16);
            }, false);
        }

        private void RefreshSecondPriceItemsLocation()
        {
            BaseCommonHelper.ControlInvoke(this, () =>
            {
                int heightCount = 0;
                foreach (Control item in pnl_ItemList.Controls)
                {
                    heightCount += item.Height;
                    // Centres each child within the list panel's current size, before that size is
                    // changed below.
                    item.Location = new Point((pnl_ItemList.Width - item.Width) / 2, (pnl_ItemList.Height - item.Height) / 2);
                }
                // Example: three items 60 high give a list height of 190.
                pnl_ItemList.Height = heightCount + 10;

                // The header counts as 62 minus the 10-pixel top spacer, so 52; the list panel
                // reports not visible while its parent group panel is hidden, so collapsing drops
                // the height to 52, and the example above expanded gives 242.
                this.Height = pnlInfo.Height - pnl_TopWhiteSpace.Height + (pnl_ItemList.Visible ? pnl_ItemList.Height : 0);
            }, false);
        }

        /// <summary>
        /// 初始化二次报价项目列表
        /// </summary>
        private void InitSecondPriceItemList()
        {
            foreach (var it in secondPriceInfos)
            {
                var ucItem = new UCSecondPriceItem(it) {Dock = DockStyle.Top};
                BaseCommonHelper.ControlInvoke(this, () =>
                                                         {
                                                             pnl_ItemList.Controls.Add(ucItem);
                                                             ucItem.refreshEvent +=
                                                                 RefreshView;

                                                             ucItem.InitData();
                                                         }, false);
            }
        }

        private void RefreshView(object sender, EventArgs e)
        {
            if (RefreshHandler != null)
                RefreshHandler(sender, e);
        }
    }
}
