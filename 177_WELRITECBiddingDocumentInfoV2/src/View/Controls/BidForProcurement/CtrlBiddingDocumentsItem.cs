/*
 * Shows one bidding document as a card. Init reads a BiddingDocument, fills in the title, tender
 * number and document type, and works out a price or price range and the latest receive-end time
 * from its packs. It then picks which overlapping bottom-row labels are visible through HasNotAdd,
 * HasAddNotOrder, HasOrderNotPay, HasPaySuccess, Free or TimeOut. The end time is kept in getTime
 * and deadlineTime, and Init's finally block starts a countdown that fills the day, hour and
 * minute labels. The add-to-cart and buy-now clicks check getTime against the global server time
 * again, then either act on the whole document or open a CtrlPackBackground pack chooser in the
 * grandparent control; the chooser's choice flows back into AddShoppingCart or CreatOrderAndPay.
 * Most handlers read _biddingDocument, so Init must run before them, and RefDataBid asks the owner
 * to reload after cart or fee-status changes.
 */
using WELRITEC.BiddingDocumentInfoV2.Common;
using WELRITEC.BiddingDocumentInfoV2.Controller;
using WELRITEC.BiddingDocumentsService.Model;
using WELRITEC.ProjectService.Model;
using Comm.Library.Log;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.ProjectManagerCommonInfo.Common.Explains;
using WELRITEC.GlobalTimer;
using System.Text;
using System.Linq;
using Newtonsoft.Json;
using WELRITEC.AppFrame;
using Comm.Controls.VCL;
using WELRITEC.FormBase.Controls;
using WELRITEC.FormBase.Controls.ChangePackInfos;
using WELRITEC.BaseLibrary;
using WELRITEC.CommonMessage;
using WELRITEC.ProjectDetailsPlugin;
using WELRITEC.ProjectManagerV2Models;

namespace WELRITEC.BiddingDocumentInfoV2.View.Controls.BidForProcurement
{
    public partial class CtrlBiddingDocumentsItem : UserControl
    {
        #region 控件事件
        /// <summary>
        /// 查看是否失效标包中评标标准是否发生过产品库 __2019-09-25__
        /// </summary>
        public delegate void ShowChangedPacksHandle();
        /// <summary>
        /// 刷新标书列表
        /// </summary>
        public delegate void RefDataBidHandle();
        /// <summary>
        /// 查看是否失效标包中评标标准是否发生过变更事件 __2019-09-25__
        /// </summary>
        public event ShowChangedPacksHandle ShowChangedPacks;
        /// <summary>
        /// 刷新标书列表事件
        /// </summary>
        public event RefDataBidHandle RefDataBid;
        #endregion

