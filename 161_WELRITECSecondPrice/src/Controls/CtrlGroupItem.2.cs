/*
 * Shows one group of second-price entries as a collapsible block: a header with pack code and
 * name, quote status, multi-round state and a deadline countdown, and a body listing one
 * UCSecondPriceItem per entry. After construction with the group's list, LoadData fills the
 * header, builds the body, lays out the labels, sizes the control and expands the group. When any
 * entry has a ReEvalVersion, the entries are split into one tab per version plus a matching
 * overflow menu item; choosing either rebuilds the body from that tab's own entry list. A
 * one-second timer refreshes the countdown from a pool thread, and item refresh events are
 * forwarded to the owner through RefreshHandler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library.Controls;
using Comm.Library.Log;
using WELRITEC.BaseModel.BidFile;
using WELRITEC.FormBase.Controller;
using WELRITEC.SecondPriceModels;
using WELRITEC.SecondPrice.Common;

namespace WELRITEC.SecondPrice.Controls
{
    public partial class CtrlGroupItem : UserControl
    {
        /// <summary>
        /// Created on the first hover over a re-evaluation tab and reused for every later tooltip.
        /// </summary>
        private ToolTip tt = null;
        /// <summary>
        /// 二次报价组数据（同一组数据）
        /// </summary>
        private List<SecondPriceInfoForBidder> secondPriceInfos;
        /// <summary>
        /// Ticks once a second on a thread-pool thread, so each UI change it makes is marshalled
        /// back with BeginInvoke.
        /// </summary>
        private System.Timers.Timer timer;
        /// <summary>
        /// Raised whenever any child UCSecondPriceItem raises refreshEvent, with that item as
        /// sender, so the owner can refresh this group together with the others.
        /// </summary>
        public EventHandler RefreshHandler;

        /// <summary>
        /// Leaves secondPriceInfos null, so LoadData cannot run on an instance built this way.
        /// </summary>
        public CtrlGroupItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The list must hold at least one entry: the header reads entry 0 for pack name, number
        /// and multi-round state.
        /// </summary>
        public CtrlGroupItem(List<SecondPriceInfoForBidder> secondPriceInfos)
        {            
            InitializeComponent();
            this.secondPriceInfos = secondPriceInfos;
        }

        /// <summary>
        /// Has no body, so resizing neither moves the labels nor recomputes the height; callers
        /// rerun RefreshNameLocation themselves.
        /// </summary>
        private void CtrlGroupItem_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Toggles the body and swaps the arrow, then recomputes the height, because the body's
        /// size counts only while it is visible.
        /// </summary>
        private void picToggle_Click(object sender, EventArgs e)
        {
            pnl_Group.Visible = !pnl_Group.Visible;
            picToggle.Image = pnl_Group.Visible ? Properties.Resources.arrow_up : Properties.Resources.arrow_down;
            this.RefreshSecondPriceItemsLocation();
        }

        /// <summary>
        /// Order matters: the header and item list must exist before the layout passes measure
        /// them, and the final toggle turns the hidden-by-default body visible, so a freshly loaded
        /// group is shown expanded with the up arrow.
        /// </summary>
        public void LoadData()
        {
            this.InitTitle();
            this.InitSecondPriceItemList();
            this.RefreshNameLocation();
            this.RefreshSecondPriceItemsLocation();
            this.picToggle_Click(null, null);
        }

        /// <summary>
        ///  初始化标题
        /// </summary>
        private void InitTitle()
        {
            // Status is computed across every entry, while the labels below read only the first.
            this.RefreshState();
            lblName.Text = secondPriceInfos[0].PackName;
            lblCode.Text = "[" + secondPriceInfos[0].PackNo + "]";
            // Any code other than "01" or "02" leaves the label at its designer text, which reads
            // as in progress.
            if (secondPriceInfos[0].PriceHistoryStatus== "01")
            {
                this.labPriceHistoryStatus.Text = "多轮报价进行中";
               
            }
            else if (secondPriceInfos[0].PriceHistoryStatus == "02")
            {
                this.labPriceHistoryStatus.Text = "多轮报价已结束";
            }
            // OfferEndDateTime is a string, so Max picks the largest string; this is the latest
            // deadline only when every entry uses one fixed-width date format.
            var time = secondPriceInfos.Max(o => o.OfferEndDateTime);
            // When empty deadlines are not allowed the value goes straight to DateTime.Parse, so a
            // null or malformed deadline throws out of InitTitle and LoadData; otherwise an empty
            // value just blanks the label.
            if (!Consts.Instance.GetIsAllowOfferEndDateTimeEmpty())
            {
                lblEndTime.Text = string.Format("(截止：{0:yyyy-MM-dd HH:mm})", DateTime.Parse(time));
            }
            else
            {
                lblEndTime.Text = (string.IsNullOrEmpty(time)) ? "" : string.Format("(截止：{0:yyyy-MM-dd HH:mm})", DateTime.Parse(time));
            }
            // Setting Enabled and calling Start both start the timer; a new timer is created on
            // every InitTitle call.
            timer = new System.Timers.Timer();
            timer.Interval = 1000;
            timer.Enabled = true;
            timer.Elapsed += new ElapsedEventHandler(Timer_Elapsed);
            timer.Start();
        }
        /// <summary>
        /// 时间
        /// </summary>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // When empty deadlines are allowed the countdown is never updated, even for
                // entries that do have a deadline.
                if (!Consts.Instance.GetIsAllowOfferEndDateTimeEmpty())
                {
                    var OfferEndDateTime = this.secondPriceInfos.Max(o => o.OfferEndDateTime);
                    // Example: deadline 10:00:00 and now 09:58:30 gives a 00:01:30 countdown.
                    // Posted, not waited for: while the page's thread is in the price window (shown from a
                    // download's callback), Mono runs no waiting Invoke, and each second's tick held a pool
                    // thread until the pool had none left for the price window's own requests.
                    if (this.IsDisposed || !this.IsHandleCreated) return;
                    this.BeginInvoke((MethodInvoker)(() => this.ctrlTime1.Init(DateTime.Parse(OfferEndDateTime) - DateTime.Now)));
                }
            }
            catch (Exception ex)
            {
                // A deadline that DateTime.Parse rejects lands here on every tick, so it is logged
                // once a second for as long as the timer runs.
                LogHelper.WriteLog("报价截至日期格式错误", ex);
            }
        }
        /// <summary>
        /// 获取竞价状态
        /// </summary>
        private void RefreshState()
        {
            // All needs every entry to be in the offer stage; one unquoted entry makes the whole
            // group read as not quoted.
            if (secondPriceInfos.All(c => c.IsOfferStage))
            {
                this.lblBidStatus.Text = "已报价";
                this.lblBidStatus.ForeColor = Color.FromArgb(73, 172, 30);
                this.lblBidStatus.BackColor = Color.FromArgb(225, 244, 216);
                // The border is set to the label's background colour so the badge looks like one
                // solid tag; the other branch restores the grey outline from the designer.
                this.pnlBidStatus.BorderRenderStyle.LineColor = Color.FromArgb(225, 244, 216);
            }
            else
            {
                this.lblBidStatus.Text = "未报价";
                this.lblBidStatus.ForeColor = Color.FromArgb(120, 120, 120);
                this.lblBidStatus.BackColor = Color.White;
                this.pnlBidStatus.BorderRenderStyle.LineColor = Color.FromArgb(215, 220, 226);
            }
        }

        /// <summary>
        /// 根据标题长度刷新Min<->包号后名称的位置
        /// </summary>
        public void RefreshNameLocation()
        {
            // Example with pnlTitle 272 wide: limit 260; code 100 plus name 200 is too long, and
            // 100 fits in 130, so the code auto-sizes and the name gets about 272 - 100 - 6 = 166,
            // ellipsis and all.
            this.ControlInvoke(()=> {
                if (lblCode.PreferredWidth + lblName.PreferredWidth > pnlTitle.Width - 12)
                {
                    if (lblCode.PreferredWidth <= (pnlTitle.Width / 2 - 6))
                    {
                        lblCode.AutoEllipsis = false;
                        lblCode.AutoSize = true;
                        lblName.Width = pnlTitle.Width - lblCode.Width - 6;
                    }
                    else
                    {
                        // Both too long: each label gets about half the row and relies on the
                        // designer's AutoEllipsis to trim its text.
                        lblCode.Width = (pnlTitle.Width / 2 - 6);
                        lblName.Width = (pnlTitle.Width / 2 - 16);
                    }
                }
                else
                {
                    lblName.AutoEllipsis = false;
                    lblCode.AutoEllipsis = false;
                    lblCode.AutoSize = true;
                    lblName.AutoSize = true;
                }
                // Always places the name 6 pixels right of the code, whichever branch ran; with
                // code at 6 and width 130 it starts at 142.
                lblName.Location = new Point(lblCode.Location.X + lblCode.Width + 6, 16);
            },false);
        }

        /// <summary>
        /// 根据组内明细数量自适应组高度
        /// </summary>
        private void RefreshSecondPriceItemsLocation()
        {
            // Sums the items' heights, then sets the list's and the control's height from that sum
            // plus 10 pixels of slack.
            this.ControlInvoke(()=> {
                int count = 0;
                int PanelHeight = pnl_ItemList.Height;
                foreach (Control ctrl in pnl_ItemList.Controls)
                {
                    count += ctrl.Height;
                    // The centring uses the list's height from before it is resized below.
                    ctrl.Location = new Point((pnl_ItemList.Width - ctrl.Width) / 2, (pnl_ItemList.Height - ctrl.Height) / 2);
                }

                pnl_ItemList.Height = count + 10;

                // Visible reads false for both panels while their parent pnl_Group is collapsed,
                // so a collapsed group is just the header without its top gap. Example: 62 - 10 =
                // 52, plus a 36-pixel tab strip, plus two 80-pixel items + 10 gives 258.
                this.Height = pnlInfo.Height - pnl_TopWhiteSpace.Height + (pnlBiddingList.Visible ? pnlBiddingList.Height : 0) + (pnl_ItemList.Visible ? (count + 10) : 0);
            }, false);
        }
        /// <summary>
        /// 初始化二次报价项
        /// </summary>
        private void InitSecondPriceItemList()
        {
            // One entry with a ReEvalVersion switches the whole group to tabbed mode; entries
            // without one then share a tab of their own.
            var infos = secondPriceInfos.FindAll(c => !string.IsNullOrEmpty(c.ReEvalVersion));
            //标题是否存在复评样式
            if (infos != null && infos.Count > 0)
            {
                //设置复评标题栏可见
                FormController.Instance.ControlInvoke(this, () => { pnlBiddingList.Visible = true; });
                //标题栏的宽度
                int wCount = 0;
                //按复评轮次排序
                var arr = secondPriceInfos.GroupBy(c => c.ReEvalVersion).OrderByDescending(o => o.Key).ToList();
                // Tabs are built newest version first by descending string order of the key, and
                // only the first built is styled as selected.
                foreach (var a in arr)
                {
                    var infolist = a.ToList();
                    // Each tab carries its own entry list in Tag, which is what gets shown when
                    // the tab is chosen.
                    InitCtrlAgainEvaluateName(infolist, infolist[0].AgainEvaluateName, a.Key, ref wCount);
                }
                FormController.Instance.ControlInvoke(this, () =>
                {
                    // The summed tab widths decide whether the "..." overflow button is needed.
                    if (wCount > flpBiddingList.Width)
                    {
                        pnlBiddingListMore.Visible = true;
                    }
                    if (cmsAgainEvaluateListMore.Items.Count > 0)
                    {
                        var item = cmsAgainEvaluateListMore.Items[0];
                        // Selecting the first menu item, which is the newest version, fills the
                        // body, because tabbed mode adds no items up front.
                        cmsAgainEvaluateListMore_ItemClicked(cmsAgainEvaluateListMore, new ToolStripItemClickedEventArgs(item));
                    }
                });
            }
            //标题不存在复评样式
            else
            {
                //隐藏复评标题栏
                FormController.Instance.ControlInvoke(this, () => { pnlBiddingList.Visible = false; });
                // Without versions every entry gets one stacked row, added in list order.
                foreach (SecondPriceInfoForBidder info in secondPriceInfos)
                {
                    UCSecondPriceItem ucItem = new UCSecondPriceItem(info)
                    {
                        Dock = DockStyle.Top
                    };

                    BaseCommonHelper.ControlInvoke(this, () =>
                    {
                        pnl_ItemList.Controls.Add(ucItem);
                        //添加刷新消息处理
                        ucItem.refreshEvent += RefreshView;
                        ucItem.InitData();
                    }, false);
                }
            }
        }

        /// <summary>
        /// 在大包中转发，刷新大包和其他小包一起显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefreshView(object sender, EventArgs e)
        {
            // Does nothing while no handler is attached.
            this.RefreshHandler?.Invoke(sender, e);
        }

        /// <summary>
        /// 显示复评切换菜单
        /// </summary>
        private void LblAgainEvaluateListMore_Click(object sender, EventArgs e)
        {
            // The menu holds one entry per tab, letting hidden tabs be reached when they overflow
            // the strip.
            ContextMenuDecorate.PopContextMenu(sender as Control, cmsAgainEvaluateListMore);
        }
        /// <summary>
        /// 切换复评事件
        /// </summary>
        private void cmsAgainEvaluateListMore_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The old rows are disposed before the new set is added, so switching versions never
            // stacks rows or leaks them.
            FormController.Instance.ControlInvoke(this, () => { foreach (Control c in pnl_ItemList.Controls.Cast<Control>().ToList()) c.Dispose(); pnl_ItemList.Controls.Clear(); });   //先清除
            var item = e.ClickedItem;
            // With no clicked item the body is left empty and the height is not recomputed.
            if (item == null) return;
            try
            {
                foreach (Control ctrl in flpBiddingList.Controls)
                {
                    CtrlAgainEvaluateName ctrlName = ctrl as CtrlAgainEvaluateName;
                    if (ctrlName != null)
                    {
                        // Tabs and menu items share the version key as Name, which is how a menu
                        // choice finds its tab.
                        if (ctrlName.Name == item.Name)
                        {
                            ctrlName.SetStyle(true);   //设置选中样式
                            // Moves the chosen tab to the front of the strip so it stays visible
                            // even when later tabs overflow.
                            flpBiddingList.Controls.SetChildIndex(ctrlName, 0);
                            if (ctrlName.Tag != null)
                            {
                                foreach (SecondPriceInfoForBidder info in (List<SecondPriceInfoForBidder>)ctrlName.Tag)
                                {
                                    UCSecondPriceItem ucItem = new UCSecondPriceItem(info)
                                    {
                                        Dock = DockStyle.Top
                                    };
                                    BaseCommonHelper.ControlInvoke(this, () =>
                                    {
                                        pnl_ItemList.Controls.Add(ucItem);
                                        //添加刷新消息处理
                                        ucItem.refreshEvent -= RefreshView;
                                        ucItem.refreshEvent += RefreshView;
                                        ucItem.InitData();
                                    }, false);
                                }
                            }
                        }
                        else ctrlName.SetStyle(false);   //设置非选中样式
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("切换复评失败", ex);
            }
            // Runs even when the loop failed and was logged, so the height always matches whatever
            // rows were added.
            this.RefreshSecondPriceItemsLocation();

        }
        /// <summary>
        /// 创建对应复评样式 和 切换菜单 控件
        /// </summary>
        /// <param name="obj">该复评包数据集合</param>
        /// <param name="title">标题</param>
        /// <param name="id">复评标识</param>
        /// <param name="wCount">该复评控件宽度</param>
        private void InitCtrlAgainEvaluateName(object obj, string title, string id, ref int wCount)
        {
            CtrlAgainEvaluateName cbn = new CtrlAgainEvaluateName();
            cbn.Tag = obj;
            // The version key becomes the tab's Name, matched later by menu clicks and by
            // ReturnName.
            cbn.Name = id;
            cbn.ReturnName -= new CtrlAgainEvaluateName.ReturnNameHandle(RefreshAgainEvaluateNameStyle);
            cbn.ReturnName += new CtrlAgainEvaluateName.ReturnNameHandle(RefreshAgainEvaluateNameStyle);
            cbn.ShowFullName -= new CtrlAgainEvaluateName.ShowFullNameHandle(ShowAgainEvaluateFullName);
            cbn.ShowFullName += new CtrlAgainEvaluateName.ShowFullNameHandle(ShowAgainEvaluateFullName);
            cbn.Init(title);
            // Only the first tab created, with nothing yet counted, is pre-selected.
            if (wCount == 0)
            {
                cbn.SetStyle(true);   //第一个设置选中样式
            }
            // Reads the tab's width after Init(title) but before it is placed in the strip.
            wCount += cbn.Width;
            FormController.Instance.ControlInvoke(this, () =>
            {
                flpBiddingList.Controls.Add(cbn);
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.Text = title;
                item.Name = id;
                cmsAgainEvaluateListMore.Items.Add(item);
            });
        }

        /// <summary>
        /// 刷新复评标题栏样式
        /// </summary>
        private void RefreshAgainEvaluateNameStyle(string name)
        {
            // Same rebuild as a menu choice, but the chosen tab keeps its place in the strip.
            FormController.Instance.ControlInvoke(this, () => { foreach (Control c in pnl_ItemList.Controls.Cast<Control>().ToList()) c.Dispose(); pnl_ItemList.Controls.Clear(); });   //先清除
            foreach (Control ctrl in flpBiddingList.Controls)
            {
                CtrlAgainEvaluateName cbn = ctrl as CtrlAgainEvaluateName;
                if (cbn != null)
                {
                    if (cbn.Name == name)
                    {
                        cbn.SetStyle(true);   //设置选中样式
                        if (cbn.Tag != null)
                        {
                            foreach (SecondPriceInfoForBidder info in (List<SecondPriceInfoForBidder>)cbn.Tag)
                            {
                                UCSecondPriceItem ucItem = new UCSecondPriceItem(info)
                                {
                                    Dock = DockStyle.Top
                                };
                                BaseCommonHelper.ControlInvoke(this, () =>
                                {
                                    pnl_ItemList.Controls.Add(ucItem);
                                    //添加刷新消息处理
                                    ucItem.refreshEvent -= RefreshView;
                                    ucItem.refreshEvent += RefreshView;
                                    ucItem.InitData();
                                }, false);
                            }
                        }
                    }
                    else cbn.SetStyle(false);   //设置非选中样式
                }
            }
            this.RefreshSecondPriceItemsLocation();
        }

        /// <summary>
        /// 显示复评标题栏完整名称
        /// </summary>
        private void ShowAgainEvaluateFullName(string name)
        {
            if (flpBiddingList.Controls.Count > 0)
            {
                foreach (Control ctrl in flpBiddingList.Controls)
                {
                    CtrlAgainEvaluateName cbn = ctrl as CtrlAgainEvaluateName;
                    // Only the tab currently under the mouse pointer shows the tooltip, so a stale
                    // event over another tab shows nothing.
                    if (cbn != null && cbn.ClientRectangle.Contains(cbn.PointToClient(MousePosition)))
                    {
                        if (tt == null)
                        {
                            tt = new ToolTip();
                        }
                        // Shows the full title 4 pixels below and right of the pointer for three
                        // seconds.
                        tt.Show(name, cbn, new Point(cbn.PointToClient(Control.MousePosition).X + 4, cbn.PointToClient(Control.MousePosition).Y + 4), 3000);
                    }
                }
            }
        }

    }
}
