/*
 * Renders one bidding-document card and runs its add-to-cart and buy-now flows. Init scans the
 * document's pack list for a price or price range, the latest receive end time and pay-status
 * flags across all packs. It then calls one of the state methods, which toggle the overlapping
 * button labels, and starts a countdown to that end time. The click handlers branch on sale
 * method, pack count, the forward-purchase flag and the deadline against server time. They either
 * send stage and pack ids as JSON to the shopping cart or open the pay form through
 * CreatOrderAndPay, sometimes via a pack-chooser popup. BiddingDocument must be set before Init or
 * any click.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using WELRITEC.BiddingDocumentsService.Model;
using WELRITEC.AppFrame;
using WELRITEC.CommonMessage;
using WELRITEC.GlobalTimer;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseLibrary.Common;
using WELRITEC.ProjectService.Model;
using WELRITEC.ProjectManagerCommonInfo.Common.Explains;
using WELRITEC.HomePage.Controller;
using WELRITEC.Membership;
using WELRITEC.FormBase.ChoosePackPay;
using WELRITEC.FormBase.Common;
using WELRITEC.FrmMessageBox;
using WELRITEC.ServiceProxy;

using WELRITEC.ShoppingCartAndOrder;
using WELRITEC.FormBase.Controls;
using WELRITEC.FormBase.Controls.ChangePackInfos;
using WELRITEC.Res;
using Comm.Library.Log;
using Newtonsoft.Json;
using ObjectListViewEx;
using WELRITEC.ProjectManagerCommonInfo;

namespace WELRITEC.HomePage.View.Controls.CtrlBiddingDocument
{
    /// <summary>
    /// A 167 by 245 pixel card. The owner assigns BiddingDocument, calls Init, and can listen to
    /// CallbackMessage, which is raised after a successful cart add and after a forward-purchase
    /// creation check returns "01".
    /// </summary>
    public class CtrlBiddingDocumentsItem: UserControl
    {
        /// <summary>
        /// The pack-chooser popup most recently created by AddCarByPack or by the multi-pack branch
        /// of lblBuyNow_Click. Each open first removes and disposes any control named
        /// "CtrlPackBackground" under the host, then replaces this reference. AddCartOverChange
        /// uses it to clear choices and refresh the list after a cart add.
        /// </summary>
        FormBase.ChoosePackPay.CtrlPackBackground ctrlPackBackground;

        /// <summary>
        /// 消息对象
        /// </summary>
        MessageInfo _messageinfo;

        //购物车加购物车时使用
        StringBuilder stageIds;

        //购物车加购物车时使用
        StringBuilder goodsType;

        public delegate void CallbackMessageHandle();
        public delegate void EnterBiddingDetailsHandle(BiddingDocument bd);
        public delegate void ShowChangedPacksHandle();

        public event ShowChangedPacksHandle ShowChangedPacks;
        public event EnterBiddingDetailsHandle EnterBiddingDetails;
        /// <summary>
        /// Raised with no arguments, so subscribers must read any changed state themselves. Every
        /// raise site checks for null first, so an item with no subscriber still works.
        /// </summary>
        public event CallbackMessageHandle CallbackMessage;

        /// <summary>
        /// Backing field for BiddingDocument. Init returns without touching any label when it is
        /// null, but the click and hover handlers dereference it without a check.
        /// </summary>
        BiddingDocument biddingDocument = null;

        /// <summary>
        /// 标书的截止获取时间
        /// </summary>
        DateTime deadlineTime = DateTime.MinValue;

        /// <summary>
        /// Latest TenderDocumentReceiveEndTime across all packs, kept as the raw string. It stays
        /// empty until Init scans a pack. Every purchase path requires it to be non-empty and later
        /// than GlobalTimer._ServerTime, so an empty value is handled like a passed deadline.
        /// </summary>
        string getTime = "";

        /// <summary>
        /// Host that receives the pack-chooser popup. It is reassigned on every open as the
        /// ancestor exactly six Parent levels up. If the item sits in fewer nested containers, the
        /// walk throws NullReferenceException.
        /// </summary>
        Control pnlMainParent = null;

        public CtrlBiddingDocumentsItem()
        {
            // Builds every child label before the lines below reposition lblBuyNow.
            this.InitializeComponent();

            // With the shopping cart switched off in app settings, buy-now moves to x=2 and widens
            // to 158, covering the slot of lblAddCar (also at x=2, y=188); BringToFront keeps it
            // on top. With the cart on, the two labels sit side by side at x=2 and x=86.
            if (!BiddingDocumentInfoController.Instance.GetAppSettingsHasShoppingCart())
            {
                lblBuyNow.BringToFront();
                lblBuyNow.Location = new Point(2, this.lblBuyNow.Location.Y);
                lblBuyNow.Size = new Size(158, 30);
            }

            // Runs once per item at construction, ahead of Init. Free and the single-pack branch
            // of lblBuyNow_Click later read
            // BiddingDocumentInfoController.Instance.freeDocumentWriteContactInformation.
            BiddingDocumentInfoController.Instance.FreeDocumentWriteContactInformation();
        }

        /// <summary>
        /// 初始化绑定标书信息数据
        /// </summary>
        internal void Init()
        {
            // Exceptions from parsing prices or times are logged and swallowed, leaving the labels
            // in whatever state had been reached. The finally block still starts the countdown
            // whenever getTime was set.
            try
            {
                if (biddingDocument != null)
                {
                    // The title label's Tag keeps the document, so code holding the label can
                    // reach it.
                    this.lblTitleName.Tag = this.biddingDocument;
                    this.lblTitleName.Text = biddingDocument.Title;
                    this.lblTenderNo.Text = biddingDocument.TenderNo;

                    // HasChange "01" shows the change badge. The badge hover handler also acts
                    // only on "01".
                    if (!string.IsNullOrEmpty(biddingDocument.HasChange) && biddingDocument.HasChange.Equals("01"))
                    {
                        picBoxChanged.Visible = true;
                    }

                    // When both fields equal Qualifition, the label gets the pre-trial text.
                    // Otherwise, if either field equals Tender, it gets the tender text, so
                    // Qualifition paired with Tender ends as tender. Any other combination only
                    // logs and leaves the label text as it was.
                    if (!string.IsNullOrEmpty(biddingDocument.QualificationMethod))
                    {
                        if (biddingDocument.QualificationMethod == StageTypeExplain.Qualifition
                            && biddingDocument.FileQualificationType == StageTypeExplain.Qualifition)
                        {
                            lblTextBidding.Text = ProjectManagerCommonInfo.Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingDocumentsItem_StagePreTrial", "资格预审文件");
                        }
                        else if (biddingDocument.QualificationMethod == StageTypeExplain.Tender
                            || biddingDocument.FileQualificationType == StageTypeExplain.Tender)
                        {
                            lblTextBidding.Text = ProjectManagerCommonInfo.Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingDocumentsItem_NotPreTrial", "招标文件");
                        }
                        else
                        {
                            LogHelper.WriteLog("招标文件——没有招标文件类型，biddingDocument.QualificationMethod：" + biddingDocument.QualificationMethod);
                        }
                    }

                    // Flags gathered over every pack. hasNotAdd means some pack is unpaid ("00")
                    // with a nonzero price. The next three mean some pack has PayStatus "01", "02"
                    // or "03". hasPrice means some pack price, or the project price, is above
                    // zero. Together they drive the state choice below.
                    bool hasNotAdd = false;

                    bool hasAddNotOrder = false;

                    bool hasOrderNotPay = false;

                    bool hasPaySuccess = false;

                    bool hasPrice = false;

                    string price = "";

                    // An absent or empty pack list hides every price and button label, shows
                    // "标书不存在" in lblFree and returns. getTime is not touched, so on a first Init
                    // the finally block starts no countdown.
                    if (biddingDocument.PackList != null && biddingDocument.PackList.Count > 0)
                    {
                        // Both bounds start from the first pack's price; a null price is seeded as
                        // "0".
                        string maxPrice = biddingDocument.PackList[0].PackPrice != null ? biddingDocument.PackList[0].PackPrice : "0";
                        string minPrice = biddingDocument.PackList[0].PackPrice != null ? biddingDocument.PackList[0].PackPrice : "0";

                        // getTime starts from the first pack and moves to later end times in the
                        // loop. The result is the single deadline used for the countdown and for
                        // every purchase check.
                        getTime = biddingDocument.PackList[0].TenderDocumentReceiveEndTime;

                        foreach (PackInfo pack in biddingDocument.PackList)
                        {
                            // Project sale ("01") overwrites both bounds with DocumentPrice on
                            // every pass, so the range always collapses to that one price.
                            if (biddingDocument.TenderDocumentSaleMethod == "01")
                            {
                                maxPrice = biddingDocument.DocumentPrice;
                                minPrice = biddingDocument.DocumentPrice;
                            }
                            else
                            {
                                // Zero, null and empty pack prices are skipped. Because of the
                                // else-if, a pack can move only one bound per pass. With prices
                                // 50, 80, 30: the seeds are 50/50, then 80 raises max and 30
                                // lowers min, so the price below becomes "30-80".
                                if (pack.PackPrice != null && pack.PackPrice != "" && Convert.ToDecimal(pack.PackPrice) != 0 && Convert.ToDecimal(pack.PackPrice) > Convert.ToDecimal(maxPrice))
                                {
                                    maxPrice = pack.PackPrice;
                                }
                                else if (pack.PackPrice != null && pack.PackPrice != "" && Convert.ToDecimal(pack.PackPrice) != 0 && Convert.ToDecimal(pack.PackPrice) < Convert.ToDecimal(minPrice))
                                {
                                    minPrice = pack.PackPrice;
                                }
                            }

                            if (biddingDocument.TenderDocumentSaleMethod == "01")
                            {
                                // In project sale, an unpaid pack counts as not added only when
                                // DocumentPrice is nonzero. In pack sale, the pack's own price
                                // must be nonzero.
                                if (pack.PayStatus == "00" && biddingDocument.DocumentPrice != null && biddingDocument.DocumentPrice != "" && Convert.ToDecimal(biddingDocument.DocumentPrice) != 0)
                                {
                                    hasNotAdd = true;
                                }
                            }
                            else
                            {
                                if (pack.PayStatus == "00" && (pack.PackPrice != null && pack.PackPrice != "" && Convert.ToDecimal(pack.PackPrice) != 0))
                                {
                                    hasNotAdd = true;
                                }
                            }

                            // The codes follow the switch comments further down: "01" means added
                            // but not ordered, "02" ordered but not paid, "03" paid. Each pack
                            // sets the flag for its own code, so several flags can be true at
                            // once.
                            if (pack.PayStatus == "01")
                            {
                                hasAddNotOrder = true;
                            }
                            else if (pack.PayStatus == "02")
                            {
                                hasOrderNotPay = true;
                            }
                            else if (pack.PayStatus == "03")
                            {
                                hasPaySuccess = true;
                            }

                            // In project sale, DocumentPrice is converted without a null check.
                            // Convert.ToDecimal of a null string returns 0, so null reads as no
                            // price, while an empty string throws into the catch.
                            if (biddingDocument.TenderDocumentSaleMethod == "01")
                            {
                                if (Convert.ToDecimal(biddingDocument.DocumentPrice) > 0)
                                {
                                    hasPrice = true;
                                }
                            }
                            else
                            {
                                if (pack.PackPrice != null && pack.PackPrice != "0" && pack.PackPrice != "" && Convert.ToDecimal(pack.PackPrice)>0)
                                {
                                    hasPrice = true;
                                }
                            }

                            // Keeps the later end time by string comparison. This matches
                            // chronological order only while all values share one zero-padded,
                            // year-first layout.
                            if (string.Compare(getTime, pack.TenderDocumentReceiveEndTime) < 0)
                            {
                                getTime = pack.TenderDocumentReceiveEndTime;
                            }
                        }

                        // Equal bounds give the single price, or "0" when it is zero. Different
                        // bounds give "min-max" only if min is above zero; otherwise max alone is
                        // used. Example: a null first price seeds "0"/"0", a second pack at 20
                        // raises max to 20 and min stays "0", so the price becomes "20".
                        if (minPrice == maxPrice)
                        {
                            if (Convert.ToDecimal(maxPrice) == 0)
                            {
                                price = "0";
                            }
                            else
                            {
                                price = maxPrice;
                            }
                        }
                        else
                        {
                            decimal tempSource = Convert.ToDecimal(minPrice);

                            if (tempSource > 0)
                            {
                                price = minPrice + "-" + maxPrice;
                            }
                            else
                            {
                                price = maxPrice;
                            }
                        }
                    }
                    else
                    {
                        lblPrice.Visible = false;
                        lblAddCar.Visible = false;
                        lblBuyNow.Visible = false;
                        lblAddCartOver.Visible = false;
                        lblBuyOver.Visible = false;
                        lblOrderOver.Visible = false;
                        lblFree.Text = "标书不存在";
                        lblFree.Visible = true;
                        lblFree.BringToFront();
                        return;
                    }

                    // The deadline has passed by server time. The price still shows. Action
                    // buttons appear only when forward purchase is allowed for TenderMethod
                    // "04"/"09", or when overdue buying is switched on and the first pack's
                    // IsRejected is "01". Otherwise TimeOut runs.
                    if (!string.IsNullOrEmpty(getTime) && Convert.ToDateTime(getTime) < GlobalTimer.GlobalTimer._ServerTime)
                    {
                        // The first pack's BidPriceUnit supplies the unit for the whole card, even
                        // when packs differ.
                        lblPrice.Text = price + Common.Consts.PriceUnitStr(biddingDocument.PackList[0].BidPriceUnit);

                        // The paid state requires that no pack is unpaid, added or ordered and
                        // that at least one is paid. Any mix falls through to the overdue rules
                        // below.
                        if (!hasNotAdd && !hasAddNotOrder && !hasOrderNotPay && hasPaySuccess)
                        {
                            HasPaySuccess();
                        }
                        else
                        {
                            //通过标书公告区分竞谈与开标招标在过标、流标的情况下只有提前购买免费才显示免费标书
                            if (biddingDocument.TenderMethod == "04" || biddingDocument.TenderMethod == "09")
                            {
                                //提前购买标书，则显示免费标书
                                if (biddingDocument.IsCanForward == "01")
                                {
                                    HasNotAdd();
                                }
                                else
                                {
                                    //过标可以购买
                                    if (BiddingDocumentInfoController.Instance.GetOverdueCanBuyDocFunction() == "01")
                                    {
                                        //待评审
                                        if (biddingDocument.PackList[0].IsRejected == "01")
                                        {
                                            HasNotAdd();
                                        }
                                        else
                                        {
                                            //已过获取标书时间
                                            TimeOut();
                                        }
                                    }
                                    //已过获取标书时间
                                    else
                                    {
                                        TimeOut();
                                    }
                                }
                            }
                            else
                            {
                                //过标可以购买
                                if (BiddingDocumentInfoController.Instance.GetOverdueCanBuyDocFunction() == "01")
                                {
                                    if (biddingDocument.PackList[0].IsRejected == "01")
                                    {
                                        HasNotAdd();
                                    }
                                    else
                                    {
                                        //已过获取标书时间
                                        TimeOut();
                                    }
                                }
                                else
                                {
                                    TimeOut();
                                }
                            }
                        }
                    }
                    else
                    {
                        // An empty string sorts before "0", so the price text is set only when a
                        // price was computed.
                        if (!((string.Compare(price, "0")) < 0))
                        {
                            lblPrice.Text = price + Common.Consts.PriceUnitStr(biddingDocument.PackList[0].BidPriceUnit);
                        }

                        // Checks run in priority order. No positive price, an empty price or a
                        // single zero price gives Free. After that, an unadded pack beats an added
                        // one, which beats an ordered one, which beats a paid one. A "min-max"
                        // range skips the zero test because it contains "-".
                        if (!hasPrice)
                        {
                            Free();
                        }
                        else if (string.IsNullOrEmpty(price))
                        {
                            Free();
                        }
                        else if (!price.Contains("-") && Convert.ToDecimal(price) == 0)
                        {
                            Free();
                        }
                        else if (hasNotAdd)
                        {
                            HasNotAdd();
                        }
                        else if (hasAddNotOrder && !hasNotAdd)
                        {
                            HasAddNotOrder();
                        }
                        else if (hasOrderNotPay && !hasAddNotOrder && !hasNotAdd)
                        {
                            HasOrderNotPay();
                        }
                        else if (!hasNotAdd && !hasAddNotOrder && !hasOrderNotPay && hasPaySuccess)
                        {
                            HasPaySuccess();
                        }
                        else
                        {
                            // Reached when no status flag is set, for example when every pack has
                            // an unrecognised PayStatus. The buttons keep whatever visibility they
                            // had.
                            LogHelper.WriteLog("招标文件--获取招标文件标段信息失败");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
            }
            finally
            {
                // Convert.ToDateTime runs outside the try, so a malformed end time throws to
                // Init's caller instead of being logged. On success, the parsed time becomes
                // deadlineTime for StartTime.
                if (!string.IsNullOrEmpty(getTime))
                {
                    this.deadlineTime = Convert.ToDateTime(getTime);
                    StartTime();
                }
            }
        }

        /// <summary>
        /// 设置资格预审文件类型
        /// </summary>
        internal void SetBidType()
        {
            // Unlike Init, this looks only at QualificationMethod: Qualifition gives the pre-trial
            // text, and every other value, null included, gives the tender text. It reads through
            // the property, so a null document throws.
            if (BiddingDocument.QualificationMethod == StageTypeExplain.Qualifition)
            {
                lblTextBidding.Text = ProjectManagerCommonInfo.Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingDocumentsItem_StagePreTrial", "资格预审文件");
            }
            else
            {
                lblTextBidding.Text = ProjectManagerCommonInfo.Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingDocumentsItem_NotPreTrial", "招标文件");
            }
        }

        /// <summary>
        /// 未添加状态
        /// </summary>
        private void HasNotAdd()
        {
            // Each state method sets the visibility of all six overlapping labels at y=188, so the
            // result does not depend on the previous state. This one shows add-to-cart and buy-now
            // and leaves lblPrice as Init set it.
            lblAddCar.Visible = true;
            lblBuyNow.Visible = true;
            lblBuyNow.BringToFront();
            lblAddCartOver.Visible = false;
            lblBuyOver.Visible = false;
            lblOrderOver.Visible = false;
            lblFree.Visible = false;
        }

        /// <summary>
        /// 已添加待下单状态
        /// </summary>
        private void HasAddNotOrder()
        {
            // Disables and relabels lblAddCar but keeps buy-now visible, so a carted pack can
            // still be paid directly. None of the other state methods re-enable lblAddCar or
            // restore its text.
            lblAddCar.Visible = true;
            lblBuyNow.Visible = true;
            lblAddCar.Enabled = false;
            lblAddCar.Text = "已加入购物车";
            lblAddCartOver.Visible = false;
            lblBuyOver.Visible = false;
            lblOrderOver.Visible = false;
            lblFree.Visible = false;
        }

        /// <summary>
        /// 下单待支付状态
        /// </summary>
        private void HasOrderNotPay()
        {
            // Only the order-created badge remains among the action labels; lblPrice is left
            // untouched.
            lblAddCar.Visible = false;
            lblBuyNow.Visible = false;
            lblAddCartOver.Visible = false;
            lblBuyOver.Visible = false;
            lblOrderOver.Visible = true;
            lblOrderOver.BringToFront();
            lblFree.Visible = false;
        }

        /// <summary>
        /// 免费标书状态
        /// </summary>
        private void Free()
        {
            // With the contact-info switch at "01", the first pack's FreeDocumentPricePayStatus
            // decides: "00" shows the buy buttons, "01" shows the bought badge, and anything else
            // shows the free badge. An empty status reaches the free badge twice, through the
            // first if and the final else. With the switch at any other value, the free badge
            // always shows, with whatever text lblFree last held.
            if (BiddingDocumentInfoController.Instance.freeDocumentWriteContactInformation == "01")
            {
                if (string.IsNullOrEmpty(biddingDocument.PackList[0].FreeDocumentPricePayStatus))
                {
                    lblPrice.Visible = false;
                    lblAddCar.Visible = false;
                    lblBuyNow.Visible = false;
                    lblAddCartOver.Visible = false;
                    lblBuyOver.Visible = false;
                    lblOrderOver.Visible = false;
                    lblFree.Visible = true;
                    lblFree.BringToFront();
                }
                if (biddingDocument.PackList[0].FreeDocumentPricePayStatus == "00")
                {
                    lblAddCar.Visible = true;
                    lblBuyNow.Visible = true;
                    lblBuyNow.BringToFront();
                    lblAddCartOver.Visible = false;
                    lblBuyOver.Visible = false;
                    lblOrderOver.Visible = false;
                    lblFree.Visible = false;
                }
                else if (biddingDocument.PackList[0].FreeDocumentPricePayStatus == "01")
                {
                    lblAddCar.Visible = false;
                    lblBuyNow.Visible = false;
                    lblAddCartOver.Visible = false;
                    lblBuyOver.Visible = true;
                    lblBuyOver.BringToFront();
                    lblOrderOver.Visible = false;
                    lblFree.Visible = false;
                }
                else
                {
                    lblPrice.Visible = false;
                    lblAddCar.Visible = false;
                    lblBuyNow.Visible = false;
                    lblAddCartOver.Visible = false;
                    lblBuyOver.Visible = false;
                    lblOrderOver.Visible = false;
                    lblFree.Visible = true;
                    lblFree.BringToFront();
                }

            }
            else
            {
                lblPrice.Visible = false;
                lblAddCar.Visible = false;
                lblBuyNow.Visible = false;
                lblAddCartOver.Visible = false;
                lblBuyOver.Visible = false;
                lblOrderOver.Visible = false;
                lblFree.Visible = true;
                lblFree.BringToFront();
            }
        }

        /// <summary>
        /// 超时状态
        /// </summary>
        private void TimeOut()
        {
            // Rewrites lblFree's text, which Free does not set back. The same label serves as the
            // free, missing-document and timed-out badge.
            lblPrice.Visible = false;
            lblAddCar.Visible = false;
            lblBuyNow.Visible = false;
            lblAddCartOver.Visible = false;
            lblBuyOver.Visible = false;
            lblOrderOver.Visible = false;
            lblFree.Text = "已过获取时间";
            lblFree.Visible = true;
            lblFree.BringToFront();
        }

        /// <summary>
        /// 已支付状态
        /// </summary>
        private void HasPaySuccess()
        {
            // Keeps lblPrice visible, unlike TimeOut and Free, so a bought item still shows its
            // price.
            lblAddCar.Visible = false;
            lblBuyNow.Visible = false;
            lblAddCartOver.Visible = false;
            lblBuyOver.Visible = true;
            lblBuyOver.BringToFront();
            lblOrderOver.Visible = false;
            lblFree.Visible = false;
        }

        /// <summary>
        /// 获得价格范围
        /// </summary>
        private string GetPriceRange(List<PackInfo> listPackInfo)
        {
            string maxPrice = listPackInfo[0].PackPrice;

            string minPrice = listPackInfo[0].PackPrice;

            foreach (PackInfo pack in listPackInfo)
            {
                if (pack.PackPrice != null && pack.PackPrice != "" && Convert.ToDecimal(pack.PackPrice) != 0 && string.Compare(pack.PackPrice, maxPrice) > 0)
                {
                    maxPrice = pack.PackPrice;
                }

                if (pack.PackPrice != null && pack.PackPrice != "" && Convert.ToDecimal(pack.PackPrice) != 0 && string.Compare(pack.PackPrice, minPrice) < 0)
                {
                    minPrice = pack.PackPrice;
                }
            }

            if (minPrice == maxPrice)
            {
                return maxPrice;
            }

            return minPrice + " - " + maxPrice;
        }

        /// <summary>
        /// 开始倒计时
        /// </summary>
        /// <param name="deadlineTime">结束时间</param>
        public void StartCountDown(DateTime deadlineTime)
        {
            // DateTime.MinValue is deadlineTime's initial value, meaning Init never parsed an end
            // time, so the three countdown labels show "-". Otherwise each call creates a new
            // CountdownController that pushes the remaining time into ShowCountdownTime.
            if (deadlineTime == DateTime.MinValue)
            {
                lblDate.Text = "-";
                lblHour.Text = "-";
                lblMinute.Text = "-";
            }
            else
            {
                CountdownController countdownController = new CountdownController();
                countdownController.CountdownTime -= new CountdownController.CountdownTimeHandle(ShowCountdownTime);
                countdownController.CountdownTime += new CountdownController.CountdownTimeHandle(ShowCountdownTime);
                countdownController.StartCountDown(deadlineTime);
            }
        }

        /// <summary>
        /// 显示倒计时的时间
        /// </summary>
        private void ShowCountdownTime(TimeSpan ts)
        {
            // Negative parts, which appear once the deadline passes, display "00". PadLeft only
            // pads, never trims: 1 day 3 h 5 min shows "01", "03", "05", while 120 days shows
            // "120".
            lblDate.Text = ts.Days >= 0 ? ts.Days.ToString().PadLeft(2, '0') : "00";
            lblHour.Text = ts.Hours >= 0 ? ts.Hours.ToString().PadLeft(2, '0') : "00";
            lblMinute.Text = ts.Minutes >= 0 ? ts.Minutes.ToString().PadLeft(2, '0') : "00";
        }

        /// <summary>
        /// 进入招投标文件详细信息界面
        /// </summary>
        private void lblTitleName_Click(object sender, EventArgs e)
        {
            // Nothing happens unless a member is logged in and a document is bound. Clicks on
            // pnlMain, the title, the tender number and the type label all come here.
            if (Common.Consts.MeberShip != null && Common.Consts.MeberShip.LoginAccount!=null)
            {
                if (biddingDocument != null)
                {


                    // Only "00" and "01" set the shared ProjectContext.StageType. Any other value
                    // leaves the stage from an earlier click in place.
                    if (biddingDocument.QualificationMethod == "00")
                        ProjectManagerCommonInfo.ProjectContext.StageType = StageTypeExplain.Qualifition;
                    else if (biddingDocument.QualificationMethod == "01")
                        ProjectManagerCommonInfo.ProjectContext.StageType = StageTypeExplain.Tender;

                    // ObjectData bundles number and name: TenderNo "A1" and TenderName "Bid" give
                    // "[A1]Bid". Flags carries the document's own StageType, not the value set
                    // just above. The receiving module acts on Action "enterDetail".
                    BroadcastMsg msg = new BroadcastMsg();
					msg.AccepterName = "welritec_projectmanager";
                    msg.SenderName = "welritec_homepage";
                    msg.Data = PlatFormInfo.PlatFormTypeAppId;
                    msg.Extras = biddingDocument.TenderNoNumber;
                    msg.ObjectData = "[" + biddingDocument.TenderNo + "]" + biddingDocument.TenderName;
                    msg.Flags = biddingDocument.StageType;
                    msg.Action = "enterDetail";
                    Common.Consts.Host.SendBroadcast(msg);
                }
            }
        }

        /// <summary>
        /// Re-arms the countdown from deadlineTime, which only Init's finally block assigns.
        /// </summary>
        internal void StartTime()
        {
            StartCountDown(this.deadlineTime);
        }

        /// <summary>
        /// 按项目购买加购物车
        /// </summary>
        private void AddCarByProject()
        {
            // Acts only when IsCanForward is "01"; otherwise it returns silently. After the user
            // confirms, a creation status of "01" adds every pack to the cart, and any other
            // status shows the returned message.
            if (biddingDocument.IsCanForward == "01")
            {
                DialogResult dr1 = MessageBox.Show("您已缴纳原项目的标书费，确认继续参与本项目吗？", "提示", MessageBoxButtons.YesNo);
                if (dr1 == DialogResult.No)
                {
                    return;
                }

                string createStatus = "";

                MessageInfo messageInfo = new MessageInfo();

                // Only the first pack's PackId and StageId are checked, however many packs the
                // document has.
                BiddingDocumentInfoController.Instance.GetCreateStatus(biddingDocument.TenderId, biddingDocument.PackList[0].PackId, biddingDocument.PackList[0].StageId, out createStatus, ref messageInfo);

                if (createStatus == "01")
                {
                    if (this.CallbackMessage != null)
                    {
                        // Raised before the cart call, so listeners are notified even if the add
                        // then fails.
                        this.CallbackMessage();
                    }
                    List<Dictionary<string, string>> packInfoList = new List<Dictionary<string, string>>();

                    string packInfoListJson = "";

                    bool isHasSelected = true;

                    foreach (PackInfo packInfo in biddingDocument.PackList)
                    {
                        Dictionary<string, string> dict = new Dictionary<string, string>();
                        dict.Add("stageId", packInfo.StageId);
                        dict.Add("packId", packInfo.PackId);
                        packInfoList.Add(dict);
                    }

                    // Serializes to a JSON array with one object per pack, such as
                    // [{"stageId":"s1","packId":"p1"}]; AddShoppingCart forwards that shape
                    // unchanged.
                    packInfoListJson = JsonConvert.SerializeObject(packInfoList);
                    AddShoppingCart(packInfoListJson, biddingDocument.PackList);
                }
                else
                {
                    if (messageInfo != null)
                    {
                        MessageBox.Show(this, messageInfo.MessageDesc, "消息");
                    }
                }
            }
        }

        /// <summary>
        /// 按包件购买加购物车
        /// </summary>
        private void AddCarByPack()
        {
            this.pnlMainParent = this.Parent.Parent.Parent.Parent.Parent.Parent;

            // Removes and disposes every control named "CtrlPackBackground" anywhere under the
            // host, so repeated clicks do not stack popups.
            Control[] findCtrlPackBackground = pnlMainParent.Controls.Find("CtrlPackBackground", true);

            if (findCtrlPackBackground.Length > 0 && findCtrlPackBackground != null)
            {
                foreach (Control ctrl in findCtrlPackBackground)
                {
                    pnlMainParent.Controls.Remove(ctrl);
                    ctrl.Dispose();
                }
            }

            // Prepares display fields on the PackInfo objects. A positive price becomes price text
            // plus unit, in orange. A missing or zero price is labelled free, in green, and skips
            // the status switch.
            foreach (PackInfo packInfo in biddingDocument.PackList)
            {
                packInfo.ChoosePackCheckBoxState = false;

                if (!string.IsNullOrEmpty(packInfo.PackPrice) && Convert.ToDecimal(packInfo.PackPrice) > 0)
                {
                    packInfo.ChoosePackPrice = packInfo.PackPrice + Common.Consts.PriceUnitStr(packInfo.BidPriceUnit);
                    packInfo.ChoosePackPriceFontColor = Color.FromArgb(255, 102, 0);
                }
                else
                {
                    packInfo.ChoosePackStateDescription = FormBaseConsts.FreeStr;
                    packInfo.ChoosePackPrice = "";
                    packInfo.ChoosePackStateDescriptionFontColor = Color.FromArgb(73, 172, 30);
                    continue;
                }



                // In this add-to-cart chooser, only unpaid ("00") and unrecognised statuses get a
                // checkbox. Carted, ordered and paid packs show status text without one.
                switch (packInfo.PayStatus)
                {
                    case "00":
                        //待缴费状态
                        packInfo.ChoosePackStateDescription = packInfo.ChoosePackPrice;
                        packInfo.ChoosePackPrice = ""; //标价同时为状态信息，既价格，又是支付状态，显示时按照价格显示为精英黄色,参与支付后变成绿色
                        packInfo.ChoosePackStateDescriptionFontColor = Color.FromArgb(255, 102, 0);
                        packInfo.ChoosePackIsShowCheckBox = true; //全部显示为true,待缴费状态下的可选择（既显示checkbox）
                        break;
                    case "01":
                        //已添加待下单状态
                        packInfo.ChoosePackStateDescription = FormBaseConsts.AddStr;
                        packInfo.ChoosePackStateDescriptionFontColor = Color.FromArgb(73, 172, 30);
                        packInfo.ChoosePackIsShowCheckBox = false; //已下单状态下不可选择（没checkbox）
                        break;
                    case "02":
                        //下单待支付状态
                        packInfo.ChoosePackStateDescription = FormBaseConsts.OrderStr;
                        packInfo.ChoosePackStateDescriptionFontColor = Color.FromArgb(73, 172, 30);
                        packInfo.ChoosePackIsShowCheckBox = false;
                        break;
                    case "03":
                        //已支付状态
                        packInfo.ChoosePackStateDescription = FormBaseConsts.BuyStr;
                        packInfo.ChoosePackStateDescriptionFontColor = Color.FromArgb(73, 172, 30);
                        packInfo.ChoosePackIsShowCheckBox = false;
                        break;
                    default:
                        //默认可选择状态
                        packInfo.ChoosePackIsShowCheckBox = true;
                        break;
                }
            }
            ctrlPackBackground = new FormBase.ChoosePackPay.CtrlPackBackground();
            ctrlPackBackground.ChooseClick -= new CtrlPackBackground.AddPayChooseClickHandle(CtrlPackBackground_AddCartClick);
            ctrlPackBackground.ChooseClick += new CtrlPackBackground.AddPayChooseClickHandle(CtrlPackBackground_AddCartClick);
            // Uses AddCart as the button text and false as the third argument; the chooser's
            // ChooseClick then reaches CtrlPackBackground_AddCartClick.
            ctrlPackBackground.Init(biddingDocument.PackList, FormBaseConsts.ButtonText.AddCart, false);
            ctrlPackBackground.Visible = true;
            // Takes the cursor's screen position shifted 530 px up and converts it to host
            // coordinates, so the popup opens above the click.
            ctrlPackBackground.Location = pnlMainParent.PointToClient(new Point(MousePosition.X, MousePosition.Y - 530));
            pnlMainParent.Controls.Add(ctrlPackBackground);
            ctrlPackBackground.BringToFront();
        }

        /// <summary>
        /// Project sale or a single pack adds straight to the cart; several packs sold separately
        /// open the chooser. Any exception is logged and shown as a generic failure.
        /// </summary>
        private void lblAddCar_Click(object sender, EventArgs e)
        {
            try
            {
                if (biddingDocument.TenderDocumentSaleMethod == "01" || (biddingDocument.PackList != null && biddingDocument.PackList.Count == 1))
                {
                    //通过标书公告区分竞谈与开标招标在过标、流标的情况下
                    if (biddingDocument.TenderMethod == "04" || biddingDocument.TenderMethod == "09")
                    {
                        //提前购买标书
                        if (biddingDocument.IsCanForward == "01")
                        {
                            // For TenderMethod "04"/"09", the forward path skips the deadline
                            // check. The other branch below checks the deadline before
                            // AddCarByProject.
                            AddCarByProject();
                        }
                        else
                        {

                            // The deadline must be strictly later than server time; an equal time
                            // counts as passed.
                            if (!string.IsNullOrEmpty(getTime) && Convert.ToDateTime(getTime) > GlobalTimer.GlobalTimer._ServerTime)
                            {
                                List<Dictionary<string, string>> packInfoList = new List<Dictionary<string, string>>();

                                string packInfoListJson = "";

                                bool isHasSelected = true;

                                foreach (PackInfo packInfo in biddingDocument.PackList)
                                {
                                    Dictionary<string, string> dict = new Dictionary<string, string>();
                                    dict.Add("stageId", packInfo.StageId);
                                    dict.Add("packId", packInfo.PackId);
                                    packInfoList.Add(dict);
                                }

                                packInfoListJson = JsonConvert.SerializeObject(packInfoList);
                                AddShoppingCart(packInfoListJson, biddingDocument.PackList);

                            }
                            else
                            {
                                string message = "购买时间已过！";
                                WELRITEC.FrmMessageBox.FrmMessage.Show(message);
                            }
                        }
                    }
                    else
                    {
                        if (biddingDocument.IsCanForward == "01")
                        {
                            if (!string.IsNullOrEmpty(getTime) && Convert.ToDateTime(getTime) > GlobalTimer.GlobalTimer._ServerTime)
                            {
                                AddCarByProject();
                            }
                            else
                            {
                                string message = "购买时间已过！";
                                WELRITEC.FrmMessageBox.FrmMessage.Show(message);
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(getTime) && Convert.ToDateTime(getTime) > GlobalTimer.GlobalTimer._ServerTime)
                            {
                                List<Dictionary<string, string>> packInfoList = new List<Dictionary<string, string>>();

                                string packInfoListJson = "";

                                bool isHasSelected = true;

                                foreach (PackInfo packInfo in biddingDocument.PackList)
                                {
                                    Dictionary<string, string> dict = new Dictionary<string, string>();
                                    dict.Add("stageId", packInfo.StageId);
                                    dict.Add("packId", packInfo.PackId);
                                    packInfoList.Add(dict);
                                }

                                packInfoListJson = JsonConvert.SerializeObject(packInfoList);
                                AddShoppingCart(packInfoListJson, biddingDocument.PackList);
                            }
                            else
                            {
                                string message = "购买时间已过！";
                                WELRITEC.FrmMessageBox.FrmMessage.Show(message);
                            }
                        }
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(getTime) && Convert.ToDateTime(getTime) > GlobalTimer.GlobalTimer._ServerTime)
                    {
                        AddCarByPack();
                    }
                    else
                    {
                        string message = "购买时间已过！";
                        WELRITEC.FrmMessageBox.FrmMessage.Show(message);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("首页——加入购物车失败！" + ex.Message,ex);
                MessageBox.Show(this, "加入购物车失败！", "消息");
            }
        }

        /// <summary>
        /// Callback for the add-to-cart chooser. A null or empty selection does nothing, and the
        /// popup stays open.
        /// </summary>
        private void CtrlPackBackground_AddCartClick(List<PackInfo> packInfos)
        {
            if (packInfos != null && packInfos.Count > 0)
            {
                List<Dictionary<string, string>> packInfoList = new List<Dictionary<string, string>>();
                foreach (PackInfo packInfo in packInfos)
                {
                    Dictionary<string, string> dict = new Dictionary<string, string>();
                    dict.Add("stageId", packInfo.StageId);
                    dict.Add("packId", packInfo.PackId);
                    packInfoList.Add(dict);
                }

                string packInfoListJson = JsonConvert.SerializeObject(packInfoList);

                AddShoppingCart(packInfoListJson, packInfos);
            }
        }

        private void CtrlPackBackground_AddCartClick(string packInfoListJson, List<PackInfo> packInfos)
        {
            AddShoppingCart(packInfoListJson, packInfos);
        }

        /// <summary>
        /// 加入购物车
        /// </summary>
        /// <param name="packInfoListJson"></param>
        /// <param name="packInfos"></param>
        private void AddShoppingCart(string packInfoListJson, List<PackInfo> packInfos)
        {
            try
            {
                MessageInfo message = new MessageInfo();

                // Sends the tender number, the JSON pack list and the GYSMember type name to the
                // cart service; the ref MessageInfo carries its error back.
                bool isSuceess = Common.Consts.ShoppingCart.AddShoppingCart(biddingDocument.TenderNoNumber, packInfoListJson, MemberType.GYSMember.ToString(), ref message);

                if (isSuceess)
                {
                    string message1 = "加入购物车成功！";
                    WELRITEC.FrmMessageBox.FrmMessage.Show(message1);
                    AddCartOverChange(packInfos);
                }
                else
                {
                    string message2 = "加入购物车失败，请稍候再试！";

                    // Only BiddingDocumentIsNullError keeps the service's own description; every
                    // other failure is shown with the generic retry text.
                    if (message.MessageCode != MessageCodeStatus.BiddingDocumentIsNullError)
                    {
                        message.MessageDesc = message2;
                    }

                    CtrlNetWarn.NewInstance(this, message);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("首页——加入购物车失败！" + ex.Message, ex);
                MessageBox.Show(this, "加入购物车失败！", "消息");
            }
        }

        /// <summary>
        /// 加入购物车后，修改按钮显示状态
        /// </summary>
        private void AddCartOverChange(List<PackInfo> packInfos)
        {
            // Matches with ==, which for a class without an operator overload is reference
            // equality. Only entries of packInfos that are the same objects as PackList items
            // change. The project path passes PackList itself, so all of its packs match.
            for (int i = 0; i < biddingDocument.PackList.Count; i++)
            {
                foreach (PackInfo pack in packInfos)
                {
                    if (biddingDocument.PackList[i] == pack)
                    {
                        // Updates the in-memory status only; this method does not redraw the
                        // card's labels.
                        biddingDocument.PackList[i].PayStatus = BinddingDocumentsTypeExplain.CartNotOrder;
                        pack.ChoosePackIsShowCheckBox = false;
                        pack.ChoosePackStateDescription = FormBaseConsts.AddStr;
                    }
                }
            }

            if (ctrlPackBackground != null)
            {
                ctrlPackBackground.ClearChoosedPacks();
                ctrlPackBackground.RefreshOlvState();
            }

            if (this.CallbackMessage != null)
            {
                this.CallbackMessage();
            }
        }

        /// <summary>
        /// 按项目购买或者包件购买
        /// </summary>
        /// <param name="buyType"></param>
        private void BuyByProjectOrPack(string buyType)
        {
            // Reads the stageIds and goodsType fields, which only lblBuyNow_Click fills, so it
            // must be reached from there. buyType becomes the sale method: "01" from the
            // project-sale branch, "00" from the single-pack branch.
            DialogResult dr1 = MessageBox.Show("您已缴纳原项目的标书费，确认继续参与本项目吗？", "提示", MessageBoxButtons.YesNo);
            if (dr1 == DialogResult.No)
            {
                return;
            }
            else
            {
                string createStatus = "";

                MessageInfo messageInfo = new MessageInfo();

                BiddingDocumentInfoController.Instance.GetCreateStatus(biddingDocument.TenderId, biddingDocument.PackList[0].PackId, biddingDocument.PackList[0].StageId, out createStatus, ref messageInfo);

                if (createStatus == "01")
                {
                    if (this.CallbackMessage != null)
                    {
                        this.CallbackMessage();
                    }
                    CreatOrderAndPay(buyType, stageIds.ToString(), goodsType.ToString());
                }
                else
                {
                    if (messageInfo != null)
                    {
                        MessageBox.Show(this, messageInfo.MessageDesc, "消息");
                    }
                }
            }
        }

        /// <summary>
        /// 标书风控校验控制
        /// </summary>
        private void LimitToBuyDoc()
        {
            // With the risk-limit switch at "01", the service is asked first. Status "00" proceeds
            // to the pay form, "01" shows the risk reason or a default refusal, and any other
            // status does nothing. With the switch off, the pay form opens directly.
            if (BiddingDocumentInfoController.Instance.GetLimitRiskToPurchaseDocFunction() == "01")
            {
                string isRiskFlag = "";

                string isRiskStatus = "";

                string riskReason = "";

                MessageInfo messageInfo = new MessageInfo();

                if (BiddingDocumentInfoController.Instance.LimitRiskToPurchaseDoc(biddingDocument.TenderId, ref messageInfo, ref isRiskStatus, ref riskReason, ref isRiskFlag))
                {
                    if (isRiskStatus == "00")
                    {
                        CreatOrderAndPay("01", stageIds.ToString(), goodsType.ToString());
                    }
                    else if (isRiskStatus == "01")
                    {
                        if (!string.IsNullOrEmpty(riskReason))
                        {
                            FrmMessage.ShowModal(riskReason);
                        }
                        else
                        {
                            FrmMessage.ShowModal("此项目已被封控，不允许购买招标文件！");
                        }
                    }
                }
                else
                {
                    // Reached when LimitRiskToPurchaseDoc returns false; the service's description
                    // is appended to the fixed prefix.
                    FrmMessage.ShowModal("请求是否被风控接口发生错误！" + messageInfo.MessageDesc);
                }
            }
            else
            {
                CreatOrderAndPay("01", stageIds.ToString(), goodsType.ToString());
            }
        }

        /// <summary>
        /// 立即购买
        /// </summary>
        private void lblBuyNow_Click(object sender, EventArgs e)
        {
            //购物车加购物车时使用
            if (biddingDocument.PackList != null && biddingDocument.PackList.Count > 0)
            {
                // Joins every pack's StageId with commas, then removes the trailing comma at the
                // last index: "s1" and "s2" build "s1,s2," and end as "s1,s2". Both fields are
                // rebuilt on each click.
                stageIds = new StringBuilder("");

                foreach(PackInfo packInfo in biddingDocument.PackList)
                {
                    stageIds.Append(packInfo.StageId);
                    stageIds.Append(",");
                }

                stageIds = stageIds.Replace(",", "", stageIds.Length-1, 1);

                // Goods always include the document fee. The service fee is appended after a comma
                // only when the setting is on, the first pack sells it ("01"), and its
                // HasPayBidServiceFee is non-empty and not "01"; an empty paid flag adds nothing.
                goodsType = new StringBuilder();
                goodsType.Append(ShoppingCartAndOrder.Consts.BidDocFeeType);

                if (BiddingDocumentInfoController.Instance.GetAppSettingsServiceFee())
                {
                    if (biddingDocument.PackList != null && biddingDocument.PackList.Count > 0)
                    { 
                        if ( !string.IsNullOrEmpty(biddingDocument.PackList[0].IsSaleBidServicefee) && biddingDocument.PackList[0].IsSaleBidServicefee.Equals("01"))
                        {
                            if (!string.IsNullOrEmpty(biddingDocument.PackList[0].HasPayBidServiceFee) && !biddingDocument.PackList[0].HasPayBidServiceFee.Equals("01"))
                            {
                                goodsType.Append(",");
                                goodsType.Append(ShoppingCartAndOrder.Consts.BidServiceFee);
                            }
                        }
                    }
                }

                //标书按项目售卖购买
                if (biddingDocument.TenderDocumentSaleMethod == "01")
                {
                    //通过标书公告区分竞谈与开标招标在过标、流标的情况下
                    if (biddingDocument.TenderMethod == "04" || biddingDocument.TenderMethod == "09")
                    {
                        //提前购买标书
                        if (biddingDocument.IsCanForward == "01")
                        {
                            BuyByProjectOrPack("01");
                        }
                        else
                        {

                            if (!string.IsNullOrEmpty(getTime) && Convert.ToDateTime(getTime) > GlobalTimer.GlobalTimer._ServerTime)
                            {
                                // With the blacklist switch at "01", a supplier status of "00"
                                // only shows BlackReason and stops, and any other status goes
                                // through the risk check.
                                if (BiddingDocumentInfoController.Instance.GetBlackLimitFunction() == "01")
                                {
                                    if (biddingDocument.CheckedBlackSupplierStatus == "00")
                                    {
                                        WELRITEC.FrmMessageBox.FrmMessage.ShowModal(biddingDocument.BlackReason);
                                    }
                                    else 
                                    {
                                        LimitToBuyDoc();
                                    }
                                }
                                else 
                                {
                                    // With the blacklist switch off, the pay form opens directly
                                    // with project sale "01". The risk check is skipped too, since
                                    // it is reached only through the blacklist branch.
                                    CreatOrderAndPay("01", stageIds.ToString(), goodsType.ToString());
                                }
                            }
                            else
                            {
                                string message = "购买时间已过！";
                                WELRITEC.FrmMessageBox.FrmMessage.Show(message);
                            }
                        }
                    }
                    else
                    {
                        //提前购买标书
                        if (biddingDocument.IsCanForward == "01")
                        {
                            // Outside TenderMethod "04"/"09", a forward purchase also requires
                            // that the deadline has not passed.
                            if (!string.IsNullOrEmpty(getTime) && Convert.ToDateTime(getTime) > GlobalTimer.GlobalTimer._ServerTime)
                            {
                                BuyByProjectOrPack("01");
                            }
                            else
                            {
                                string message = "购买时间已过！";
                                WELRITEC.FrmMessageBox.FrmMessage.Show(message);
                            }
                        }
                        else
                        {

                            if (!string.IsNullOrEmpty(getTime) && Convert.ToDateTime(getTime) > GlobalTimer.GlobalTimer._ServerTime)
                            {
                                if (BiddingDocumentInfoController.Instance.GetBlackLimitFunction() == "01")
                                {
                                    if (biddingDocument.CheckedBlackSupplierStatus == "00")
                                    {
                                        WELRITEC.FrmMessageBox.FrmMessage.ShowModal(biddingDocument.BlackReason);
                                    }
                                    else
                                    {
                                        LimitToBuyDoc();
                                    }
                                }
                                else
                                {
                                    CreatOrderAndPay("01", stageIds.ToString(), goodsType.ToString());
                                }

                            }
                            else
                            {
                                string message = "购买时间已过！";
                                WELRITEC.FrmMessageBox.FrmMessage.Show(message);
                            }
                        }
                    }
                }
                //标书按标段售卖购买
                else if (biddingDocument.PackList != null && biddingDocument.PackList.Count == 1)
                {
                    // This branch and the multi-pack branch below test the deadline against
                    // GlobalTimer._ServerTime, not the local clock.
                    if (!string.IsNullOrEmpty(getTime) && Convert.ToDateTime(getTime) > GlobalTimer.GlobalTimer._ServerTime)
                    {
                        // When the contact-info switch is "01", the service decides whether this
                        // pack needs payment. Its answer is stored in
                        // Common.Consts.ZNLoadPayFormStr and passed to the pay form. An empty
                        // answer stops the purchase only when an error description came back. With
                        // the switch off, the static keeps whatever an earlier call left, and that
                        // value is still passed on.
                        if (BiddingDocumentInfoController.Instance.freeDocumentWriteContactInformation == "01")
                        {
                            //判断需要是否需要支付标书费
                            try
                            {
                                this._messageinfo = new MessageInfo();

                                Common.Consts.ZNLoadPayFormStr = BiddingDocumentInfoController.Instance.JudgeIsNeedPayDocument(biddingDocument.PackList[0].PackId, ref _messageinfo);
                                if (string.IsNullOrEmpty(Common.Consts.ZNLoadPayFormStr) && !string.IsNullOrEmpty(_messageinfo.MessageDesc))
                                {
                                    FrmMessage.ShowModal("请求是否需要支付标书费数据发生错误：" + _messageinfo.MessageDesc);
                                    LogHelper.WriteLog("请求是否需要支付标书费数据发生错误：" + _messageinfo.MessageDesc);
                                    return;
                                }
                            }
                            catch (Exception ex)
                            {
                                Comm.Library.Log.LogHelper.WriteLog("确认是否需要支付标书费发生错误：" + ex.Message, ex);
                                FrmMessage.ShowModal("确认是否需要支付标书费发生错误：" + ex.Message);
                                return;
                            }
                        }

                        //通过标书公告区分竞谈与开标招标在过标、流标的情况下
                        if (biddingDocument.TenderMethod == "04" || biddingDocument.TenderMethod == "09")
                        {
                            //提前购买标书
                            if (biddingDocument.IsCanForward == "01")
                            {
                                BuyByProjectOrPack("00");
                            }
                            else
                            {
                                // Both TenderMethod branches make the same calls. A forward
                                // purchase confirms through BuyByProjectOrPack with "00";
                                // everything else opens the pay form with the pay-need answer.
                                CreatOrderAndPay("00", stageIds.ToString(), goodsType.ToString(), Common.Consts.ZNLoadPayFormStr);
                            }
                        }
                        else
                        {
                            //提前购买标书
                            if (biddingDocument.IsCanForward == "01")
                            {
                                BuyByProjectOrPack("00");
                            }
                            else
                            {
                                CreatOrderAndPay("00", stageIds.ToString(), goodsType.ToString(), Common.Consts.ZNLoadPayFormStr);
                            }
                        }

                    }
                    else
                    {
                        //过标可以购买
                        if (BiddingDocumentInfoController.Instance.GetOverdueCanBuyDocFunction() == "01")
                        {
                            //待评审
                            if (biddingDocument.PackList[0].IsRejected == "01")
                            {
                                // After the deadline, a single pack is still sold when overdue
                                // buying is on and its IsRejected is "01". This call passes sale
                                // method "01" and no pay-need answer.
                                CreatOrderAndPay("01", stageIds.ToString(), goodsType.ToString());
                            }
                            else
                            {
                                string message = "购买时间已过！";
                                WELRITEC.FrmMessageBox.FrmMessage.Show(message);
                            }
                        }
                        else
                        {
                            string message = "购买时间已过！";
                            WELRITEC.FrmMessageBox.FrmMessage.Show(message);
                        }
                    }

                }
                //标书按包件售卖购买
                else
                {
                    // Several packs sold separately: the chooser opens with ToPay as its button
                    // text and SoldByStage's result as its third argument, where AddCarByPack
                    // passes false. Selections arrive in CtrlPackBackground_ChooseClick.
                    if (!string.IsNullOrEmpty(getTime) && Convert.ToDateTime(getTime) > GlobalTimer.GlobalTimer._ServerTime)
                    {
                        pnlMainParent = this.Parent.Parent.Parent.Parent.Parent.Parent;

                        Control[] findCtrlPackBackground = pnlMainParent.Controls.Find("CtrlPackBackground", true);

                        if (findCtrlPackBackground.Length > 0 && findCtrlPackBackground != null)
                        {
                            foreach (Control ctrl in findCtrlPackBackground)
                            {
                                pnlMainParent.Controls.Remove(ctrl);
                                ctrl.Dispose();
                            }
                        }

                        foreach (PackInfo packInfo in biddingDocument.PackList)
                        {
                            packInfo.ChoosePackCheckBoxState = false;

                            if (!string.IsNullOrEmpty(packInfo.PackPrice) && Convert.ToDecimal(packInfo.PackPrice) > 0)
                            {
                                packInfo.ChoosePackPrice = packInfo.PackPrice + Common.Consts.PriceUnitStr(packInfo.BidPriceUnit);
                                packInfo.ChoosePackPriceFontColor = Color.FromArgb(255, 102, 0);
                            }
                            else
                            {
                                packInfo.ChoosePackStateDescription = FormBaseConsts.FreeStr;
                                packInfo.ChoosePackPrice = "";
                                packInfo.ChoosePackStateDescriptionFontColor = Color.FromArgb(73, 172, 30);
                                continue;
                            }



                            switch (packInfo.PayStatus)
                            {
                                case "00":
                                    //待缴费状态
                                    packInfo.ChoosePackStateDescription = packInfo.ChoosePackPrice;
                                    packInfo.ChoosePackPrice = ""; //标价同时为状态信息，既价格，又是支付状态，显示时按照价格显示为精英黄色,参与支付后变成绿色
                                    packInfo.ChoosePackStateDescriptionFontColor = Color.FromArgb(255, 102, 0);
                                    packInfo.ChoosePackIsShowCheckBox = true; //全部显示为true,待缴费状态下的可选择（既显示checkbox）
                                    break;
                                case "01"://购物车功能开关未开时待下单一起显示：缴费金额状态
                                    // Unlike the add-to-cart chooser, packs already in the cart
                                    // ("01") keep a checkbox here, so they can be paid now.
                                    if (!BiddingDocumentInfoController.Instance.GetAppSettingsHasShoppingCart())
                                    {
                                        packInfo.ChoosePackStateDescription = packInfo.ChoosePackPrice;
                                        packInfo.ChoosePackPrice = ""; //标价同时为状态信息，既价格，又是支付状态，显示时按照价格显示为精英黄色,参与支付后变成绿色
                                        packInfo.ChoosePackStateDescriptionFontColor = Color.FromArgb(255, 102, 0);
                                        packInfo.ChoosePackIsShowCheckBox = true; //全部显示为true,待缴费状态下的可选择（既显示checkbox）

                                        break;
                                    }
                                    packInfo.ChoosePackStateDescription = FormBaseConsts.AddStr;
                                    packInfo.ChoosePackStateDescriptionFontColor = Color.FromArgb(73, 172, 30);
                                    packInfo.ChoosePackIsShowCheckBox = true;
                                    break;
                                case "02":
                                    //下单待支付状态
                                    packInfo.ChoosePackStateDescription = FormBaseConsts.OrderStr;
                                    packInfo.ChoosePackStateDescriptionFontColor = Color.FromArgb(73, 172, 30);
                                    packInfo.ChoosePackIsShowCheckBox = false;
                                    break;
                                case "03":
                                    //已支付状态
                                    packInfo.ChoosePackStateDescription = FormBaseConsts.BuyStr;
                                    packInfo.ChoosePackStateDescriptionFontColor = Color.FromArgb(73, 172, 30);
                                    packInfo.ChoosePackIsShowCheckBox = false;
                                    break;
                                default:
                                    //默认可选择状态
                                    packInfo.ChoosePackIsShowCheckBox = true;
                                    break;
                            }
                        }
                        ctrlPackBackground = new FormBase.ChoosePackPay.CtrlPackBackground();
                        ctrlPackBackground.ChooseClick -= new CtrlPackBackground.AddPayChooseClickHandle(CtrlPackBackground_ChooseClick);
                        ctrlPackBackground.ChooseClick += new CtrlPackBackground.AddPayChooseClickHandle(CtrlPackBackground_ChooseClick);
                        ctrlPackBackground.Init(biddingDocument.PackList, FormBaseConsts.ButtonText.ToPay, BiddingDocumentInfoController.Instance.SoldByStage());
                        ctrlPackBackground.Visible = true;
                        ctrlPackBackground.Location = pnlMainParent.PointToClient(new Point(MousePosition.X, MousePosition.Y - 530));
                        pnlMainParent.Controls.Add(ctrlPackBackground);
                        ctrlPackBackground.BringToFront();
                    }
                    else
                    {
                        //过标可以购买
                        if (BiddingDocumentInfoController.Instance.GetOverdueCanBuyDocFunction() == "01")
                        {
                            //待评审
                            if (biddingDocument.PackList[0].IsRejected == "01")
                            {
                                // Past the deadline, the same chooser opens only when overdue
                                // buying is on and the first pack's IsRejected is "01". Each
                                // selected pack is then checked again in
                                // CtrlPackBackground_ChooseClick.
                                pnlMainParent = this.Parent.Parent.Parent.Parent.Parent.Parent;

                                Control[] findCtrlPackBackground = pnlMainParent.Controls.Find("CtrlPackBackground", true);

                                if (findCtrlPackBackground.Length > 0 && findCtrlPackBackground != null)
                                {
                                    foreach (Control ctrl in findCtrlPackBackground)
                                    {
                                        pnlMainParent.Controls.Remove(ctrl);
                                        ctrl.Dispose();
                                    }
                                }

                                foreach (PackInfo packInfo in biddingDocument.PackList)
                                {
                                    packInfo.ChoosePackCheckBoxState = false;

                                    if (!string.IsNullOrEmpty(packInfo.PackPrice) && Convert.ToDecimal(packInfo.PackPrice) > 0)
                                    {
                                        packInfo.ChoosePackPrice = packInfo.PackPrice + Common.Consts.PriceUnitStr(packInfo.BidPriceUnit);
                                        packInfo.ChoosePackPriceFontColor = Color.FromArgb(255, 102, 0);
                                    }
                                    else
                                    {
                                        packInfo.ChoosePackStateDescription = FormBaseConsts.FreeStr;
                                        packInfo.ChoosePackPrice = "";
                                        packInfo.ChoosePackStateDescriptionFontColor = Color.FromArgb(73, 172, 30);
                                        continue;
                                    }



                                    switch (packInfo.PayStatus)
                                    {
                                        case "00":
                                            //待缴费状态
                                            packInfo.ChoosePackStateDescription = packInfo.ChoosePackPrice;
                                            packInfo.ChoosePackPrice = ""; //标价同时为状态信息，既价格，又是支付状态，显示时按照价格显示为精英黄色,参与支付后变成绿色
                                            packInfo.ChoosePackStateDescriptionFontColor = Color.FromArgb(255, 102, 0);
                                            packInfo.ChoosePackIsShowCheckBox = true; //全部显示为true,待缴费状态下的可选择（既显示checkbox）
                                            break;
                                        case "01":
                                            //已添加待下单状态
                                            if (!BiddingDocumentInfoController.Instance.GetAppSettingsHasShoppingCart())
                                            {
                                                packInfo.ChoosePackStateDescription = packInfo.ChoosePackPrice;
                                                packInfo.ChoosePackPrice = ""; //标价同时为状态信息，既价格，又是支付状态，显示时按照价格显示为精英黄色,参与支付后变成绿色
                                                packInfo.ChoosePackStateDescriptionFontColor = Color.FromArgb(255, 102, 0);
                                                packInfo.ChoosePackIsShowCheckBox = true; //全部显示为true,待缴费状态下的可选择（既显示checkbox）

                                                break;
                                            }
                                            packInfo.ChoosePackStateDescription = FormBaseConsts.AddStr;
                                            packInfo.ChoosePackStateDescriptionFontColor = Color.FromArgb(73, 172, 30);
                                            packInfo.ChoosePackIsShowCheckBox = true;
                                            break;
                                        case "02":
                                            //下单待支付状态
                                            packInfo.ChoosePackStateDescription = FormBaseConsts.OrderStr;
                                            packInfo.ChoosePackStateDescriptionFontColor = Color.FromArgb(73, 172, 30);
                                            packInfo.ChoosePackIsShowCheckBox = false;
                                            break;
                                        case "03":
                                            //已支付状态
                                            packInfo.ChoosePackStateDescription = FormBaseConsts.BuyStr;
                                            packInfo.ChoosePackStateDescriptionFontColor = Color.FromArgb(73, 172, 30);
                                            packInfo.ChoosePackIsShowCheckBox = false;
                                            break;
                                        default:
                                            //默认可选择状态
                                            packInfo.ChoosePackIsShowCheckBox = true;
                                            break;
                                    }
                                }
                                ctrlPackBackground = new FormBase.ChoosePackPay.CtrlPackBackground();
                                ctrlPackBackground.ChooseClick -= new CtrlPackBackground.AddPayChooseClickHandle(CtrlPackBackground_ChooseClick);
                                ctrlPackBackground.ChooseClick += new CtrlPackBackground.AddPayChooseClickHandle(CtrlPackBackground_ChooseClick);
                                ctrlPackBackground.Init(biddingDocument.PackList, FormBaseConsts.ButtonText.ToPay, BiddingDocumentInfoController.Instance.SoldByStage());
                                ctrlPackBackground.Visible = true;
                                ctrlPackBackground.Location = pnlMainParent.PointToClient(new Point(MousePosition.X, MousePosition.Y - 530));
                                pnlMainParent.Controls.Add(ctrlPackBackground);
                                ctrlPackBackground.BringToFront();
                            }
                            else
                            {
                                string message = "购买时间已过！";
                                WELRITEC.FrmMessageBox.FrmMessage.Show(message);
                            }
                        }
                        else
                        {
                            string message = "购买时间已过！";
                            WELRITEC.FrmMessageBox.FrmMessage.Show(message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 标段选择弹出框回调
        /// </summary>
        /// <param name="packInfos"></param>
        private void CtrlPackBackground_ChooseClick(List<PackInfo> packInfos)
        {
            // Hides, detaches and disposes the popup before handling the choice, so an empty
            // selection also closes it.
            ctrlPackBackground.Visible = false;
            ctrlPackBackground.Parent.Controls.Remove(ctrlPackBackground);
            if (ctrlPackBackground != null)
            {
                ctrlPackBackground.Dispose();
            }
            if (packInfos != null && packInfos.Count > 0)
            {
                // These local builders shadow the fields of the same name, so BuyByProjectOrPack
                // and LimitToBuyDoc never see these values. Goods here start with the literal
                // "00".
                StringBuilder stageIds = new StringBuilder("");

                StringBuilder goodsType = new StringBuilder();

                goodsType.Append("00");

                foreach (PackInfo packInfo in packInfos)
                {
                    stageIds.Append(packInfo.StageId);
                    stageIds.Append(",");
                }

                if (BiddingDocumentInfoController.Instance.GetAppSettingsServiceFee())
                {
                    // The service-fee decision uses the first selected pack with a non-empty
                    // IsSaleBidServicefee and applies the same two tests as lblBuyNow_Click.
                    PackInfo findPack = packInfos.Find(x => !string.IsNullOrEmpty(x.IsSaleBidServicefee));
                    if (findPack != null)
                    {
                        if (!string.IsNullOrEmpty(findPack.IsSaleBidServicefee) && findPack.IsSaleBidServicefee.Equals("01"))
                        {
                            if (!string.IsNullOrEmpty(findPack.HasPayBidServiceFee) && !findPack.HasPayBidServiceFee.Equals("01"))
                            {
                                goodsType.Append(",");
                                goodsType.Append(ShoppingCartAndOrder.Consts.BidServiceFee);
                            }
                        }
                    }
                }

                // With overdue buying on, the whole selection is refused if any pack has
                // IsRejected "00" and an end time before server time; the message names that pack
                // as "[PackNo]PackName". A malformed end time makes Convert.ToDateTime throw, and
                // this method has no catch.
                if (BiddingDocumentInfoController.Instance.GetOverdueCanBuyDocFunction() == "01")
                {
                    //当待购标段列表中有已过获取标书费时间又设置为不可购买的标段,提示并返回
                    PackInfo findPack = packInfos.Find(x => x.IsRejected == "00"
                        && Convert.ToDateTime(x.TenderDocumentReceiveEndTime) < GlobalTimer.GlobalTimer._ServerTime);
                    if (findPack != null)
                    {
                        string message = "购买时间已过！请重新选择！";
                        FrmMessageBox.FrmMessage.Show("[" + findPack.PackNo + "]" + findPack.PackName + message);
                        return;
                    }
                }

                // The trailing comma is removed only here, after the checks, and the pay form
                // opens with sale method "00". Removing the handler before adding it keeps a
                // single subscription however many times the user pays from the chooser.
                if (stageIds.ToString() != "")
                {
                    stageIds = stageIds.Replace(",", "", stageIds.Length - 1, 1);
                    CreatOrderAndPay("00", stageIds.ToString(), goodsType.ToString());
                    WELRITEC.ShoppingCartAndOrder.ShoppingCartController.GetMainController().ShoppingCartGoodsChangedEvent -= new ShoppingCartController.ShoppingCartGoodsChanged(this.FrmMain_ShoppingCarGoodsChangedEvent);
                    WELRITEC.ShoppingCartAndOrder.ShoppingCartController.GetMainController().ShoppingCartGoodsChangedEvent += new ShoppingCartController.ShoppingCartGoodsChanged(this.FrmMain_ShoppingCarGoodsChangedEvent);
                }
            }
        }

        private void CtrlPackBackground_PayClick(string packIds, string goodsType)
        {
            CreatOrderAndPay("00", packIds, goodsType);
        }

        /// <summary>
        /// 弹框获取页面数据
        /// </summary>
        private void CreatOrderAndPay(string saleMethod, string stageIds, string goodsType)
        {
            // Failures are only logged, and the user sees no message. This overload passes an
            // empty last argument to LoadPayInfoFrm, unlike the four-argument one.
            try
            {
                Common.Consts.ShoppingCartOrder.LoadPayInfoFrm(biddingDocument.TenderNoNumber, biddingDocument.TenderId, stageIds, saleMethod, goodsType, "WELRITEC.HomePage","","");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("首页——标书费购买失败！" + ex.Message, ex);
            }
        }

        /// <summary>
        /// 弹框获取页面数据
        /// </summary>
        private void CreatOrderAndPay(string saleMethod, string stageIds, string goodsType,string isNeedPayDocumentPrice)
        {
            try
            {
                // Same as the three-argument overload, but forwards isNeedPayDocumentPrice as the
                // last argument; only the single-pack branch of lblBuyNow_Click uses it.
                Common.Consts.ShoppingCartOrder.LoadPayInfoFrm(biddingDocument.TenderNoNumber, biddingDocument.TenderId, stageIds, saleMethod, goodsType, "WELRITEC.HomePage", "", isNeedPayDocumentPrice);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("首页——标书费购买失败！" + ex.Message, ex);
            }
        }

        private void Instance_CallbackRefData(string appName)
        {
            // Refreshes only for "WELRITEC.HomePage" or "WELRITEC.BiddingDocumentInfoV2". A null
            // appName matches neither.
            if ((!string.IsNullOrEmpty(appName) && appName.Equals("WELRITEC.HomePage")) || "WELRITEC.BiddingDocumentInfoV2".Equals(appName))
            {
                if (this.CallbackMessage != null)
                {
                    this.CallbackMessage();
                }
            }
        }

        #region 属性

        /// <summary>
        /// Plain get and set with no side effects. Assigning a new document does not redraw the
        /// card until Init runs again.
        /// </summary>
        public BiddingDocument BiddingDocument
        {
            get { return biddingDocument; }
            set { biddingDocument = value; }
        }

        /// <summary>
        /// Calls GetIMemberShip on every read; nothing is cached on the item.
        /// </summary>
        public static IMemberShip MembershipApp
        {
            get { return Membership.Membership.GetIMemberShip(); }
        }

        #endregion

        /// <summary>
        /// 已加入购物车
        /// </summary>
        private void lblAddCartOver_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 购物车中购物车下单之后执行，当购物车使用发出消息后，在首页中弹出的购物车购物车item状态改变
        /// </summary>
        private void FrmMain_ShoppingCarGoodsChangedEvent(int count)
        {
            // Invoke runs the flag update on the thread that owns this control and blocks until it
            // finishes. It throws if the control's handle has not been created. The count argument
            // is not read.
            MethodInvoker invoker = new MethodInvoker(() =>
            {
                ShoppingCartController.GetMainController().IsNeedRefreshShoppingCar = true;
            });
            this.Invoke(invoker);
        }

        #region 标书变更事件
        /// <summary>
        /// Acts only when HasChange is "01". It shows the shared CtrlShowChangedPacks singleton
        /// with this document's packs and mode "01", inside the form's pnlMain. The main-panel
        /// hover uses the same singleton with mode "00".
        /// </summary>
        private void pnlBidDocumentChanged_MouseEnter(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(biddingDocument.HasChange))
            {
            }
            else if (!biddingDocument.HasChange.Equals("01"))
            {

            }
            else
            {
                if (CtrlShowChangedPacks.Instance.Visible)
                {
                    CtrlShowChangedPacks.Instance.Init(biddingDocument.PackList, "01");
                }

                // Searches only the direct children of the parent form. If no pnlMain exists,
                // controlsParent stays null and the rectangle conversion below throws.
                Control[] Findcontrols = this.ParentForm.Controls.Find("pnlMain", false);

                Control controlsParent = null;

                if (Findcontrols != null && Findcontrols.Length > 0)
                {
                    controlsParent = Findcontrols[0];
                }

                CtrlShowChangedPacks.Instance.Init(biddingDocument.PackList, "01");

                // RectangleToClient gives the host's client area in this item's coordinates, so
                // the absolute X and Y are the item's offset inside the host when the host lies up
                // and to the left of it. Example: offset (300, 400), item width 167 and popup
                // height 200 give x = 300+167-10 = 457 and y = 400-200-10 = 190, just right of and
                // above the item.
                Rectangle rect = this.RectangleToClient(controlsParent.ClientRectangle);

                int x = Math.Abs(rect.X) + this.Width-10;
                int y = Math.Abs(rect.Y) - CtrlShowChangedPacks.Instance.Height - 10;

                // Flips the popup to the left when the room to the right of the item is no wider
                // than the popup. Example: host width 1000, item at X 850 and width 167 leave -17,
                // so x becomes 850 minus the popup width plus 10.
                if (controlsParent.Size.Width - this.Location.X - this.Size.Width <= CtrlShowChangedPacks.Instance.Size.Width)
                {
                    x = this.Location.X - CtrlShowChangedPacks.Instance.Size.Width + 10;
                }

                CtrlShowChangedPacks.Instance.Location = new System.Drawing.Point(x ,y);

                // The singleton is added to the host only once; later hovers just move and
                // re-initialise it.
                if (!controlsParent.Controls.Contains(CtrlShowChangedPacks.Instance))
                {
                    controlsParent.Controls.Add(CtrlShowChangedPacks.Instance);
                }

                CtrlShowChangedPacks.Instance.BringToFront();
                CtrlShowChangedPacks.Instance.Visible = true;
            }
        }

        private void pnlBidDocumentChanged_MouseLeave(object sender, EventArgs e)
        {
            // Hides the popup unless the cursor, in screen coordinates, is still inside the badge.
            Rectangle bidDocumentChangedRectangle = picBoxChanged.RectangleToScreen(picBoxChanged.ClientRectangle);

            bool flag = false;

            if (bidDocumentChangedRectangle.Contains(Control.MousePosition))
            {
                flag = true;   
            }
            if (!flag)
            {
                CtrlShowChangedPacks.Instance.Visible = false;
            }
        }

        private void pnlBidDocument_MouseEnter(object sender, EventArgs e)
        {
            // Hints are off only when the setting reads "false" in any letter case; every other
            // value, including empty, leaves them on.
            string isShowBidDocumentHint = SettingConfig.SystemConfigManager().GetIsShowDocumentHintList();

            //如果是0就不进入方法体内部
            if (isShowBidDocumentHint.ToLower() == "false")
            {

            }
            else
            {

                Rectangle bidDocumentRectangle = pnlMain.RectangleToScreen(pnlMain.ClientRectangle);

                Rectangle titleNameRectangle = lblTitleName.RectangleToScreen(lblTitleName.ClientRectangle);

                Rectangle tenderNoRectangle = lblTenderNo.RectangleToScreen(lblTenderNo.ClientRectangle);

                Rectangle canDocTypeRectangle = lblTextBidding.RectangleToScreen(lblTextBidding.ClientRectangle);

                Rectangle bidDocumentChangedRectangle = picBoxChanged.RectangleToScreen(picBoxChanged.ClientRectangle);

                bool flag = false;

                if (!(!bidDocumentRectangle.Contains(this.PointToClient(MousePosition)) &&
                    !titleNameRectangle.Contains(Control.MousePosition) &&
                    !tenderNoRectangle.Contains(Control.MousePosition)) ||
                    canDocTypeRectangle.Contains(Control.MousePosition) && !bidDocumentChangedRectangle.Contains(Control.MousePosition))
                        return;
                if (!flag)
                {
                    CtrlShowChangedPacks.Instance.Visible = false;
                }
                if (CtrlShowChangedPacks.Instance.Visible)
                {
                    CtrlShowChangedPacks.Instance.Init(biddingDocument.PackList, "00");
                }

                // From here the placement mirrors the badge handler, but the popup is initialised
                // with mode "00".
                Control[] Findcontrols = this.ParentForm.Controls.Find("pnlMain", false);

                Control controlsParent = null;

                if (Findcontrols != null && Findcontrols.Length > 0)
                {
                    controlsParent = Findcontrols[0];
                }

                CtrlShowChangedPacks.Instance.Init(biddingDocument.PackList, "00");

                Rectangle rect = this.RectangleToClient(controlsParent.ClientRectangle);

                int x = Math.Abs(rect.X) + this.Width - 10;
                int y = Math.Abs(rect.Y) - CtrlShowChangedPacks.Instance.Height - 10;

                if (controlsParent.Size.Width - this.Location.X - this.Size.Width <= CtrlShowChangedPacks.Instance.Size.Width)
                {
                    x = this.Location.X - CtrlShowChangedPacks.Instance.Size.Width + 10;
                }

                CtrlShowChangedPacks.Instance.Location = new System.Drawing.Point(x, y);

                if (!controlsParent.Controls.Contains(CtrlShowChangedPacks.Instance))
                {
                    controlsParent.Controls.Add(CtrlShowChangedPacks.Instance);
                }

                CtrlShowChangedPacks.Instance.BringToFront();
                CtrlShowChangedPacks.Instance.Visible = true;
            }
        }

        /// <summary>
        /// 鼠标离开招标文件面板
        /// </summary>
        private void pnlBidDocument_MouseLeave(object sender, EventArgs e)
        {
            string isShowBidDocumentHint = SettingConfig.SystemConfigManager().GetIsShowDocumentHintList();

            //如果是0就不进入方法体内部
            if (isShowBidDocumentHint.ToLower() == "false")
            {

            }
            else
            {
                Rectangle bidDocumentRectangle = pnlMain.RectangleToScreen(pnlMain.ClientRectangle);

                Rectangle titleNameRectangle = lblTitleName.RectangleToScreen(lblTitleName.ClientRectangle);

                Rectangle tenderNoRectangle = lblTenderNo.RectangleToScreen(lblTenderNo.ClientRectangle);

                Rectangle canDocTypeRectangle = lblTextBidding.RectangleToScreen(lblTextBidding.ClientRectangle);

                Rectangle bidDocumentChangedRectangle = picBoxChanged.RectangleToScreen(picBoxChanged.ClientRectangle);

                bool flag = false;

                // && binds tighter than ||, so the badge exclusion applies only to the type-label
                // test. The popup stays while the cursor is over the panel, title or tender
                // number, or over the type label outside the badge; otherwise it hides.
                if (bidDocumentRectangle.Contains(Control.MousePosition) ||
                    titleNameRectangle.Contains(Control.MousePosition) ||
                    tenderNoRectangle.Contains(Control.MousePosition) || 
                    canDocTypeRectangle.Contains(Control.MousePosition) && !bidDocumentChangedRectangle.Contains(Control.MousePosition))
                {
                    flag = true;
                }

                if (!flag)
                {
                    CtrlShowChangedPacks.Instance.Visible = false;
                }
            }
        }
        #endregion

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer container and the cart subscription; child controls go through base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Detaches from the main cart controller's event, so that controller no longer keeps
            // this item reachable. Removing a handler that was never added has no effect.
            if (disposing)
            {
                WELRITEC.ShoppingCartAndOrder.ShoppingCartController.GetMainController().ShoppingCartGoodsChangedEvent -= new ShoppingCartController.ShoppingCartGoodsChanged(this.FrmMain_ShoppingCarGoodsChangedEvent);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// pnlMain, 162 pixels square, sits at the top and holds the title, tender number, type
        /// label and change badge. The price is at y=166. Add-to-cart, buy-now and four status
        /// badges all sit at y=188 and overlap, which is why the state methods toggle visibility
        /// and call BringToFront. The countdown row is at y=225.
        /// </summary>
        private void InitializeComponent()
        {
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle1 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle2 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle3 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle4 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle5 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle6 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle7 = new Comm.Controls.VCL.TBorderRenderStyle();
            Comm.Controls.VCL.TBorderRenderStyle tBorderRenderStyle8 = new Comm.Controls.VCL.TBorderRenderStyle();
            this.lblTextGet = new Comm.Controls.VCL.LabelRound();
            this.lblPrice = new Comm.Controls.VCL.LabelRound();
            this.lblTextDate = new Comm.Controls.VCL.LabelRound();
            this.lblTextHour = new Comm.Controls.VCL.LabelRound();
            this.lblTextMinute = new Comm.Controls.VCL.LabelRound();
            this.lblDate = new Comm.Controls.VCL.LabelRound();
            this.lblHour = new Comm.Controls.VCL.LabelRound();
            this.lblMinute = new Comm.Controls.VCL.LabelRound();
            this.lblAddCar = new Comm.Controls.VCL.LabelRound();
            this.lblBuyNow = new Comm.Controls.VCL.LabelRound();
            this.lblFree = new Comm.Controls.VCL.LabelRound();
            this.lblBuyOver = new Comm.Controls.VCL.LabelRound();
            this.pnlMain = new Comm.Controls.VCL.PanelEx();
            this.picBoxChanged = new System.Windows.Forms.PictureBox();
            this.lblTextBidding = new Comm.Controls.VCL.LabelRound();
            this.lblTenderNo = new Comm.Controls.VCL.LabelRound();
            this.lblTitleName = new Comm.Controls.VCL.LabelRound();
            this.lblAddCartOver = new Comm.Controls.VCL.LabelRound();
            this.lblOrderOver = new Comm.Controls.VCL.LabelRound();
            this.panelEx1 = new Comm.Controls.VCL.PanelEx();
            this.panelEx7 = new Comm.Controls.VCL.PanelEx();
            this.panelEx6 = new Comm.Controls.VCL.PanelEx();
            this.panelEx5 = new Comm.Controls.VCL.PanelEx();
            this.panelEx4 = new Comm.Controls.VCL.PanelEx();
            this.panelEx3 = new Comm.Controls.VCL.PanelEx();
            this.panelEx2 = new Comm.Controls.VCL.PanelEx();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxChanged)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.panelEx7.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTextGet
            // 
            this.lblTextGet.BackColor = System.Drawing.SystemColors.Window;
            this.lblTextGet.BorderColor = System.Drawing.SystemColors.Window;
            this.lblTextGet.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTextGet.ForeColor = System.Drawing.Color.Gray;
            this.lblTextGet.Location = new System.Drawing.Point(2, 224);
            this.lblTextGet.Name = "lblTextGet";
            this.lblTextGet.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblTextGet.Size = new System.Drawing.Size(51, 19);
            this.lblTextGet.TabIndex = 3;
            this.lblTextGet.Text = "剩余：";
            this.lblTextGet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPrice
            // 
            this.lblPrice.BackColor = System.Drawing.SystemColors.Window;
            this.lblPrice.BorderColor = System.Drawing.SystemColors.Window;
            this.lblPrice.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblPrice.ForeColor = System.Drawing.Color.FromArgb(233, 62, 70);
            this.lblPrice.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPrice.Location = new System.Drawing.Point(4, 166);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblPrice.Size = new System.Drawing.Size(157, 19);
            this.lblPrice.TabIndex = 3;
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTextDate
            // 
            this.lblTextDate.AutoSize = true;
            this.lblTextDate.BackColor = System.Drawing.SystemColors.Window;
            this.lblTextDate.BorderColor = System.Drawing.SystemColors.Window;
            this.lblTextDate.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblTextDate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTextDate.ForeColor = System.Drawing.Color.Gray;
            this.lblTextDate.Location = new System.Drawing.Point(0, 0);
            this.lblTextDate.Name = "lblTextDate";
            this.lblTextDate.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblTextDate.Size = new System.Drawing.Size(20, 17);
            this.lblTextDate.TabIndex = 3;
            this.lblTextDate.Text = "天";
            this.lblTextDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTextHour
            // 
            this.lblTextHour.AutoSize = true;
            this.lblTextHour.BackColor = System.Drawing.SystemColors.Window;
            this.lblTextHour.BorderColor = System.Drawing.SystemColors.Window;
            this.lblTextHour.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblTextHour.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTextHour.ForeColor = System.Drawing.Color.Gray;
            this.lblTextHour.Location = new System.Drawing.Point(0, 0);
            this.lblTextHour.Name = "lblTextHour";
            this.lblTextHour.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblTextHour.Size = new System.Drawing.Size(20, 17);
            this.lblTextHour.TabIndex = 3;
            this.lblTextHour.Text = "时";
            this.lblTextHour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTextMinute
            // 
            this.lblTextMinute.AutoSize = true;
            this.lblTextMinute.BackColor = System.Drawing.SystemColors.Window;
            this.lblTextMinute.BorderColor = System.Drawing.SystemColors.Window;
            this.lblTextMinute.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblTextMinute.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTextMinute.ForeColor = System.Drawing.Color.Gray;
            this.lblTextMinute.Location = new System.Drawing.Point(0, 0);
            this.lblTextMinute.Name = "lblTextMinute";
            this.lblTextMinute.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblTextMinute.Size = new System.Drawing.Size(20, 17);
            this.lblTextMinute.TabIndex = 3;
            this.lblTextMinute.Text = "分";
            this.lblTextMinute.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.BackColor = System.Drawing.SystemColors.Window;
            this.lblDate.BorderColor = System.Drawing.SystemColors.Window;
            this.lblDate.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblDate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblDate.ForeColor = System.Drawing.Color.FromArgb(233, 62, 70);
            this.lblDate.Location = new System.Drawing.Point(6, 0);
            this.lblDate.Name = "lblDate";
            this.lblDate.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblDate.Size = new System.Drawing.Size(22, 17);
            this.lblDate.TabIndex = 3;
            this.lblDate.Text = "00";
            this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHour
            // 
            this.lblHour.AutoSize = true;
            this.lblHour.BackColor = System.Drawing.SystemColors.Window;
            this.lblHour.BorderColor = System.Drawing.SystemColors.Window;
            this.lblHour.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblHour.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblHour.ForeColor = System.Drawing.Color.FromArgb(233, 62, 70);
            this.lblHour.Location = new System.Drawing.Point(-2, 0);
            this.lblHour.Name = "lblHour";
            this.lblHour.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblHour.Size = new System.Drawing.Size(22, 17);
            this.lblHour.TabIndex = 4;
            this.lblHour.Text = "00";
            this.lblHour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMinute
            // 
            this.lblMinute.AutoSize = true;
            this.lblMinute.BackColor = System.Drawing.SystemColors.Window;
            this.lblMinute.BorderColor = System.Drawing.SystemColors.Window;
            this.lblMinute.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblMinute.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMinute.ForeColor = System.Drawing.Color.FromArgb(233, 62, 70);
            this.lblMinute.Location = new System.Drawing.Point(-2, 0);
            this.lblMinute.Name = "lblMinute";
            this.lblMinute.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblMinute.Size = new System.Drawing.Size(22, 17);
            this.lblMinute.TabIndex = 5;
            this.lblMinute.Text = "00";
            this.lblMinute.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAddCar
            // 
            this.lblAddCar.BackColor = System.Drawing.SystemColors.Window;
            this.lblAddCar.BorderColor = System.Drawing.Color.FromArgb(215, 220, 226);
            this.lblAddCar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblAddCar.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAddCar.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblAddCar.Location = new System.Drawing.Point(2, 188);
            this.lblAddCar.Name = "lblAddCar";
            this.lblAddCar.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblAddCar.Size = new System.Drawing.Size(84, 30);
            this.lblAddCar.TabIndex = 3;
            this.lblAddCar.Text = "加入购物车";
            this.lblAddCar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAddCar.Click += new System.EventHandler(this.lblAddCar_Click);
            // 
            // lblBuyNow
            // 
            this.lblBuyNow.BackColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.lblBuyNow.BorderColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.lblBuyNow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBuyNow.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBuyNow.ForeColor = System.Drawing.SystemColors.Window;
            this.lblBuyNow.Location = new System.Drawing.Point(86, 188);
            this.lblBuyNow.Name = "lblBuyNow";
            this.lblBuyNow.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblBuyNow.Size = new System.Drawing.Size(75, 30);
            this.lblBuyNow.TabIndex = 3;
            this.lblBuyNow.Text = "立即购买";
            this.lblBuyNow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBuyNow.Click += new System.EventHandler(this.lblBuyNow_Click);
            // 
            // lblFree
            // 
            this.lblFree.BackColor = System.Drawing.Color.FromArgb(230, 240, 254);
            this.lblFree.BorderColor = System.Drawing.Color.FromArgb(230, 240, 254);
            this.lblFree.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblFree.ForeColor = System.Drawing.Color.FromArgb(18, 67, 133);
            this.lblFree.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblFree.Location = new System.Drawing.Point(0, 188);
            this.lblFree.Name = "lblFree";
            this.lblFree.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblFree.Size = new System.Drawing.Size(162, 30);
            this.lblFree.TabIndex = 12;
            this.lblFree.Text = "免费标书";
            this.lblFree.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFree.Visible = false;
            // 
            // lblBuyOver
            // 
            this.lblBuyOver.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.lblBuyOver.BorderColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.lblBuyOver.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblBuyOver.ForeColor = System.Drawing.Color.FromArgb(73, 172, 30);
            this.lblBuyOver.Image = Properties.Resources.BuyOver;
            this.lblBuyOver.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBuyOver.Location = new System.Drawing.Point(0, 188);
            this.lblBuyOver.Name = "lblBuyOver";
            this.lblBuyOver.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblBuyOver.Size = new System.Drawing.Size(162, 30);
            this.lblBuyOver.TabIndex = 8;
            this.lblBuyOver.Text = "    已购买";
            this.lblBuyOver.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBuyOver.Visible = false;
            // 
            // pnlMain
            // 
            this.pnlMain.BackgroundImage = Properties.Resources.biaoShuBeiJing;
            this.pnlMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            tBorderRenderStyle1.LineColor = System.Drawing.SystemColors.Window;
            tBorderRenderStyle1.LineWidth = 0F;
            this.pnlMain.BorderRenderStyle = tBorderRenderStyle1;
            this.pnlMain.Controls.Add(this.picBoxChanged);
            this.pnlMain.Controls.Add(this.lblTextBidding);
            this.pnlMain.Controls.Add(this.lblTenderNo);
            this.pnlMain.Controls.Add(this.lblTitleName);
            this.pnlMain.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlMain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(162, 162);
            this.pnlMain.TabIndex = 6;
            this.pnlMain.Click += new System.EventHandler(this.lblTitleName_Click);
            this.pnlMain.MouseEnter += new System.EventHandler(this.pnlBidDocument_MouseEnter);
            this.pnlMain.MouseLeave += new System.EventHandler(this.pnlBidDocument_MouseLeave);
            // 
            // picBoxChanged
            // 
            this.picBoxChanged.Image = Properties.Resources.HaveChanged;
            this.picBoxChanged.Location = new System.Drawing.Point(124, 124);
            this.picBoxChanged.Name = "picBoxChanged";
            this.picBoxChanged.Size = new System.Drawing.Size(37, 37);
            this.picBoxChanged.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picBoxChanged.TabIndex = 15;
            this.picBoxChanged.TabStop = false;
            this.picBoxChanged.Visible = false;
            this.picBoxChanged.MouseEnter += new System.EventHandler(this.pnlBidDocumentChanged_MouseEnter);
            this.picBoxChanged.MouseLeave += new System.EventHandler(this.pnlBidDocumentChanged_MouseLeave);
            // 
            // lblTextBidding
            // 
            this.lblTextBidding.BackColor = System.Drawing.Color.FromArgb(245, 250, 254);
            this.lblTextBidding.BorderColor = System.Drawing.Color.FromArgb(245, 250, 254);
            this.lblTextBidding.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTextBidding.ForeColor = System.Drawing.Color.FromArgb(118, 150, 176);
            this.lblTextBidding.Location = new System.Drawing.Point(34, 123);
            this.lblTextBidding.Name = "lblTextBidding";
            this.lblTextBidding.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblTextBidding.Size = new System.Drawing.Size(93, 20);
            this.lblTextBidding.TabIndex = 3;
            this.lblTextBidding.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTextBidding.Click += new System.EventHandler(this.lblTitleName_Click);
            this.lblTextBidding.MouseEnter += new System.EventHandler(this.pnlBidDocument_MouseEnter);
            this.lblTextBidding.MouseLeave += new System.EventHandler(this.pnlBidDocument_MouseLeave);
            // 
            // lblTenderNo
            // 
            this.lblTenderNo.AutoEllipsis = true;
            this.lblTenderNo.BackColor = System.Drawing.Color.FromArgb(245, 250, 254);
            this.lblTenderNo.BorderColor = System.Drawing.Color.FromArgb(245, 250, 254);
            this.lblTenderNo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTenderNo.Location = new System.Drawing.Point(25, 89);
            this.lblTenderNo.Name = "lblTenderNo";
            this.lblTenderNo.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblTenderNo.Size = new System.Drawing.Size(113, 21);
            this.lblTenderNo.TabIndex = 1;
            this.lblTenderNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTenderNo.Click += new System.EventHandler(this.lblTitleName_Click);
            this.lblTenderNo.MouseEnter += new System.EventHandler(this.pnlBidDocument_MouseEnter);
            this.lblTenderNo.MouseLeave += new System.EventHandler(this.pnlBidDocument_MouseLeave);
            // 
            // lblTitleName
            // 
            this.lblTitleName.AutoEllipsis = true;
            this.lblTitleName.BackColor = System.Drawing.Color.FromArgb(245, 250, 254);
            this.lblTitleName.BorderColor = System.Drawing.Color.FromArgb(245, 250, 254);
            this.lblTitleName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTitleName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitleName.Location = new System.Drawing.Point(16, 30);
            this.lblTitleName.Name = "lblTitleName";
            this.lblTitleName.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.None;
            this.lblTitleName.Size = new System.Drawing.Size(132, 53);
            this.lblTitleName.TabIndex = 1;
            this.lblTitleName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitleName.Click += new System.EventHandler(this.lblTitleName_Click);
            this.lblTitleName.MouseEnter += new System.EventHandler(this.pnlBidDocument_MouseEnter);
            this.lblTitleName.MouseLeave += new System.EventHandler(this.pnlBidDocument_MouseLeave);
            // 
            // lblAddCartOver
            // 
            this.lblAddCartOver.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.lblAddCartOver.BorderColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.lblAddCartOver.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblAddCartOver.ForeColor = System.Drawing.Color.FromArgb(73, 172, 30);
            this.lblAddCartOver.Image = Properties.Resources.BuyOver1;
            this.lblAddCartOver.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAddCartOver.Location = new System.Drawing.Point(2, 188);
            this.lblAddCartOver.Name = "lblAddCartOver";
            this.lblAddCartOver.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblAddCartOver.Size = new System.Drawing.Size(162, 30);
            this.lblAddCartOver.TabIndex = 13;
            this.lblAddCartOver.Text = "      已加入购物车";
            this.lblAddCartOver.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAddCartOver.Visible = false;
            this.lblAddCartOver.Click += new System.EventHandler(this.lblAddCartOver_Click);
            // 
            // lblOrderOver
            // 
            this.lblOrderOver.BackColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.lblOrderOver.BorderColor = System.Drawing.Color.FromArgb(241, 241, 241);
            this.lblOrderOver.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblOrderOver.ForeColor = System.Drawing.Color.FromArgb(73, 172, 30);
            this.lblOrderOver.Image = Properties.Resources.BuyOver1;
            this.lblOrderOver.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOrderOver.Location = new System.Drawing.Point(0, 188);
            this.lblOrderOver.Name = "lblOrderOver";
            this.lblOrderOver.RoundeStyle = Comm.Controls.VCL.LabelRound.RoundStyle.All;
            this.lblOrderOver.Size = new System.Drawing.Size(162, 30);
            this.lblOrderOver.TabIndex = 14;
            this.lblOrderOver.Text = "      已生成订单";
            this.lblOrderOver.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOrderOver.Visible = false;
            // 
            // panelEx1
            // 
            this.panelEx1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            tBorderRenderStyle2.LineColor = System.Drawing.SystemColors.Window;
            tBorderRenderStyle2.LineWidth = 0F;
            this.panelEx1.BorderRenderStyle = tBorderRenderStyle2;
            this.panelEx1.Controls.Add(this.panelEx7);
            this.panelEx1.Controls.Add(this.panelEx6);
            this.panelEx1.Controls.Add(this.panelEx5);
            this.panelEx1.Controls.Add(this.panelEx4);
            this.panelEx1.Controls.Add(this.panelEx3);
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelEx1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.panelEx1.Location = new System.Drawing.Point(38, 225);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(128, 20);
            this.panelEx1.TabIndex = 15;
            // 
            // panelEx7
            // 
            this.panelEx7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            tBorderRenderStyle3.LineColor = System.Drawing.SystemColors.Window;
            tBorderRenderStyle3.LineWidth = 0F;
            this.panelEx7.BorderRenderStyle = tBorderRenderStyle3;
            this.panelEx7.Controls.Add(this.lblDate);
            this.panelEx7.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelEx7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.panelEx7.Location = new System.Drawing.Point(0, 0);
            this.panelEx7.Name = "panelEx7";
            this.panelEx7.Size = new System.Drawing.Size(28, 20);
            this.panelEx7.TabIndex = 21;
            // 
            // panelEx6
            // 
            this.panelEx6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            tBorderRenderStyle4.LineColor = System.Drawing.SystemColors.Window;
            tBorderRenderStyle4.LineWidth = 0F;
            this.panelEx6.BorderRenderStyle = tBorderRenderStyle4;
            this.panelEx6.Controls.Add(this.lblTextDate);
            this.panelEx6.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelEx6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.panelEx6.Location = new System.Drawing.Point(28, 0);
            this.panelEx6.Name = "panelEx6";
            this.panelEx6.Size = new System.Drawing.Size(20, 20);
            this.panelEx6.TabIndex = 20;
            // 
            // panelEx5
            // 
            this.panelEx5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            tBorderRenderStyle5.LineColor = System.Drawing.SystemColors.Window;
            tBorderRenderStyle5.LineWidth = 0F;
            this.panelEx5.BorderRenderStyle = tBorderRenderStyle5;
            this.panelEx5.Controls.Add(this.lblHour);
            this.panelEx5.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.panelEx5.Location = new System.Drawing.Point(48, 0);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(20, 20);
            this.panelEx5.TabIndex = 19;
            // 
            // panelEx4
            // 
            this.panelEx4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            tBorderRenderStyle6.LineColor = System.Drawing.SystemColors.Window;
            tBorderRenderStyle6.LineWidth = 0F;
            this.panelEx4.BorderRenderStyle = tBorderRenderStyle6;
            this.panelEx4.Controls.Add(this.lblTextHour);
            this.panelEx4.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.panelEx4.Location = new System.Drawing.Point(68, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(20, 20);
            this.panelEx4.TabIndex = 18;
            // 
            // panelEx3
            // 
            this.panelEx3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            tBorderRenderStyle7.LineColor = System.Drawing.SystemColors.Window;
            tBorderRenderStyle7.LineWidth = 0F;
            this.panelEx3.BorderRenderStyle = tBorderRenderStyle7;
            this.panelEx3.Controls.Add(this.lblMinute);
            this.panelEx3.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.panelEx3.Location = new System.Drawing.Point(88, 0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(20, 20);
            this.panelEx3.TabIndex = 17;
            // 
            // panelEx2
            // 
            this.panelEx2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            tBorderRenderStyle8.LineColor = System.Drawing.SystemColors.Window;
            tBorderRenderStyle8.LineWidth = 0F;
            this.panelEx2.BorderRenderStyle = tBorderRenderStyle8;
            this.panelEx2.Controls.Add(this.lblTextMinute);
            this.panelEx2.Cursor = System.Windows.Forms.Cursors.Default;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelEx2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.panelEx2.Location = new System.Drawing.Point(108, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(20, 20);
            this.panelEx2.TabIndex = 16;
            // 
            // CtrlBiddingDocumentsItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.lblAddCar);
            this.Controls.Add(this.lblBuyNow);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.lblTextGet);
            this.Controls.Add(this.lblFree);
            this.Controls.Add(this.lblAddCartOver);
            this.Controls.Add(this.lblBuyOver);
            this.Controls.Add(this.lblOrderOver);
            this.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(50, 8, 50, 0);
            this.Name = "CtrlBiddingDocumentsItem";
            this.Size = new System.Drawing.Size(167, 245);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxChanged)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.panelEx7.ResumeLayout(false);
            this.panelEx7.PerformLayout();
            this.panelEx6.ResumeLayout(false);
            this.panelEx6.PerformLayout();
            this.panelEx5.ResumeLayout(false);
            this.panelEx5.PerformLayout();
            this.panelEx4.ResumeLayout(false);
            this.panelEx4.PerformLayout();
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.ResumeLayout(false);
        }

        private Comm.Controls.VCL.LabelRound lblTitleName;
        private Comm.Controls.VCL.LabelRound lblTextGet;
        private Comm.Controls.VCL.LabelRound lblTextBidding;
        private Comm.Controls.VCL.LabelRound lblPrice;
        private Comm.Controls.VCL.LabelRound lblTextDate;
        private Comm.Controls.VCL.LabelRound lblTextHour;
        private Comm.Controls.VCL.LabelRound lblTextMinute;
        private Comm.Controls.VCL.LabelRound lblDate;
        private Comm.Controls.VCL.LabelRound lblHour;
        private Comm.Controls.VCL.LabelRound lblMinute;
        private Comm.Controls.VCL.LabelRound lblTenderNo;
        /// <summary>
        /// lblAddCar and lblBuyNow split the row at y=188, while lblFree, lblBuyOver,
        /// lblAddCartOver and lblOrderOver each span the full row.
        /// </summary>
        private Comm.Controls.VCL.LabelRound lblAddCar;
        private Comm.Controls.VCL.LabelRound lblBuyNow;
        private Comm.Controls.VCL.PanelEx pnlMain;
        private Comm.Controls.VCL.LabelRound lblBuyOver;
        private Comm.Controls.VCL.LabelRound lblFree;
        private Comm.Controls.VCL.LabelRound lblAddCartOver;
        private Comm.Controls.VCL.LabelRound lblOrderOver;
        private System.Windows.Forms.PictureBox picBoxChanged;
        private Comm.Controls.VCL.PanelEx panelEx1;
        private Comm.Controls.VCL.PanelEx panelEx7;
        private Comm.Controls.VCL.PanelEx panelEx6;
        private Comm.Controls.VCL.PanelEx panelEx5;
        private Comm.Controls.VCL.PanelEx panelEx4;
        private Comm.Controls.VCL.PanelEx panelEx3;
        private Comm.Controls.VCL.PanelEx panelEx2;

        #endregion
    }

}