        #region 成员变量
        /// <summary>
        /// Set only by Init when its argument is non-null. The click and hover handlers read it,
        /// and AddCartOverChange writes PayStatus back into its packs, so a later chooser or reload
        /// sees the cart state.
        /// </summary>
        BiddingDocument _biddingDocument = null;
        /// <summary>
        /// Stays MinValue until Init's finally parses getTime. StartCountDown treats MinValue as
        /// having no deadline and shows dashes instead of counting down.
        /// </summary>
        DateTime deadlineTime = DateTime.MinValue;
        /// <summary>
        /// Receive-end time as text, the latest across the packs. Init's finally and every purchase
        /// click parse it with Convert.ToDateTime and compare it with GlobalTimer._ServerTime.
        /// Because it is a field, a later Init whose pack list is empty keeps the earlier value.
        /// </summary>
        string getTime="";
        private WELRITEC.ShoppingCartAndOrder.FrmMain _frmShoppingCartAndOrder = null;
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public CtrlBiddingDocumentsItem()
        {
            // InitializeComponent must come first, since the block below moves lblBuyNow, which
            // the designer code creates.
            InitializeComponent();
            // When app settings have no shopping cart, lblBuyNow is moved to x=2 and widened from
            // 75 to 158 px, so it covers lblAddCar (x=2, 84 px wide) at the same y. BringToFront
            // puts it above lblAddCar, so the add-to-cart label stays hidden behind it even when a
            // state method sets it visible.
            if (!BiddingDocumentController.Instance.GetAppSettingsHasShoppingCart())
            {
                lblBuyNow.BringToFront();
                lblBuyNow.Location = new Point(2, lblBuyNow.Location.Y);
                lblBuyNow.Size = new Size(158, 30);
            }            

            // Runs on every construction. Free and the single-pack buy path of lblBuyNow_Click
            // later read the controller's freeDocumentWriteContactInformation field.
            BiddingDocumentController.Instance.FreeDocumentWriteContactInformation();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="biddingDocument"></param>
        internal void Init(BiddingDocument biddingDocument)
        {
            // Any exception in the filling logic is logged and swallowed. The finally block still
            // starts the countdown from whatever getTime holds.
            try
            {
                if (biddingDocument != null)
                {
                    // With a null argument nothing is filled and the previous _biddingDocument
                    // stays. The document is kept both in the field used by the handlers and in
                    // lblTitleName.Tag.
                    _biddingDocument = biddingDocument;
                    lblTitleName.Tag = biddingDocument;
                    lblTitleName.Text = biddingDocument.Title;
                    lblTenderNo.Text = biddingDocument.TenderNo;

                    //根据HasChange显示变更标志（仅仅适用于非详情中的动态招标文件列表）
                    if (!string.IsNullOrEmpty(biddingDocument.HasChange))
                    {
                        // Only "01" shows the change icon. Nothing in this control hides it again,
                        // so reusing an instance for a document without changes keeps an icon
                        // shown earlier.
                        if (biddingDocument.HasChange.Equals("01"))
                        {
                            picBoxChanged.Visible = true;
                        }
                    }

                    // Pre-qualification text needs both QualificationMethod and
                    // FileQualificationType to equal Qualifition. Tender text needs either one to
                    // equal Tender. Any other value logs QualificationMethod and leaves the label
                    // text unchanged.
                    if (!string.IsNullOrEmpty(biddingDocument.QualificationMethod))
                    {
                        if (biddingDocument.QualificationMethod == StageTypeExplain.Qualifition &&
                            biddingDocument.FileQualificationType == StageTypeExplain.Qualifition)
                        {
                            lblTextBidding.Text = ProjectManagerCommonInfo.Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingDocumentsItem_StagePreTrial", "资格预审文件");
                        }
                        else if (biddingDocument.QualificationMethod == StageTypeExplain.Tender ||
                                 biddingDocument.FileQualificationType == StageTypeExplain.Tender
                            )
                        {
                            lblTextBidding.Text = ProjectManagerCommonInfo.Common.Consts.GetLangHelperInstance().GetValueByKey("CtrlBiddingDocumentsItem_NotPreTrial", "招标文件");
                        }
                        else
                        {
                            LogHelper.WriteLog("招标文件——没有招标文件类型，biddingDocument.QualificationMethod：" + biddingDocument.QualificationMethod);
                        }
                    }
                    //价格
                    bool isPay = false;//是否有待支付的标包
                    bool isHasAdd = false;//是否已加入购物车
                    bool isHasOrder = false;//是否已生成订单
                    bool isHasPay = false;//是否已支付
                    bool isPackListHasPrice = false;//是否有价格
                    string packPrice = "";
                    // The five flags are set inside the pack loop and combined after it. A flag
                    // never goes back to false, so one pack in a given status is enough to raise
                    // it.
                    if (biddingDocument.PackList != null && biddingDocument.PackList.Count > 0)
                    {
                        // Both ends of the range start at the first pack's price, or "0" when it
                        // is null, so the loop only has to widen them.
                        string price1 = biddingDocument.PackList[0].PackPrice != null ? biddingDocument.PackList[0].PackPrice : "0";
                        string price2 = biddingDocument.PackList[0].PackPrice != null ? biddingDocument.PackList[0].PackPrice : "0";

                        // getTime starts at the first pack's end time, and the loop below keeps
                        // the later one of each pair.
                        getTime = biddingDocument.PackList[0].TenderDocumentReceiveEndTime;
                        foreach (var pack in biddingDocument.PackList)
                        {
                            //价格区间

                            if (biddingDocument.TenderDocumentSaleMethod == "01")//按项目销售
                            {
                                // With sale method "01" both ends become the document price on
                                // every pass, so the range collapses to one value and pack prices
                                // play no part in it.
                                price1 = biddingDocument.DocumentPrice;
                                price2 = biddingDocument.DocumentPrice;
                            }
                            else//按标包销售
                            {
                                // The range is tracked as text. price1 keeps the highest pack
                                // price by value, and price2 keeps the lowest. Null, empty and
                                // zero prices are skipped.
                                // Because of the else-if, a pack that raises price1 is not also
                                // tested against price2.
                                if (pack.PackPrice != null && pack.PackPrice != "" && Convert.ToDecimal(pack.PackPrice) != 0m && Convert.ToDecimal(pack.PackPrice) > Convert.ToDecimal(price1))
                                {
                                    // Example with packs "50", "80", "30": both ends start at 50.
                                    // The pack at 50 changes nothing. 80 > 50 sets price1 to "80".
                                    // 30 is not above 80 but is below 50, so price2 becomes "30",
                                    // giving "30" to "80".
                                    price1 = pack.PackPrice;
                                }
                                else if (pack.PackPrice != null && pack.PackPrice != "" && Convert.ToDecimal(pack.PackPrice) != 0m && Convert.ToDecimal(pack.PackPrice) < Convert.ToDecimal(price2))
                                {
                                    price2 = pack.PackPrice;
                                }
                            }

                            if (biddingDocument.TenderDocumentSaleMethod == "01")//按项目销售
                            {
                                // A pack in status "00" raises isPay only when the price that
                                // applies (document price for "01" sales, pack price otherwise) is
                                // non-empty and not zero. A zero-priced pack in "00" therefore
                                // does not make the card payable.
                                if (pack.PayStatus == "00" && biddingDocument.DocumentPrice != null && biddingDocument.DocumentPrice != "" && Convert.ToDecimal(biddingDocument.DocumentPrice) != 0m)
                                {
                                    isPay = true;
                                }
                            }
                            else
                            {
                                if (pack.PayStatus == "00" && pack.PackPrice != null && pack.PackPrice != "" && Convert.ToDecimal(pack.PackPrice) != 0m)
                                {
                                    isPay = true;
                                }
                            }

                            // PayStatus "01", "02" and "03" each raise their own flag. Any other
                            // value raises none of them.
                            if (pack.PayStatus == "01")
                            {
                                isHasAdd = true;
                            }
                            else if (pack.PayStatus == "02")
                            {
                                isHasOrder = true;
                            }
                            else if (pack.PayStatus == "03")
                            {
                                isHasPay = true;
                            }

                            // isPackListHasPrice becomes true once any applicable price is above
                            // zero. If it is still false after the loop, the card goes to Free
                            // whatever the pay statuses are.
                            if (biddingDocument.TenderDocumentSaleMethod == "01")//按项目销售
                            {
                                // Convert.ToDecimal turns a null string into 0, which leaves the
                                // flag false. An empty or non-numeric string throws
                                // FormatException, which ends up in the catch below.
                                if (Convert.ToDecimal(biddingDocument.DocumentPrice) > 0)
                                {
                                    isPackListHasPrice = true;
                                }
                            }
                            else
                            {
                                if (pack.PackPrice != null && pack.PackPrice != "0" && pack.PackPrice != "" && Convert.ToDecimal(pack.PackPrice) > 0)
                                {
                                    isPackListHasPrice = true;
                                }
                            }
                            // string.Compare compares text with culture rules, not dates. It picks
                            // the later time only while all values share one fixed-width layout:
                            // "10:00" sorts after "09:00", but "9:00" would sort after "10:00".
                            if (string.Compare(getTime, pack.TenderDocumentReceiveEndTime) < 0)
                            {
                                getTime = pack.TenderDocumentReceiveEndTime;
                            }
                        }

                        //group by price
                        if (price2 == price1)
                        {
                            // Both ends hold the same text, so one price is shown, or "0" when it
                            // parses as zero. For example, "0.00" and "0.00" give "0".
                            if (Convert.ToDecimal(price1) == 0)
                            {
                                packPrice = "0";
                            }
                            else
                            {
                                packPrice = price1;
                            }


                        }
                        else
                        {
                            // Different ends give "low-high", for example price2 "30" and price1
                            // "80" give "30-80". When the low end is zero or below, only the high
                            // end is used: first pack "0", second "80" leaves price2 at "0" and
                            // gives "80".
                            decimal qujian = Convert.ToDecimal(price2);
                            if (qujian > 0)
                            {
                                packPrice = price2 + "-" + price1;
                            }
                            else
                            {
                                packPrice = price1;
                            }
                        }
                    }
                    else
                    {
                        //标书不存在
                        lblPrice.Visible = false;
                        // No packs: every purchase label is hidden and lblFree is reused to say
                        // that the document is missing.
                        lblAddCar.Visible = false;
                        lblBuyNow.Visible = false;
                        lblAddCartOver.Visible = false;
                        lblBuyOver.Visible = false;
                        lblOrderOver.Visible = false;

                        lblFree.Text = "标书不存在";
                        lblFree.Visible = true;
                        lblFree.BringToFront();

                        // The return still runs the finally block. getTime was not set by this
                        // call, so the countdown uses an earlier value, or none when getTime is
                        // still empty.
                        return;
                    }




                    //时间 加入购物车 购买
                    if (Convert.ToDateTime(getTime) < GlobalTimer.GlobalTimer._ServerTime)
                    {

                        // Past the receive-end time the price text is set, even if a state method
                        // below hides the label. Only a document whose sole raised flag is
                        // isHasPay shows the bought label. For example, two packs in "03" give
                        // HasPaySuccess, while "03" plus a priced "00" pack goes on to the
                        // tender-method check.
                        lblPrice.Text = packPrice + Common.Consts.PriceUnitStr(biddingDocument.PackList[0].BidPriceUnit);

                        if (!isPay && !isHasAdd && !isHasOrder && isHasPay)
                        {
                            HasPaySuccess();
                        }
                        else
                        {
                            // Tender methods "04" and "09" with IsCanForward "01" keep the buy
                            // buttons through HasNotAdd even after the deadline, and the click
                            // handlers then take their forwarding paths. Every other case shows
                            // TimeOut.
                            if (biddingDocument.TenderMethod == "04" || biddingDocument.TenderMethod == "09")
                            {
                                if (biddingDocument.IsCanForward == "01")//可被转发
                                {
                                    HasNotAdd();
                                }
                                else
                                {
                                    TimeOut();
                                }
                            }
                            else
                            {
                                TimeOut();
                            }
                        }
                    }
                    else
                    {

                        // This is a text comparison. An empty packPrice sorts before "0" and is
                        // skipped, leaving lblPrice with its previous text. Any text starting with
                        // a digit, such as "30-80", passes.
                        if (string.Compare(packPrice, "0") >= 0)
                        {
                            lblPrice.Text = packPrice + Common.Consts.PriceUnitStr(biddingDocument.PackList[0].BidPriceUnit);

                        }


                        // Free is chosen when no applicable price is positive, when packPrice is
                        // empty, or when a single price parses as zero. The Contains("-") test
                        // keeps range text such as "30-80" away from Convert.ToDecimal, which
                        // would fail on the dash.
                        if (!isPackListHasPrice)
                        {
                            Free();
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(packPrice))
                            {
                                Free();
                            }
                            else
                            {
                                if (!packPrice.Contains("-") && Convert.ToDecimal(packPrice) == 0)
                                {
                                    Free();
                                }
                                else
                                {

                                    // The tests run in priority order: a payable pack first, then
                                    // cart, then order, then fully paid. For example, packs in
                                    // "01" and "02" give HasAddNotOrder, because isHasAdd is
                                    // tested before isHasOrder.
                                    if (isPay)
                                    {
                                        HasNotAdd();
                                    }
                                    else if (isHasAdd && !isPay)
                                    {
                                        HasAddNotOrder();
                                    }
                                    else if (isHasOrder && !isHasAdd && !isPay)
                                    {
                                        HasOrderNotPay();
                                    }
                                    else if (!isPay && !isHasAdd && !isHasOrder && isHasPay)
                                    {
                                        HasPaySuccess();
                                    }
                                    else
                                    {
                                        // Reached when, for example, every priced pack has a
                                        // status outside "00" to "03". The bottom-row labels then
                                        // keep their designer or earlier state.
                                        LogHelper.WriteLog("招标文件--获取招标文件标段信息失败");
                                    }
                                }
                            }

                        }

                    }


                }
            }
            catch (Exception e1)
            {

                // Exceptions such as an unparseable price end here. Labels keep whatever state had
                // been reached when the exception was thrown.
                LogHelper.WriteLog(e1.Message, e1);
            }
            finally
            {
                // Because this sits in finally, the early return for a document without packs and
                // a caught exception both reach it. The Convert.ToDateTime call here is outside
                // the try, so an unparseable getTime throws to the caller.
                if (!string.IsNullOrEmpty(getTime))
                {
                    deadlineTime = Convert.ToDateTime(getTime);
                    StartTime();//为了方便点击免费后还能重新启动倒计时
                }
            }
        }


        /// <summary>
        /// 没有购物车
        /// </summary>
        private void HasNotAdd()
        {
            // All bottom-row labels share y=188 and overlap, so each state method sets the
            // visibility of the whole row. None of them resets the Enabled, Text or Tag of
            // lblAddCar that HasAddNotOrder changes.
            lblAddCar.Visible = true;
            lblBuyNow.Visible = true;
            lblBuyNow.BringToFront();

            lblAddCartOver.Visible = false;
            lblBuyOver.Visible = false;
            lblOrderOver.Visible = false;
            lblFree.Visible = false;
        }

        /// <summary>
        /// 加入购物车没生成订单
        /// </summary>
        private void HasAddNotOrder()
        {
            // lblAddCar stays visible but disabled with the added text. Tag "01" is what
            // lblAddCar_Click checks to skip adding again. lblBuyNow stays usable but is not
            // brought to front here.
            lblAddCar.Visible = true;
            lblBuyNow.Visible = true;

            lblAddCar.Enabled = false;
            lblAddCar.Text = "已加入购物车";
            lblAddCar.Tag = "01";

            lblAddCartOver.Visible = false;
            lblBuyOver.Visible = false;
            lblOrderOver.Visible = false;
            lblFree.Visible = false;
        }

        /// <summary>
        /// 生成了订单没支付
        /// </summary>
        private void HasOrderNotPay()
        {
            // Only lblOrderOver shows. It is brought to front over the two buttons it overlaps.
            lblAddCar.Visible = false;
            lblBuyNow.Visible = false;
            lblAddCartOver.Visible = false;
            lblBuyOver.Visible = false;
            lblOrderOver.Visible = true;
            lblOrderOver.BringToFront();
            lblFree.Visible = false;
        }

        /// <summary>
        /// 免费
        /// </summary>
        private void Free()
        {
            // With the controller setting "01", the first pack's FreeDocumentPricePayStatus
            // decides the row. Null or empty shows the free label. "00" shows the normal buy
            // buttons, so the free document still goes through purchase. "01" shows the bought
            // label, and any other value shows the free label. Any other setting shows the free
            // label.
            if (BiddingDocumentController.Instance.freeDocumentWriteContactInformation == "01")
            {
                // This if is not chained to the next one. An empty status shows the free label
                // here and then again in the final else below, with the same result.
                if (string.IsNullOrEmpty(_biddingDocument.PackList[0].FreeDocumentPricePayStatus))
                {
                    lblPrice.Visible = false;
                    lblAddCar.Visible = false;
                    lblBuyNow.Visible = false;
                    lblAddCartOver.Visible = false;
                    lblBuyOver.Visible = false;
                    lblOrderOver.Visible = false;
                    // Free never sets lblFree.Text. It shows the designer text unless TimeOut or
                    // the no-packs path changed it earlier on this instance.
                    lblFree.Visible = true;
                    lblFree.BringToFront();
                }
                if (_biddingDocument.PackList[0].FreeDocumentPricePayStatus == "00")
                {
                    lblAddCar.Visible = true;
                    lblBuyNow.Visible = true;
                    lblBuyNow.BringToFront();
                    lblAddCartOver.Visible = false;
                    lblBuyOver.Visible = false;
                    lblOrderOver.Visible = false;
                    lblFree.Visible = false;
                }
                else if (_biddingDocument.PackList[0].FreeDocumentPricePayStatus == "01")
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
        /// 支付成功
        /// </summary>
        private void HasPaySuccess()
        {
            lblAddCar.Visible = false;
            lblBuyNow.Visible = false;
            lblAddCartOver.Visible = false;
            lblBuyOver.Visible = true;
            lblBuyOver.BringToFront();
            lblOrderOver.Visible = false;
            lblFree.Visible = false;
        }

        /// <summary>
        /// 获取标书的时间已过
        /// </summary>
        private void TimeOut()
        {
            // TimeOut also hides the price and reuses lblFree with the deadline-passed text. Init
            // sets lblPrice.Text before calling this, so that text is set but not shown.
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
        /// 开始倒计时
        /// </summary>
        /// <param name="deadlineTime">截止时间</param>
        public void StartCountDown(DateTime deadlineTime)
        {
            // MinValue is the field's default, so a card whose Init never parsed a time shows
            // dashes instead of counting down.
            if (deadlineTime == DateTime.MinValue)
            {
                lblDate.Text = "-";
                lblHour.Text = "-";
                lblMinute.Text = "-";
            }
            else
            {
                // Each call creates a new CountdownController. ShowCountdownTime receives the
                // remaining time span from it, and the -= before += leaves the handler subscribed
                // once on that instance.
                CountdownController countdownController = new CountdownController();
                countdownController.CountdownTime -= new CountdownController.CountdownTimeHandle(ShowCountdownTime);
                countdownController.CountdownTime += new CountdownController.CountdownTimeHandle(ShowCountdownTime);
                countdownController.StartCountDown(deadlineTime);
            }
        }

        /// <summary>
        /// 显示倒计时
        /// </summary>
        /// <param name="ts">倒计时时间</param>
        void ShowCountdownTime(TimeSpan ts)
        {
            // Each part is padded to two digits, and negative parts show "00". For example, 1 day
            // 3 h 5 min gives "01", "03", "05"; 123 days gives "123" because PadLeft never cuts.
            // After the deadline, -2 h 10 min has Days 0, Hours -2 and Minutes -10, so all three
            // show "00".
            lblDate.Text = ts.Days >= 0 ? ts.Days.ToString().PadLeft(2, '0') : "00";
            lblHour.Text = ts.Hours >= 0 ? ts.Hours.ToString().PadLeft(2, '0') : "00";
            lblMinute.Text = ts.Minutes >= 0 ? ts.Minutes.ToString().PadLeft(2, '0') : "00";
        }

        //点击标书名称进入项目详情
        private void lblTitleName_Click(object sender, EventArgs e)
        {


            // Clicks do nothing until a membership is set and Init has stored a document. The
            // handler is wired to pnlMain and its three labels.
            if (Consts.MeberShip != null)
            {
                if (Consts.MeberShip != null || Consts.MeberShip.LoginAccount != null)
                {
                    if (_biddingDocument != null)
                    {
                        // The shared ProjectContext gets the clicked document's stage type before
                        // the broadcast is sent.
                        ProjectManagerCommonInfo.ProjectContext.StageType = _biddingDocument.QualificationMethod;
                        // The receiver and sender are fixed plugin names and Action is
                        // "enterDetail". Extras carries TenderNoNumber, Flags the qualification
                        // method, and ObjectData "[TenderNo]TenderName"; for example, TenderNo
                        // "A1" and name "Road" give "[A1]Road".
                        WELRITEC.AppFrame.BroadcastMsg msg = new WELRITEC.AppFrame.BroadcastMsg();
                        msg.AccepterName = "welritec_projectmanager";
                        msg.SenderName = "welritec_biddingandprocurementinfo";
                        msg.Data = "welritec_projectmanager|项目管理";
                        msg.Extras = _biddingDocument.TenderNoNumber;
                        msg.Flags = _biddingDocument.QualificationMethod;
                        msg.ObjectData = "[" + _biddingDocument.TenderNo + "]" + _biddingDocument.TenderName;
                        msg.Action = "enterDetail";

                        Consts.Host.SendBroadcast(msg);
                    }
                }



            }


        }

        /// <summary>
        /// 启动倒计时
        /// </summary>
        internal void StartTime()
        {
            // Reuses the stored deadlineTime. Each call goes through StartCountDown and so creates
            // another CountdownController.
            StartCountDown(deadlineTime);
        }

        /// <summary>
        /// 加入购物车
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblAddCar_Click(object sender, EventArgs e)
        {
            // Tag "01" is set only by HasAddNotOrder. In that state a click only resets the
            // cursor.
            if (lblAddCar.Tag != null && lblAddCar.Tag.ToString() == "01")
            {
                lblAddCar.Cursor = Cursors.Default;
            }
            else
            {
                // The chooser popup lives in this control's grandparent, so the card must sit two
                // levels below it. Earlier popups are found by Name in that whole subtree, removed
                // and disposed before anything new is opened.
                Control pare = Parent.Parent;
                Control[] controlFind = pare.Controls.Find("CtrlPackBackground", true);
                if (controlFind.Length != 0 && controlFind != null)
                {
                    foreach (Control c in controlFind)
                    {
                        pare.Controls.Remove(c);
                        c.Dispose();
                    }
                }
                // The parsed end time is compared with GlobalTimer's server time, not the local
                // clock, and equality counts as expired. Inside, the direct path is taken when the
                // sale method is not "00" or there is exactly one pack; otherwise the pack chooser
                // opens.
                if (Convert.ToDateTime(getTime) > GlobalTimer.GlobalTimer._ServerTime)
                {
                    //按项目销售 或者按所有标包销售但只有一个标包
                    if (_biddingDocument.TenderDocumentSaleMethod != "00" || (_biddingDocument.PackList != null && _biddingDocument.PackList.Count == 1))
                    {
                        // For a forwardable document (IsCanForward "01") the user must confirm,
                        // then GetCreateStatus is asked about the first pack. Status "01" raises
                        // RefDataBid so the owner reloads; anything else shows the returned
                        // message. No cart call is made in this path.
                        if (_biddingDocument.IsCanForward == "01")//可被转发
                        {
                            if (MessageBox.Show("您已缴纳原项目的标书费，确认继续参与本项目吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                            {
                                return;
                            }

                            string GetFeeTypeStatus = "";
                            MessageInfo mi = new MessageInfo();
                            BiddingDocumentController.Instance.GetCreateStatus(_biddingDocument.TenderId, _biddingDocument.PackList[0].PackId, _biddingDocument.PackList[0].StageId, out GetFeeTypeStatus, ref mi);
                            if (GetFeeTypeStatus == "01")
                            {
                                if (this.RefDataBid != null)
                                {
                                    this.RefDataBid();
                                }
                            }
                            else
                            {
                                if (mi != null)
                                {
                                    MessageBox.Show(this, mi.MessageDesc, "消息");
                                }
                            }

                        }
                        else
                        {
                            // Every pack goes into the JSON, for example
                            // [{"stageId":"s1","packId":"p1"},{"stageId":"s2","packId":"p2"}]. The
                            // same PackList object is passed on, so AddCartOverChange marks
                            // exactly these packs.
                            List<Dictionary<string, string>> IDList = new List<Dictionary<string, string>>();
                            string packInfoListJson = "";

                            foreach (PackInfo pack in _biddingDocument.PackList)
                            {
                                Dictionary<string, string> dic = new Dictionary<string, string>();
                                dic.Add("stageId", pack.StageId);
                                dic.Add("packId", pack.PackId);
                                IDList.Add(dic);
                            }
                            packInfoListJson = JsonConvert.SerializeObject(IDList);
                            AddShoppingCart(packInfoListJson, _biddingDocument.PackList);

                        }
                    }
                    else
                    {
                        if (Convert.ToDateTime(getTime) > GlobalTimer.GlobalTimer._ServerTime)
                        {
                            foreach (var pi in _biddingDocument.PackList)
                            {
                                // Each pack's chooser fields are reset before the popup opens: the
                                // checkbox is cleared, and priced packs get "price+unit" in
                                // orange.
                                pi.ChoosePackCheckBoxState = false;
                                if (!string.IsNullOrEmpty(pi.PackPrice) && Convert.ToDecimal(pi.PackPrice) > 0)
                                {
                                    pi.ChoosePackPrice = pi.PackPrice + Consts.PriceUnitStr(pi.BidPriceUnit);
                                    pi.ChoosePackPriceFontColor = Color.FromArgb(255, 102, 0);
                                }
                                else
                                {
                                    // Packs with an empty or non-positive price get the free text
                                    // in green and skip the switch, so their
                                    // ChoosePackIsShowCheckBox keeps whatever value it had.
                                    pi.ChoosePackStateDescription = FormBase.Common.FormBaseConsts.FreeStr;
                                    pi.ChoosePackPrice = "";
                                    pi.ChoosePackStateDescriptionFontColor = Color.FromArgb(73, 172, 30);
                                    continue;
                                }
                                // In the add-cart chooser only status "00" or an unknown status
                                // gets a checkbox, and "00" moves the price text into the
                                // description. Statuses "01" to "03" get a fixed green description
                                // and no checkbox.
                                switch (pi.PayStatus)
                                {
                                    case "00":
                                        pi.ChoosePackStateDescription = pi.ChoosePackPrice;
                                        pi.ChoosePackPrice = "";
                                        pi.ChoosePackStateDescriptionFontColor = Color.FromArgb(255, 102, 0);
                                        pi.ChoosePackIsShowCheckBox = true;
                                        break;
                                    case "01":
                                        pi.ChoosePackStateDescription = FormBase.Common.FormBaseConsts.AddStr;
                                        pi.ChoosePackStateDescriptionFontColor = Color.FromArgb(73, 172, 30);
                                        pi.ChoosePackIsShowCheckBox = false;
                                        break;
                                    case "02":
                                        pi.ChoosePackStateDescription = FormBase.Common.FormBaseConsts.OrderStr;
                                        pi.ChoosePackStateDescriptionFontColor = Color.FromArgb(73, 172, 30);
                                        pi.ChoosePackIsShowCheckBox = false;
                                        break;
                                    case "03":
                                        pi.ChoosePackStateDescription = FormBase.Common.FormBaseConsts.BuyStr;
                                        pi.ChoosePackStateDescriptionFontColor = Color.FromArgb(73, 172, 30);
                                        pi.ChoosePackIsShowCheckBox = false;
                                        break;
                                    default:
                                        pi.ChoosePackIsShowCheckBox = true;
                                        break;
                                }
                            }

                            // The new popup's ChooseClick goes to CtrlPackBackground_AddCartClick.
                            // Init gets the prepared PackList, the add-cart button text and false.
                            ctrlPackBackground = new FormBase.ChoosePackPay.CtrlPackBackground();
                            ctrlPackBackground.ChooseClick -= CtrlPackBackground_AddCartClick;
                            ctrlPackBackground.ChooseClick += CtrlPackBackground_AddCartClick;

                            ctrlPackBackground.Init(_biddingDocument.PackList, FormBase.Common.FormBaseConsts.ButtonText.AddCart, false);

                            ctrlPackBackground.Visible = true;

                            // Placement uses rightRoom = parent width - X - card width and
                            // belowRoom = parent height - Y - card height. With no room to the
                            // right but room below, the popup ends at the button's left edge, 3 px
                            // under it. Example: card at (400,100) sized 167x245 in a 600x700
                            // parent, popup 300x200, lblAddCar at (2,188) h30: rightRoom 33,
                            // belowRoom 355, so left = 400+2-300 = 102 and top = 100+188+30+3 =
                            // 321.
                            int viewLeft = 0;
                            int viewTop = 0;

                            if (pare.Size.Width - this.Location.X - this.Size.Width <= ctrlPackBackground.Size.Width && pare.Size.Height - this.Location.Y - this.Size.Height > ctrlPackBackground.Size.Height)
                            {
                                viewLeft = this.Location.X + lblAddCar.Location.X - ctrlPackBackground.Size.Width;
                                viewTop = this.Location.Y + lblAddCar.Location.Y + lblAddCar.Size.Height + 3;
                                ctrlPackBackground.Location = new Point(viewLeft, viewTop);
                            }
                            else if (pare.Size.Width - this.Location.X - this.Size.Width > ctrlPackBackground.Size.Width && pare.Size.Height - this.Location.Y - this.Size.Height > ctrlPackBackground.Size.Height)
                            {
                                // With room both to the right and below, the popup starts at the
                                // button's left edge, 3 px under it.
                                viewLeft = this.Location.X + lblAddCar.Location.X;
                                viewTop = this.Location.Y + lblAddCar.Location.Y + lblAddCar.Size.Height + 3;
                                ctrlPackBackground.Location = new Point(viewLeft, viewTop);
                            }
                            else
                            {
                                // When there is not enough room under the button but enough above
                                // it (Y + button Y greater than the popup height), the popup goes
                                // 3 px above the button, to its left or right depending on the
                                // right room.
                                if (pare.Size.Width - this.Location.X - this.Size.Width <= ctrlPackBackground.Size.Width && pare.Size.Height - this.Location.Y - lblAddCar.Location.Y - lblAddCar.Size.Height - 3 < ctrlPackBackground.Size.Height && this.Location.Y + lblAddCar.Location.Y > ctrlPackBackground.Size.Height)
                                {
                                    viewLeft = this.Location.X + lblAddCar.Location.X - ctrlPackBackground.Size.Width - 3;
                                    viewTop = this.Location.Y + lblAddCar.Location.Y - ctrlPackBackground.Size.Height - 3;
                                    ctrlPackBackground.Location = new Point(viewLeft, viewTop);
                                }
                                else if (pare.Size.Width - this.Location.X - this.Size.Width > ctrlPackBackground.Size.Width && pare.Size.Height - this.Location.Y - lblAddCar.Location.Y - lblAddCar.Size.Height - 3 < ctrlPackBackground.Size.Height && this.Location.Y + lblAddCar.Location.Y > ctrlPackBackground.Size.Height)
                                {
                                    viewLeft = this.Location.X + lblAddCar.Location.X + 3;
                                    viewTop = this.Location.Y + lblAddCar.Location.Y - ctrlPackBackground.Size.Height - 3;
                                    ctrlPackBackground.Location = new Point(viewLeft, viewTop);
                                }
                                else
                                {
                                    // Fallback placement: left follows the same right-room rule as
                                    // the first two cases, and top is 41 in either branch.
                                    if (pare.Size.Width - this.Location.X - this.Size.Width <= ctrlPackBackground.Size.Width)
                                    {
                                        viewLeft = this.Location.X + lblAddCar.Location.X - ctrlPackBackground.Size.Width;
                                    }
                                    else if (pare.Size.Width - this.Location.X - this.Size.Width > ctrlPackBackground.Size.Width)
                                    {
                                        viewLeft = this.Location.X + lblAddCar.Location.X;
                                    }

                                    if (pare.Height - 40 > ctrlPackBackground.Height)
                                    {
                                        viewTop = 41;
                                    }
                                    else
                                    {
                                        viewTop = 41;
                                    }

                                    ctrlPackBackground.Location = new Point(viewLeft, viewTop);
                                }
                            }


                            // Added to the grandparent and brought to front so it covers sibling
                            // cards.
                            pare.Controls.Add(ctrlPackBackground);
                            ctrlPackBackground.BringToFront();

                        }
                        else
                        {

                            string text = "购买时间已过！";

                            FrmMessageBox.FrmMessage.Show(text);
                        }

                    }

                }
                else
                {
                    // Past the deadline, only a direct-path document with tender method "04" or
                    // "09" and IsCanForward "01" gets the fee-status check, and that path returns
                    // afterwards. A non-forwardable "04" or "09" document shows a message box and
                    // then the FrmMessage below as well. Every other case shows only the
                    // FrmMessage.
                    string text = "购买时间已过！";
                    if (_biddingDocument.TenderDocumentSaleMethod != "00" || (_biddingDocument.PackList != null && _biddingDocument.PackList.Count == 1))
                    {
                        if (_biddingDocument.TenderMethod == "04" || _biddingDocument.TenderMethod == "09")
                        {
                            if (_biddingDocument.IsCanForward == "01")//可被转发
                            {
                                if (MessageBox.Show("您已缴纳原项目的标书费，确认继续参与本项目吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                                {
                                    return;
                                }

                                string GetFeeTypeStatus = "";
                                MessageInfo mi = new MessageInfo();
                                BiddingDocumentController.Instance.GetCreateStatus(_biddingDocument.TenderId, _biddingDocument.PackList[0].PackId, _biddingDocument.PackList[0].StageId, out GetFeeTypeStatus, ref mi);
                                if (GetFeeTypeStatus == "01")
                                {
                                    if (this.RefDataBid != null)
                                    {
                                        this.RefDataBid();
                                    }
                                }
                                else
                                {
                                    if (mi != null)
                                    {
                                        MessageBox.Show(this, mi.MessageDesc, "消息");
                                    }
                                }

                                return;
                            }
                            else
                            {
                                MessageBox.Show(this, text);
                            }
                        }
                    }

                    FrmMessageBox.FrmMessage.Show(text);
                }
            }
        }


        /// <summary>
        /// 选择标包后的购买回调
        /// </summary>
        /// <param name="packInfos">选中的标包信息</param>
        private void CtrlPackBackground_ChooseClick(List<PackInfo> packInfos)
        {
            // The popup is hidden at once, even when no pack was chosen.
            ctrlPackBackground.Visible = false;
            if (packInfos != null && packInfos.Count > 0)
            {
                // Stage ids are joined with commas, and goodsType always starts with "00".
                StringBuilder sbstageId = new StringBuilder("");
                StringBuilder goodsType = new StringBuilder();
                goodsType.Append("00");
                foreach (PackInfo packiInfo in packInfos)
                {
                    sbstageId.Append(packiInfo.StageId);
                    sbstageId.Append(",");

                }

                // With the bid service fee setting on, only the first chosen pack with a non-empty
                // IsSaleBidServicefee is looked at. If that value is "01" and HasPayBidServiceFee
                // is non-empty and not "01", the fee type is appended, for example "00," +
                // BidServiceFee. An empty HasPayBidServiceFee adds nothing.
                if (BiddingDocumentController.Instance.GetAppSettingsHasBidServiceFee())//启用了是否需要支付招标咨询费
                {
                    PackInfo packiInfo = packInfos.Find(x => !string.IsNullOrEmpty(x.IsSaleBidServicefee));
                    if (packiInfo != null)
                    {
                        if (!string.IsNullOrEmpty(packiInfo.IsSaleBidServicefee) && packiInfo.IsSaleBidServicefee.Equals("01"))//发售招标咨询费
                        {
                            if (!string.IsNullOrEmpty(packiInfo.HasPayBidServiceFee) && !packiInfo.HasPayBidServiceFee.Equals("01"))//未缴纳招标咨询费
                            {
                                goodsType.Append(",");
                                goodsType.Append(ShoppingCartAndOrder.Consts.BidServiceFee);
                            }
                        }
                    }
                }


                // Each chosen pack appends a comma, so the text is non-empty whenever packs were
                // chosen. Replace starting at Length-1 with count 1 removes only the trailing
                // comma, for example "s1,s2," becomes "s1,s2".
                if (sbstageId.ToString() != "")
                {
                    sbstageId = sbstageId.Replace(",", "", sbstageId.Length - 1, 1);
                    // "00" is the per-pack sale method. The popup is then disposed, and the -=/+=
                    // pair keeps this control's cart-changed handler subscribed once however often
                    // packs are bought.
                    CreatOrderAndPay("00", sbstageId.ToString(), goodsType.ToString());
                    ctrlPackBackground.Visible = false;
                    ctrlPackBackground.Dispose();
                    WELRITEC.ShoppingCartAndOrder.ShoppingCartController.GetMainController().ShoppingCartGoodsChangedEvent -= new WELRITEC.ShoppingCartAndOrder.ShoppingCartController.ShoppingCartGoodsChanged(FrmMain_ShoppingCarGoodsChangedEvent);
                    WELRITEC.ShoppingCartAndOrder.ShoppingCartController.GetMainController().ShoppingCartGoodsChangedEvent += new WELRITEC.ShoppingCartAndOrder.ShoppingCartController.ShoppingCartGoodsChanged(FrmMain_ShoppingCarGoodsChangedEvent);
                }
            }
        }

        private void CtrlPackBackground_AddCartClick(List<PackInfo> packInfos)
        {
            // A null or empty choice does nothing. Otherwise the chosen packs are serialized the
            // same way as in lblAddCar_Click, and the list is passed on so AddCartOverChange can
            // mark them.
            if (packInfos != null && packInfos.Count > 0)
            {
                List<Dictionary<string, string>> IDList = new List<Dictionary<string, string>>();

                string packInfoListJson = "";

                foreach (PackInfo item in packInfos)
                {

                    Dictionary<string, string> dic = new Dictionary<string, string>();
                    dic.Add("stageId", item.StageId);
                    dic.Add("packId", item.PackId);
                    IDList.Add(dic);

                }
                packInfoListJson = JsonConvert.SerializeObject(IDList);
                AddShoppingCart(packInfoListJson, packInfos);
            }

        }

        /// <summary>
        /// 加入购物车
        /// </summary>
        /// <param name="packInfoListJson"></param>
        private void AddShoppingCart(string packInfoListJson, List<PackInfo> packInfos)
        {
            try
            {

                MessageInfo message1 = new MessageInfo();
                // Success comes back as the bool, and message1 is filled by ref. TenderNoNumber
                // names the project and AddCart selects the cart action.
                bool resultAdd = Consts.ShoppingCart.AddShoppingCart(_biddingDocument.TenderNoNumber, packInfoListJson, ProjectManagerCommonInfo.Common.Explains.AddPayTypeExplain.AddCart, ref message1);

                //加入购物车成功后的提示
                //====================按标段销售
                //选择了某个标段，提示“加入购物车成功！”  ok
                //选择了营业执照或组织机构代码证，提示“加入购物车成功！” ok

                //===================按项目销售
                //不管选中营业执照或组织机构代码证，提示“加入购物车成功！” ok
                if (resultAdd)
                {

                    // On success a hint is shown and the local pack state is updated straight
                    // away; the list reload comes from RefDataBid inside AddCartOverChange.
                    string hintText = "加入购物车成功！";
                    FormBase.Controls.CtrlHintMessageForm hint = new FormBase.Controls.CtrlHintMessageForm();
                    hint.Init(hintText);
                    hint.HideMessageBox(false);
                    hint.Show();
                    AddCartOverChange(packInfos);
                }
                else
                {

                    string text = "加入购物车失败，请稍候再试！";
                    // On failure the server's description is kept only when the code is E_Fail.
                    // Any other code gets the generic retry text before CtrlNetWarn shows it.
                    if (message1.MessageCode != (CommonMessage.MessageCodeStatus.E_Fail))
                    {
                        message1.MessageDesc = text;
                    }
                    FormBase.Controls.CtrlNetWarn.NewInstance(this, message1);
                }
            }
            catch (Exception e1)
            {
                // Exceptions from the cart call or from the success handling are logged and shown
                // in a plain message box.
                LogHelper.WriteLog("首页——加入购物车失败！" + e1.Message, e1);
                MessageBox.Show(this, "加入购物车失败！", "消息");
            }
        }

        private void AddCartOverChange(List<PackInfo> packInfos)
        {
            // Each pack in PackList is compared with each chosen pack using ==; on the direct path
            // both are the same list. Matches get PayStatus CartNotOrder and the chooser look of
            // an added pack: no checkbox, orange price plus unit, green added text.
            for (int i = 0; i < _biddingDocument.PackList.Count; i++)
            {
                foreach (PackInfo pack in packInfos)
                {
                    if (_biddingDocument.PackList[i] == pack)
                    {
                        _biddingDocument.PackList[i].PayStatus = BinddingDocumentsTypeExplain.CartNotOrder;
                        pack.ChoosePackIsShowCheckBox = false;
                        pack.ChoosePackPrice = pack.PackPrice + Consts.PriceUnitStr(pack.BidPriceUnit);
                        pack.ChoosePackPriceFontColor = Color.FromArgb(255, 102, 0);
                        pack.ChoosePackStateDescriptionFontColor = Color.FromArgb(73, 172, 30);
                        pack.ChoosePackStateDescription = FormBase.Common.FormBaseConsts.AddStr;

                    }

                }
            }
            // ctrlPackBackground is null only if this card never opened a chooser. Otherwise its
            // selection is cleared and its list redrawn, and then RefDataBid lets the owner
            // reload.
            if (ctrlPackBackground != null)
            {
                ctrlPackBackground.ClearChoosedPacks();
                ctrlPackBackground.RefreshOlvState();
            }
            if (this.RefDataBid != null)
            {
                this.RefDataBid();
            }
        }

        private void LimitToBuyDoc()
        {
        }

        /// <summary>
        /// 立即购买
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblBuyNow_Click(object sender, EventArgs e)
        {
            // Earlier choosers are cleaned up the same way as in lblAddCar_Click.
            Control pare = Parent.Parent;
            Control[] controlFind = pare.Controls.Find("CtrlPackBackground", true);
            if (controlFind.Length != 0 && controlFind != null)
            {
                foreach (Control c in controlFind)
                {
                    pare.Controls.Remove(c);
                    c.Dispose();
                }
            }
            if (Convert.ToDateTime(getTime) > GlobalTimer.GlobalTimer._ServerTime)
            {
                // goodsType starts with the document fee type. Whether the service fee is added is
                // decided from the first pack only.
                StringBuilder goodsType = new StringBuilder();
                goodsType.Append(ShoppingCartAndOrder.Consts.BidDocFeeType);

                if (BiddingDocumentController.Instance.GetAppSettingsServiceFee())//启用了是否需要支付招标咨询费
                {
                    if (_biddingDocument != null && _biddingDocument.PackList != null && _biddingDocument.PackList.Count > 0)
                    {
                        if (!string.IsNullOrEmpty(_biddingDocument.PackList[0].IsSaleBidServicefee) && _biddingDocument.PackList[0].IsSaleBidServicefee.Equals("01"))//发售招标咨询费
                        {
                            if (!string.IsNullOrEmpty(_biddingDocument.PackList[0].HasPayBidServiceFee) && !_biddingDocument.PackList[0].HasPayBidServiceFee.Equals("01"))//未缴纳招标咨询费
                            {
                                goodsType.Append(",");
                                goodsType.Append(ShoppingCartAndOrder.Consts.BidServiceFee);
                            }
                        }
                    }
                }

                // Project sale ("01"): forwardable documents get the fee-status check instead of a
                // purchase.
                if (_biddingDocument.TenderDocumentSaleMethod == "01")//按项目销售
                {

                    if (_biddingDocument.IsCanForward == "01")//可被转发
                    {
                        if (MessageBox.Show("您已缴纳原项目的标书费，确认继续参与本项目吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            return;
                        }

                        string GetFeeTypeStatus = "";
                        MessageInfo mi = new MessageInfo();
                        BiddingDocumentController.Instance.GetCreateStatus(_biddingDocument.TenderId, _biddingDocument.PackList[0].PackId, _biddingDocument.PackList[0].StageId, out GetFeeTypeStatus, ref mi);
                        if (GetFeeTypeStatus == "01")
                        {
                            if (this.RefDataBid != null)
                            {
                                this.RefDataBid();
                            }
                        }
                        else
                        {
                            if (mi != null)
                            {
                                MessageBox.Show(this, mi.MessageDesc, "消息");
                            }
                        }
                    }
                    else
                    {
                        #region 判断是否被黑名单
                        // Blacklist step: with the feature flag "01", a supplier status of "00"
                        // shows BlackReason and stops, while other statuses go on to the risk
                        // step. With the feature off, the order form opens at once and the risk
                        // step is not reached.
                        bool checkBlackSupplier = BiddingDocumentController.Instance.GetBlackLimitFunction() == "01";
                        if (checkBlackSupplier)
                        {
                            if (_biddingDocument.CheckedBlackSupplierStatus == "00")
                            {
                                FrmMessageBox.FrmMessage.ShowModal(_biddingDocument.BlackReason);
                                return;
                            }
                        }
                        else
                        {
                            CreatOrderAndPay("01", "", goodsType.ToString());
                            return;
                        }
                        #endregion

                        #region 判断是否被风控
                        // Risk step: when enabled, LimitRiskToPurchaseDoc returns false on a
                        // failed request, which is shown with its message. On success, "00" opens
                        // the order, "01" shows blockReason or a default text, and any other
                        // result does nothing. When disabled, the order opens.
                        bool checkLimitRiskToPurchaseDoc = BiddingDocumentController.Instance.GetLimitRiskToPurchaseDocFunction() == "01";
                        if (checkLimitRiskToPurchaseDoc)
                        {
                            string preCheckedLimitResult = "";
                            string reason = "";
                            string blockReason = "";
                            MessageInfo limitMessageInfo = new MessageInfo();
                            if (BiddingDocumentController.Instance.LimitRiskToPurchaseDoc(_biddingDocument.TenderId, ref limitMessageInfo, ref preCheckedLimitResult, ref blockReason, ref reason))
                            {
                                if (preCheckedLimitResult == "00")
                                {
                                    // Sale method "01" with empty stage ids buys the whole
                                    // project.
                                    CreatOrderAndPay("01", "", goodsType.ToString());
                                }
                                else if (preCheckedLimitResult == "01")
                                {
                                    if (!string.IsNullOrEmpty(blockReason))
                                    {
                                        WELRITEC.FrmMessageBox.FrmMessage.ShowModal(blockReason);
                                    }
                                    else
                                    {
                                        WELRITEC.FrmMessageBox.FrmMessage.ShowModal("此项目已被封控，不允许购买招标文件！");
                                    }
                                }
                            }
                            else
                            {
                                WELRITEC.FrmMessageBox.FrmMessage.ShowModal("请求是否被风控接口发生错误！" + limitMessageInfo.MessageDesc);
                            }
                        }
                        else
                        {
                            CreatOrderAndPay("01", "", goodsType.ToString());
                        }
                        #endregion
                    }
                }
                else
                {
                    // Inside this else the sale method is already not "01", so this test comes
                    // down to exactly one pack.
                    if (_biddingDocument.TenderDocumentSaleMethod != "01" && (_biddingDocument.PackList != null && _biddingDocument.PackList.Count == 1))//按标段销售，只有一个标包
                    {
                        // With the free-document setting "01", the server is asked whether this
                        // pack's fee must be paid. The answer goes into the shared
                        // Consts.Instance.ZNLoadPayFormStr and later to CreatOrderAndPay. An empty
                        // answer with an error description, or an exception, stops the purchase.
                        // With any other setting, whatever ZNLoadPayFormStr already holds is
                        // passed on.
                        if (BiddingDocumentController.Instance.freeDocumentWriteContactInformation == "01")
                        {
                            try
                            {
                                _messageinfo = new MessageInfo();
                                Consts.Instance.ZNLoadPayFormStr = BiddingDocumentController.Instance.JudgeIsNeedPayDocument(_biddingDocument.PackList[0].PackId, ref _messageinfo);
                                if (string.IsNullOrEmpty(Consts.Instance.ZNLoadPayFormStr) && _messageinfo != null && !string.IsNullOrEmpty(_messageinfo.MessageDesc))
                                {
                                    FrmMessageBox.FrmMessage.ShowModal("请求是否需要支付标书费数据发生错误：" + _messageinfo.MessageDesc);
                                    LogHelper.WriteLog("请求是否需要支付标书费数据发生错误：" + _messageinfo.MessageDesc);
                                    return;
                                }
                            }
                            catch (Exception ex)
                            {
                                LogHelper.WriteLog("确认是否需要支付标书费发生错误：" + ex.Message, ex);
                                FrmMessageBox.FrmMessage.ShowModal("确认是否需要支付标书费发生错误：" + ex.Message);

                                return;
                            }
                        }
                        // With one pack this yields that pack's stage id, for example "s1,"
                        // becomes "s1".
                        StringBuilder sbstageId = new StringBuilder("");
                        foreach (PackInfo pack in _biddingDocument.PackList)
                        {
                            sbstageId.Append(pack.StageId);
                            sbstageId.Append(",");
                        }
                        sbstageId = sbstageId.Replace(",", "", sbstageId.Length - 1, 1);
                        #region 判断是否被黑名单
                        // Same blacklist and risk sequence as the project path, but the order is
                        // per pack ("00") and carries the fee answer from ZNLoadPayFormStr.
                        bool checkBlackSupplier = BiddingDocumentController.Instance.GetBlackLimitFunction() == "01";
                        if (checkBlackSupplier)
                        {
                            if (_biddingDocument.CheckedBlackSupplierStatus == "00")
                            {
                                FrmMessageBox.FrmMessage.ShowModal(_biddingDocument.BlackReason);
                                return;
                            }
                        }
                        else
                        {
                            CreatOrderAndPay("00", sbstageId.ToString(), goodsType.ToString(), Consts.Instance.ZNLoadPayFormStr);
                            return;
                        }
                        #endregion

                        #region 判断是否被风控
                        bool checkLimitRiskToPurchaseDoc = BiddingDocumentController.Instance.GetLimitRiskToPurchaseDocFunction() == "01";
                        if (checkLimitRiskToPurchaseDoc)
                        {
                            string preCheckedLimitResult = "";
                            string reason = "";
                            string blockReason = "";
                            MessageInfo limitMessageInfo = new MessageInfo();
                            if (BiddingDocumentController.Instance.LimitRiskToPurchaseDoc(_biddingDocument.TenderId, ref limitMessageInfo, ref preCheckedLimitResult, ref blockReason, ref reason))
                            {
                                if (preCheckedLimitResult == "00")
                                {
                                    CreatOrderAndPay("00", sbstageId.ToString(), goodsType.ToString(), Consts.Instance.ZNLoadPayFormStr);
                                }
                                else if (preCheckedLimitResult == "01")
                                {
                                    if (!string.IsNullOrEmpty(blockReason))
                                    {
                                        WELRITEC.FrmMessageBox.FrmMessage.ShowModal(blockReason);
                                    }
                                    else
                                    {
                                        WELRITEC.FrmMessageBox.FrmMessage.ShowModal("此项目已被封控，不允许购买招标文件！");
                                    }
                                }
                            }
                            else
                            {
                                WELRITEC.FrmMessageBox.FrmMessage.ShowModal("请求是否被风控接口发生错误！" + limitMessageInfo.MessageDesc);
                            }
                        }
                        else
                        {
                            CreatOrderAndPay("00", sbstageId.ToString(), goodsType.ToString(), Consts.Instance.ZNLoadPayFormStr);
                        }
                        #endregion
                    }
                    else
                    {
                        if (_biddingDocument.PackList != null && _biddingDocument.PackList.Count == 1)
                        {
                            StringBuilder sbstageId = new StringBuilder("");
                            foreach (PackInfo pack in _biddingDocument.PackList)
                            {
                                sbstageId.Append(pack.StageId);
                                sbstageId.Append(",");
                            }
                            sbstageId = sbstageId.Replace(",", "", sbstageId.Length - 1, 1);
                            CreatOrderAndPay("00", sbstageId.ToString(), goodsType.ToString());
                        }
                        else
                        {
                            #region 购买多个

                            foreach (var pi in _biddingDocument.PackList)
                            {
                                // Same preparation as the add-cart chooser, except for status "01"
                                // below.
                                pi.ChoosePackCheckBoxState = false;
                                if (!string.IsNullOrEmpty(pi.PackPrice) && Convert.ToDecimal(pi.PackPrice) > 0)
                                {
                                    pi.ChoosePackPrice = pi.PackPrice + Consts.PriceUnitStr(pi.BidPriceUnit);
                                    pi.ChoosePackPriceFontColor = Color.FromArgb(255, 102, 0);
                                }
                                else
                                {
                                    pi.ChoosePackStateDescription = FormBase.Common.FormBaseConsts.FreeStr;
                                    pi.ChoosePackPrice = "";
                                    pi.ChoosePackStateDescriptionFontColor = Color.FromArgb(73, 172, 30);
                                    continue;
                                }
                                switch (pi.PayStatus)
                                {
                                    case "00":
                                        pi.ChoosePackStateDescription = pi.ChoosePackPrice;
                                        pi.ChoosePackPrice = "";
                                        pi.ChoosePackStateDescriptionFontColor = Color.FromArgb(255, 102, 0);
                                        pi.ChoosePackIsShowCheckBox = true;
                                        break;
                                    case "01":
                                        // For status "01" the cart setting decides. Without a cart
                                        // the pack is treated like "00": price as description,
                                        // checkbox shown. With a cart it shows the added text but
                                        // keeps its checkbox, unlike the add-cart chooser, so
                                        // carted packs can still be chosen for payment here.
                                        if (!BiddingDocumentController.Instance.GetAppSettingsHasShoppingCart())
                                        {
                                            pi.ChoosePackStateDescription = pi.ChoosePackPrice;
                                            pi.ChoosePackPrice = "";
                                            pi.ChoosePackStateDescriptionFontColor = Color.FromArgb(255, 102, 0);
                                            pi.ChoosePackIsShowCheckBox = true;
                                            break;
                                        }
                                        else
                                        {
                                            pi.ChoosePackStateDescription = FormBase.Common.FormBaseConsts.AddStr;
                                            pi.ChoosePackStateDescriptionFontColor = Color.FromArgb(73, 172, 30);
                                            pi.ChoosePackIsShowCheckBox = true;
                                            break;
                                        }
                                    case "02":
                                        pi.ChoosePackStateDescription = FormBase.Common.FormBaseConsts.OrderStr;
                                        pi.ChoosePackStateDescriptionFontColor = Color.FromArgb(73, 172, 30);
                                        pi.ChoosePackIsShowCheckBox = false;
                                        break;
                                    case "03":
                                        pi.ChoosePackStateDescription = FormBase.Common.FormBaseConsts.BuyStr;
                                        pi.ChoosePackStateDescriptionFontColor = Color.FromArgb(73, 172, 30);
                                        pi.ChoosePackIsShowCheckBox = false;
                                        break;
                                    default:
                                        pi.ChoosePackIsShowCheckBox = true;
                                        break;
                                }
                            }

                            // The pay chooser routes to CtrlPackBackground_ChooseClick and passes
                            // SoldByStage() as its third Init argument. Placement repeats the
                            // add-cart rules with lblBuyNow as the anchor (x=86 by designer, x=2
                            // when there is no cart).
                            ctrlPackBackground = new FormBase.ChoosePackPay.CtrlPackBackground();
                            ctrlPackBackground.ChooseClick -= CtrlPackBackground_ChooseClick;
                            ctrlPackBackground.ChooseClick += CtrlPackBackground_ChooseClick;

                            ctrlPackBackground.Init(_biddingDocument.PackList, FormBase.Common.FormBaseConsts.ButtonText.Pay, BiddingDocumentController.Instance.SoldByStage());

                            ctrlPackBackground.Visible = true;

                            int viewLeft = 0;
                            int viewTop = 0;

                            // Example with lblBuyNow at (86,188) h30, card at (400,100), parent
                            // 600x700, popup 300x200: left = 400+86-300 = 186 and top =
                            // 100+188+30+3 = 321.
                            if (pare.Size.Width - this.Location.X - this.Size.Width <= ctrlPackBackground.Size.Width && pare.Size.Height - this.Location.Y - this.Size.Height > ctrlPackBackground.Size.Height)
                            {
                                viewLeft = this.Location.X + lblBuyNow.Location.X - ctrlPackBackground.Size.Width;
                                viewTop = this.Location.Y + lblBuyNow.Location.Y + lblBuyNow.Size.Height + 3;
                                ctrlPackBackground.Location = new Point(viewLeft, viewTop);
                            }
                            else if (pare.Size.Width - this.Location.X - this.Size.Width > ctrlPackBackground.Size.Width && pare.Size.Height - this.Location.Y - this.Size.Height > ctrlPackBackground.Size.Height)
                            {
                                viewLeft = this.Location.X + lblBuyNow.Location.X;
                                viewTop = this.Location.Y + lblBuyNow.Location.Y + lblBuyNow.Size.Height + 3;
                                ctrlPackBackground.Location = new Point(viewLeft, viewTop);
                            }
                            else
                            {
                                if (pare.Size.Width - this.Location.X - this.Size.Width <= ctrlPackBackground.Size.Width && pare.Size.Height - this.Location.Y - lblBuyNow.Location.Y - lblBuyNow.Size.Height - 3 < ctrlPackBackground.Size.Height && this.Location.Y + lblBuyNow.Location.Y > ctrlPackBackground.Size.Height)
                                {
                                    viewLeft = this.Location.X + lblBuyNow.Location.X - ctrlPackBackground.Size.Width - 3;
                                    viewTop = this.Location.Y + lblBuyNow.Location.Y - ctrlPackBackground.Size.Height - 3;
                                    ctrlPackBackground.Location = new Point(viewLeft, viewTop);
                                }
                                else if (pare.Size.Width - this.Location.X - this.Size.Width > ctrlPackBackground.Size.Width && pare.Size.Height - this.Location.Y - lblBuyNow.Location.Y - lblBuyNow.Size.Height - 3 < ctrlPackBackground.Size.Height && this.Location.Y + lblBuyNow.Location.Y > ctrlPackBackground.Size.Height)
                                {
                                    viewLeft = this.Location.X + lblBuyNow.Location.X + 3;
                                    viewTop = this.Location.Y + lblBuyNow.Location.Y - ctrlPackBackground.Size.Height - 3;
                                    ctrlPackBackground.Location = new Point(viewLeft, viewTop);
                                }
                                else
                                {
                                    if (pare.Size.Width - this.Location.X - this.Size.Width <= ctrlPackBackground.Size.Width)
                                    {
                                        viewLeft = this.Location.X + lblBuyNow.Location.X - ctrlPackBackground.Size.Width;
                                    }
                                    else if (pare.Size.Width - this.Location.X - this.Size.Width > ctrlPackBackground.Size.Width)
                                    {
                                        viewLeft = this.Location.X + lblBuyNow.Location.X;
                                    }

                                    if (pare.Height - 40 > ctrlPackBackground.Height)
                                    {
                                        viewTop = 41;
                                    }
                                    else
                                    {
                                        viewTop = 41;
                                    }

                                    ctrlPackBackground.Location = new Point(viewLeft, viewTop);
                                }
                            }


                            pare.Controls.Add(ctrlPackBackground);
                            ctrlPackBackground.BringToFront();
                            #endregion
                        }

                    }
                }
            }
            else
            {
                // Past the deadline, a project-sale "04" or "09" forwardable document gets the
                // fee-status check and returns whatever the outcome. Other project-sale cases show
                // their own message and then the common message at the end as well. Pack sales
                // show only the common message.
                if (_biddingDocument.TenderDocumentSaleMethod == "01")//按项目销售
                {
                    if (_biddingDocument.TenderMethod == "04" || _biddingDocument.TenderMethod == "09")
                    {
                        if (_biddingDocument.IsCanForward == "01")//可被转发
                        {
                            if (MessageBox.Show("您已缴纳原项目的标书费，确认继续参与本项目吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                            {
                                return;
                            }

                            string GetFeeTypeStatus = "";
                            MessageInfo mi = new MessageInfo();
                            BiddingDocumentController.Instance.GetCreateStatus(_biddingDocument.TenderId, _biddingDocument.PackList[0].PackId, _biddingDocument.PackList[0].StageId, out GetFeeTypeStatus, ref mi);
                            if (GetFeeTypeStatus == "01")
                            {
                                if (this.RefDataBid != null)
                                {
                                    this.RefDataBid();
                                }
                                return;
                            }
                            if (mi != null)
                            {
                                MessageBox.Show(this, mi.MessageDesc, "消息");
                            }
                            return;


                        }
                        else
                        {
                            string text = "购买时间已过！";
                            MessageBox.Show(this, text);
                        }
                    }
                    else
                    {
                        string text = "购买时间已过！";

                        FrmMessageBox.FrmMessage.Show(text);
                    }
                }
                string text1 = "购买时间已过！";

                FrmMessageBox.FrmMessage.Show(text1);
            }
        }

        /// <summary>
        /// 购买标包
        /// </summary>
        /// <param name="packIds"></param>
        /// <param name="goodsType"></param>
        private void CtrlPackBackground_PayClick(string packIds, string goodsType)
        {
            CreatOrderAndPay("00", packIds, goodsType);
        }

        /// <summary>
        /// 打开支付信息窗体
        /// </summary>
        /// <param name="saleMethod"></param>
        /// <param name="stageIds"></param>
        /// <param name="goodsType"></param>
        private void CreatOrderAndPay(string saleMethod, string stageIds, string goodsType, string isNeedPayDocumentPrice = null)//isNeedPayDocumentPrice需要支付的标书费价格
        {
            try
            {
                // Opens the payment form through the shared ShoppingCartOrder with the project
                // ids, stage ids, sale method and goods type, plus this plugin's name string.
                // isNeedPayDocumentPrice is passed only by the single-pack buy path. Failures are
                // only logged, with no message to the user.
                WELRITEC.BiddingDocumentInfoV2.Common.Consts.ShoppingCartOrder.LoadPayInfoFrm(_biddingDocument.TenderNoNumber, _biddingDocument.TenderId, stageIds, saleMethod, goodsType, "WELRITEC.BiddingDocumentInfoV2", "", isNeedPayDocumentPrice);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("首页——标书费购买失败！" + ex.Message, ex);
            }
        }


        private void Instance_CallbackMessage(string appName)
        {
            if (!string.IsNullOrEmpty(appName) && appName.Equals("WELRITEC.BiddingDocumentInfoV2"))
            {
                if (this.RefDataBid != null)
                {
                    this.RefDataBid();
                }
                return;
            }
            if (appName.Equals("WELRITEC.HomePage"))
            {
                if (this.RefDataBid != null)
                {
                    this.RefDataBid();
                }
                return;
            }
        }

        /// <summary>
        /// 监听购物车物品变化
        /// </summary>
        /// <param name="count"></param>
        private void FrmMain_ShoppingCarGoodsChangedEvent(int count)
        {

            MethodInvoker md = delegate
            {
                // The flag is set on the UI thread through Invoke, which waits until the delegate
                // has run and needs this control's handle to exist. count is not used.
                WELRITEC.ShoppingCartAndOrder.ShoppingCartController.GetMainController().IsNeedRefreshShoppingCar = true;
            };
            this.Invoke(md);

        }

        public static IProjectDetails CreateOperation(string path, string className)
        {

            IProjectDetails _iObject = null;
            try
            {
                // Assembly.LoadFile needs an absolute path. CreateInstance returns null when the
                // class is not found, and the as-cast gives null for other types, so callers get
                // null in both cases, just as after a caught exception.
                _iObject = System.Reflection.Assembly.LoadFile(path).CreateInstance(className) as IProjectDetails;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("公告-初始化异议接口失败", ex);
            }
            return _iObject;
        }

        /// <summary>
        /// 加载澄清疑问配置说明xml
        /// </summary>
        /// <param name="naviXmlPath"></param>
        /// <returns></returns>
        internal List<ProjectDetailInfoNavi> GetObjectionConfigList(string naviXmlPath)
        {
            // There are three outcomes: null when the file does not exist, an empty list when
            // deserialization throws (logged), and otherwise the list read with the
            // TenderMethodsRootName root element.
            if (!System.IO.File.Exists(naviXmlPath))
                return null;

            List<ProjectDetailInfoNavi> naviModel = new List<ProjectDetailInfoNavi>();
            try
            {
                naviModel = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<List<ProjectDetailInfoNavi>>(naviXmlPath, WELRITEC.BiddingDocumentInfoV2.Common.Consts.TenderMethodsRootName);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标文件详情-获取澄清疑问失败", ex);
            }
            return naviModel;
        }

        /// <summary>
        /// 鼠标移入到标书变更的小红旗__2019-09-25__
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlBidDocumentChanged_MouseEnter(object sender, EventArgs e)
        {
            // An empty HasChange does nothing, and only "01" goes on to show the popup.
            if (string.IsNullOrEmpty(_biddingDocument.HasChange))
            {
            }
            else
            {
                if (!_biddingDocument.HasChange.Equals("01"))
                {
                    return;
                }
                if (CtrlShowChangedPacks.Instance.Visible)
                {
                    CtrlShowChangedPacks.Instance.Init(_biddingDocument.PackList, "01");
                }

                // The host is found by Name "pnlMain" among the form's direct children
                // (searchAllChildren false). It is not this card's own pnlMain, which is nested
                // inside the card.
                Control[] controlFind = ParentForm.Controls.Find("pnlMain", false);
                Control pare = null;
                if (controlFind != null && controlFind.Length != 0)
                {
                    pare = controlFind[0];
                }
                // CtrlShowChangedPacks.Instance is one shared control. Each hover re-inits it with
                // this card's packs, "01" here and "00" for the name hover, and moves it.
                CtrlShowChangedPacks.Instance.Init(_biddingDocument.PackList, "01");
                // The popup is placed 3 px right of the card and 100 px below its top. It flips to
                // the left when the right room is at most the popup width, and moves up so its
                // bottom lines up with Y+100+card height when the room below the card's top is
                // less than the popup height. Example: card at (500,300) sized 167x245, host
                // 800x600, popup 250x400 gives left 500-250-3 = 247 and top 300+100+245-400 = 245.
                int viewLeft = this.Location.X + this.Width + 3;
                int viewTop = this.Location.Y + 100;
                if (pare.Size.Width - this.Location.X - this.Size.Width <= CtrlShowChangedPacks.Instance.Size.Width)
                {
                    viewLeft = this.Location.X - CtrlShowChangedPacks.Instance.Size.Width - 3;
                }

                if (pare.Size.Height - this.Location.Y < CtrlShowChangedPacks.Instance.Size.Height)
                {
                    viewTop = viewTop + this.Height - CtrlShowChangedPacks.Instance.Size.Height;
                }

                CtrlShowChangedPacks.Instance.Location = new Point(viewLeft, viewTop);

                // The shared popup is added to the host only once; later hovers only move it and
                // bring it to front.
                if (!pare.Controls.Contains(CtrlShowChangedPacks.Instance))
                {
                    pare.Controls.Add(CtrlShowChangedPacks.Instance);
                }

                CtrlShowChangedPacks.Instance.BringToFront();
                CtrlShowChangedPacks.Instance.Visible = true;
            }
        }

        private void pnlBidDocumentChanged_MouseLeave(object sender, EventArgs e)
        {
            // Hides the popup unless the cursor is still inside the icon's screen rectangle.
            Rectangle srcMouse = picBoxChanged.RectangleToScreen(picBoxChanged.ClientRectangle);
            bool flag = false;
            if (srcMouse.Contains(Control.MousePosition))
            {
                flag = true;
            }

            if (!flag)
            {
                CtrlShowChangedPacks.Instance.Visible = false;
            }
        }

        /// <summary>
        /// 鼠标移入到标书名称__2019-09-25__
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pnlBidDocument_MouseEnter(object sender, EventArgs e)
        {
            // The hint list can be turned off in the system config with "false" in any letter
            // case.
            if (SettingConfig.SystemConfigManager().GetIsShowDocumentHintList().ToLower() == "false")
                return;

            // Screen rectangles of the panel, its three labels and the change icon are collected.
            // If the cursor is over one of them (the type label only when not also over the icon),
            // the method returns without showing the popup.
            Rectangle pnlMainMouse = pnlMain.RectangleToScreen(pnlMain.ClientRectangle);
            Rectangle lblNameMouse = lblTitleName.RectangleToScreen(lblTitleName.ClientRectangle);
            Rectangle lblTenderNoMouse = lblTenderNo.RectangleToScreen(lblTenderNo.ClientRectangle);
            Rectangle lblBidDocMouse = lblTextBidding.RectangleToScreen(lblTextBidding.ClientRectangle);
            Rectangle picBoxChangedMouse = picBoxChanged.RectangleToScreen(picBoxChanged.ClientRectangle);
            bool flag = false;
            if (pnlMainMouse.Contains(this.PointToClient(Control.MousePosition))
                || lblNameMouse.Contains(Control.MousePosition)
                || lblTenderNoMouse.Contains(Control.MousePosition)
                || (lblBidDocMouse.Contains(Control.MousePosition) && !picBoxChangedMouse.Contains(Control.MousePosition)))
            {
                return;
            }

            // Reaching this point hides the popup before it is filled again and placed.
            if (!flag)
            {
                CtrlShowChangedPacks.Instance.Visible = false;
            }

            if (CtrlShowChangedPacks.Instance.Visible)
            {
                CtrlShowChangedPacks.Instance.Init(_biddingDocument.PackList, "00");
            }

            Control[] controlFind = ParentForm.Controls.Find("pnlMain", false);
            Control pare = null;
            if (controlFind != null && controlFind.Length != 0)
            {
                pare = controlFind[0];
            }

            // Same placement as the change-icon hover, with mode "00".
            CtrlShowChangedPacks.Instance.Init(_biddingDocument.PackList, "00");
            int viewLeft = this.Location.X + this.Width + 3;
            int viewTop = this.Location.Y + 100;
            if (pare.Size.Width - this.Location.X - this.Size.Width <= CtrlShowChangedPacks.Instance.Size.Width)
            {
                viewLeft = this.Location.X - CtrlShowChangedPacks.Instance.Size.Width - 3;
            }

            if (pare.Size.Height - this.Location.Y < CtrlShowChangedPacks.Instance.Size.Height)
            {
                viewTop = viewTop + this.Height - CtrlShowChangedPacks.Instance.Size.Height;
            }

            CtrlShowChangedPacks.Instance.Location = new Point(viewLeft, viewTop);

            if (!pare.Controls.Contains(CtrlShowChangedPacks.Instance))
            {
                pare.Controls.Add(CtrlShowChangedPacks.Instance);
            }

            CtrlShowChangedPacks.Instance.BringToFront();
            CtrlShowChangedPacks.Instance.Visible = true;
        }

        private void pnlBidDocument_MouseLeave(object sender, EventArgs e)
        {
            // Same config switch as the enter handler.
            if (SettingConfig.SystemConfigManager().GetIsShowDocumentHintList().ToLower() == "false")
                return;

            Rectangle pnlMainMouse = pnlMain.RectangleToScreen(pnlMain.ClientRectangle);
            Rectangle lblNameMouse = lblTitleName.RectangleToScreen(lblTitleName.ClientRectangle);
            Rectangle lblTenderNoMouse = lblTenderNo.RectangleToScreen(lblTenderNo.ClientRectangle);
            Rectangle lblBidDocMouse = lblTextBidding.RectangleToScreen(lblTextBidding.ClientRectangle);
            Rectangle picBoxChangedMouse = picBoxChanged.RectangleToScreen(picBoxChanged.ClientRectangle);

            bool flag = false;
            // Moving from pnlMain onto one of its child labels raises MouseLeave on the panel
            // while the cursor is still inside the panel's rectangle. This test keeps the popup
            // visible in that case.
            if (pnlMainMouse.Contains(Control.MousePosition)
                || lblNameMouse.Contains(Control.MousePosition)
                || lblTenderNoMouse.Contains(Control.MousePosition)
                || (lblBidDocMouse.Contains(Control.MousePosition) && !picBoxChangedMouse.Contains(Control.MousePosition)))
            {
                flag = true;
            }

            if (!flag)
            {
                CtrlShowChangedPacks.Instance.Visible = false;
            }
        }
    }
}
