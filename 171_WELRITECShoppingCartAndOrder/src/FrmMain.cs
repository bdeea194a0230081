/*
 * Hosts the order-centre window: a left navigation column of fee tabs and a right area where the
 * shared cart, order list or payment view is embedded. Each tab click first sets the tab
 * highlight, then shows pnlMain with either pnlShopping or pnlOrder; payment views replace pnlMain
 * with pnlShowFill until they call back to go to the orders, return or close. App settings read
 * through Consts decide which tabs exist, and Consts flags set during use decide what FormClosing
 * tells listeners. The window is a lazily created single instance, and closing by the user only
 * hides it.
 */
using Comm.Controls.VCL;
using Comm.Library.XML;
using WELRITEC.BiddingProject.BLL;
using WELRITEC.FormBase.Controller;
using WELRITEC.FrmMessageBox;
using WELRITEC.ShoppingCarAndOrderService.Model;
using WELRITEC.ShoppingCartAndOrder.Properties;
using WELRITEC.ShoppingCartAndOrderService;
using WELRITEC.UserService;
using Newtonsoft.Json.Linq;
using SkinForm.FormUI;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.ShoppingCartAndOrder
{
    public partial class FrmMain : FrmSkin
    {
        #region 静态变量定义
        //定义委托　　　　
        public delegate void CallbackRefDataHandle();
        /// <summary>
        /// Both pay-result delegates carry one flag that is passed straight through from the
        /// payment control to this form's subscribers.
        /// </summary>
        public delegate void ServiceFeePayResultHandle(bool b);
        public delegate void PlatformServicePayResultHandle(bool b);

        //定义事件
        private ServiceFeePayResultHandle serviceFeePayResultHandle;
        /// <summary>
        /// Backing fields for the three custom events below; each is invoked only when it is not
        /// null.
        /// </summary>
        private PlatformServicePayResultHandle platformServicePayResultHandle;
        private CallbackRefDataHandle callbackRefDataHandle;

        /// <summary>
        /// Custom accessors: a handler is added only while no handler is registered, so a second
        /// subscription is ignored until the first is removed.
        /// </summary>
        public event CallbackRefDataHandle CallbackRefData
        {
            add
            {
                if (callbackRefDataHandle == null)
                {
                    lock (_objCallBack)
                    {
                        callbackRefDataHandle += value;
                    }
                }
            }
            remove
            {
                callbackRefDataHandle -= value;
            }
        }

        /// <summary>
        /// Same single-subscriber rule as CallbackRefData: add is skipped while
        /// serviceFeePayResultHandle already holds a handler.
        /// </summary>
        public event ServiceFeePayResultHandle ServiceFeePayResult
        {
            add
            {
                if (serviceFeePayResultHandle == null)
                {
                    lock (_objServiceFeePayResult)
                    {
                        serviceFeePayResultHandle += value;
                    }
                }
            }
            remove
            {
                serviceFeePayResultHandle -= value;
            }
        }

        /// <summary>
        /// Same single-subscriber rule: while platformServicePayResultHandle is non-null, further
        /// adds do nothing.
        /// </summary>
        public event PlatformServicePayResultHandle PlatformServicePayResult
        {
            add
            {
                if (platformServicePayResultHandle == null)
                {
                    lock (_objPlatformServicePayResult)
                    {
                        platformServicePayResultHandle += value;
                    }
                }
            }
            remove
            {
                platformServicePayResultHandle -= value;
            }
        }

        //锁对象
        private static readonly object _obj = new object();
        /// <summary>
        /// Each lock object guards the add of one event; _obj guards creation of the single
        /// instance.
        /// </summary>
        private static readonly object _objCallBack = new object();
        private static readonly object _objServiceFeePayResult = new object();
        private static readonly object _objPlatformServicePayResult = new object();
        /// <summary>
        /// 创建本窗口唯一实例
        /// </summary>
        private static FrmMain instance = null;
        #endregion

        #region 窗口内使用的变量
        /// <summary>
        /// Set in FrmMain_Load from app settings; later read by LoadFrmOrder to choose between the
        /// bid-document-fee and order-centre highlight.
        /// </summary>
        private bool _hasBidServiceFeeFunction = false;

        /// <summary>
        /// Set in FrmMain_Load from app settings and used there only to hide or keep the
        /// platform-service-charge tab.
        /// </summary>
        private bool _hasPlatformServiceCharge = false;

        /// <summary>
        /// When set in FrmMain_Load, it forces both the win-service-fee tab and the
        /// bid-document-fee tab to be visible.
        /// </summary>
        private bool _hasIsShowWinServiece = false;
        #endregion

        #region 单例设计模式决定测试单元实例的构造
        /// <summary>
        /// 实现本窗口的单例模式
        /// </summary>
        public static FrmMain Instance
        {
            // The null test runs before the lock and is not repeated inside it; the constructor is
            // private, so this getter is the only way to obtain the form.
            get
            {
                //为保证线程安全，所以要加锁
                if (instance == null)
                {
                    lock (_obj)//上锁
                    {
                        instance = new FrmMain();
                    }
                }
                return instance;
            }
        }

        public string AccountId { get; set; }
        /// <summary>
        /// 构造函数
        /// </summary>
        private FrmMain()
        {
            // Language setup must follow InitializeComponent because it overwrites label texts the
            // designer has just created.
            InitializeComponent();
            InitializeLanguage();
            // Both cart flags start false for the single instance; isShoppingCartPayToCreateOrder
            // is read again in FrmMain_FormClosing.
            Consts.Instance.isShoppingCartToPayInfo = false;
            Consts.Instance.isShoppingCartPayToCreateOrder = false;
            // Without cart support in settings, the whole cart tab panel is hidden, so only the
            // fee tabs remain.
            if (!Consts.Instance.GetAppSettingsHasShoppingCart())
            {
                this.pnlShoppingCar.Visible = false;
            }
        }
        #endregion

        #region 事件处理函数
        /// <summary>
        /// Runs on every resize of the order area: padding is cleared and scrolling re-enabled so
        /// an embedded order list larger than the panel can still be scrolled.
        /// </summary>
        private void pnlOrder_SizeChanged(object sender, EventArgs e)
        {
            this.pnlOrder.Padding = new Padding(0, 0, 0, 0);
            // Setting the vertical maximum to 0 before AutoScroll lets WinForms recompute the
            // scroll range from the current child size.
            this.pnlOrder.VerticalScroll.Maximum = 0;
            this.pnlOrder.AutoScroll = true;
        }

        /// <summary>
        /// Reads three settings and shows or hides tabs; a failure in any setting read skips the
        /// remaining layout steps and is reported by message box.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            try
            {
                // Clears the operated flag so FormClosing only fires the refresh callback for
                // actions done after this load.
                Consts.IsOperated = false;
                // Removes the border and keeps the form top-level before it is maximised below.
                this.FormBorderStyle = FormBorderStyle.None;
                this.TopLevel = true;
                _hasBidServiceFeeFunction = Consts.Instance.GetAppSettingsHasBidServiceFeeFunction();
                _hasPlatformServiceCharge = Consts.Instance.GetAppSettingsPlatformServiceCharge();
                _hasIsShowWinServiece = Consts.Instance.GetAppSettingsOrderIsShowWinService();
                // Four cases by the two flags: neither hides doc fee, bid service fee and platform
                // tabs; bid only hides the platform tab; platform only hides the bid service fee
                // tab; both keeps all tabs.
                if (!_hasBidServiceFeeFunction && !_hasPlatformServiceCharge)
                {
                    pnlBidDocFee.Visible = false;
                    pnlBidServiceFee.Visible = false;
                    pnlPlatformServiceCharge.Visible = false;
                }
                else if (_hasBidServiceFeeFunction && !_hasPlatformServiceCharge)
                {
                    // Bid service fee on, platform charge off: doc fee and bid service fee tabs
                    // stay.
                    pnlPlatformServiceCharge.Visible = false;
                }
                else if (!_hasBidServiceFeeFunction && _hasPlatformServiceCharge)
                {
                    // Platform charge on, bid service fee off: doc fee and platform tabs stay.
                    pnlBidServiceFee.Visible = false;
                }
                else
                {
                    // With both features on, the order-centre label stops reacting to clicks and
                    // shows a normal cursor instead of the hand.
                    this.lblOrder.Click -= new System.EventHandler(this.lblOrder_Click);
                    this.lblOrder.Cursor = Cursors.Default;
                }

                // Runs after the four cases, so a doc-fee tab hidden in the first case is shown
                // again here together with the win-service-fee tab (hidden by default in the
                // designer).
                if (_hasIsShowWinServiece)
                {
                    pnlWinServiceFee.Visible = true;
                    pnlBidDocFee.Visible = true;
                }
                // Maximised again because the designer value may not survive the border change
                // made above.
                this.WindowState = FormWindowState.Maximized;

            }
            catch (Exception ex)
            {
                // The log text is fixed; the message box adds the exception text to a localized
                // prefix.
                Comm.Library.Log.LogHelper.WriteLog("订单中心——读取配置设置是否显示投标服务费出错。");
                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("duqupeizhixinxishibai", "读取配置信息失败！") + ex.Message);
            }
        }

        /// <summary>
        /// Double-click toggles: any state other than maximised becomes maximised, and maximised
        /// becomes minimised.
        /// </summary>
        private void FrmMain_DoubleClick(object sender, EventArgs e)
        {
            if (this.WindowState != FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = FormWindowState.Minimized;
            }
        }

        /// <summary>
        /// Only stores the tender number in the shared Consts instance; nothing is reloaded here.
        /// </summary>
        public void Init(string tenderNoNumber)
        {
            Consts.Instance._tenderNoNumber = tenderNoNumber;
        }
        /// <summary>
        /// Every Set...Style method follows one pattern on the UI thread: one 4-pixel marker strip
        /// visible, its label grey (242,242,242), all other markers hidden and labels white.
        /// </summary>
        private void SetShoppingCartStyle()
        {
            FormController.Instance.ControlInvoke(this, delegate
            {
                pnlLeftShoppingCart.Visible = true;
                pnlLeftOrder.Visible = false;
                pnlLeftFree.Visible = false;
                pnlLeftBidFree.Visible = false;
                pnlLeftWinFee.Visible = false;
                lblBidDocFee.BackColor = Color.White;
                lblBidServiceFee.BackColor = Color.White;
                lblOrder.BackColor = Color.White;
                lblPlatformServiceCharge.BackColor = Color.White;
                lblWinServiceFee.BackColor = Color.White;
                pnlLeftPlatformServiceCharge.Visible = false;
                // Only the cart and order-centre styles also reset the fore colour of the
                // highlighted label.
                this.lblShoppingCar.BackColor = Color.FromArgb(242, 242, 242);
                this.lblShoppingCar.ForeColor = Color.FromArgb(51, 51, 51);
            });

        }

        /// <summary>
        /// Used when the bid service fee feature is off: the order-centre label is highlighted
        /// instead of the doc-fee label.
        /// </summary>
        private void SetOrderCenterStyle()
        {
            FormController.Instance.ControlInvoke(this, delegate
            {
                pnlLeftOrder.Visible = true;
                pnlLeftShoppingCart.Visible = false;
                pnlLeftFree.Visible = false;
                pnlLeftBidFree.Visible = false;
                pnlLeftWinFee.Visible = false;
                pnlLeftPlatformServiceCharge.Visible = false;
                lblShoppingCar.BackColor = Color.White;
                lblBidDocFee.BackColor = Color.White;
                lblBidServiceFee.BackColor = Color.White;
                lblPlatformServiceCharge.BackColor = Color.White;
                lblWinServiceFee.BackColor = Color.White;

                this.lblOrder.BackColor = Color.FromArgb(242, 242, 242);
                this.lblOrder.ForeColor = Color.FromArgb(51, 51, 51);
            });
        }

        /// <summary>
        /// Highlights the bid-document-fee tab; may be applied twice per click because LoadFrmOrder
        /// calls it again when _hasBidServiceFeeFunction is true.
        /// </summary>
        private void SetBidDocFeeStyle()
        {
            FormController.Instance.ControlInvoke(this, delegate
            {
                pnlLeftShoppingCart.Visible = false;
                pnlLeftOrder.Visible = false;
                pnlLeftFree.Visible = false;
                pnlLeftBidFree.Visible = true;
                pnlLeftWinFee.Visible = false;
                lblShoppingCar.BackColor = Color.White;
                lblPlatformServiceCharge.BackColor = Color.White;
                lblWinServiceFee.BackColor = Color.White;
                pnlLeftPlatformServiceCharge.Visible = false;
                this.lblBidDocFee.BackColor = Color.FromArgb(242, 242, 242);
                this.lblBidServiceFee.BackColor = Color.White;
                lblOrder.BackColor = Color.White;
            });
        }

        /// <summary>
        /// Highlights the bid-service-fee tab with the pnlLeftFree marker strip.
        /// </summary>
        private void SetBidServiceFeeStyle()
        {
            FormController.Instance.ControlInvoke(this, delegate
            {
                pnlLeftShoppingCart.Visible = false;
                pnlLeftOrder.Visible = false;
                pnlLeftFree.Visible = true;
                pnlLeftBidFree.Visible = false;
                pnlLeftWinFee.Visible = false;
                lblShoppingCar.BackColor = Color.White;
                lblBidDocFee.BackColor = Color.White;
                lblPlatformServiceCharge.BackColor = Color.White;
                lblWinServiceFee.BackColor = Color.White;
                pnlLeftPlatformServiceCharge.Visible = false;
                this.lblBidServiceFee.BackColor = Color.FromArgb(242, 242, 242);
                lblOrder.BackColor = Color.White;
            });
        }

        /// <summary>
        /// Highlights the platform-service-charge tab with its own marker strip.
        /// </summary>
        private void SetPlatformServiceChargeStyle()
        {
            FormController.Instance.ControlInvoke(this, delegate
            {
                pnlLeftShoppingCart.Visible = false;
                pnlLeftOrder.Visible = false;
                pnlLeftFree.Visible = false;
                pnlLeftBidFree.Visible = false;
                pnlLeftWinFee.Visible = false;
                lblShoppingCar.BackColor = Color.White;
                lblBidDocFee.BackColor = Color.White;
                lblBidServiceFee.BackColor = Color.White;
                lblWinServiceFee.BackColor = Color.White;
                pnlLeftPlatformServiceCharge.Visible = true;
                this.lblPlatformServiceCharge.BackColor = Color.FromArgb(242, 242, 242);
                lblOrder.BackColor = Color.White;
            });
        }

        /// <summary>
        /// Highlights the win-service-fee tab; LoadFrmOrder has no branch for this fee type, so
        /// this style is the one that stays.
        /// </summary>
        private void SetWinServiceChargeStyle()
        {
            FormController.Instance.ControlInvoke(this, delegate
            {
                pnlLeftShoppingCart.Visible = false;
                pnlLeftOrder.Visible = false;
                pnlLeftFree.Visible = false;
                pnlLeftBidFree.Visible = false;
                pnlLeftWinFee.Visible = true;
                lblPlatformServiceCharge.BackColor = Color.White;
                lblShoppingCar.BackColor = Color.White;
                lblBidDocFee.BackColor = Color.White;
                lblBidServiceFee.BackColor = Color.White;
                pnlLeftPlatformServiceCharge.Visible = false;
                this.lblWinServiceFee.BackColor = Color.FromArgb(242, 242, 242);
                lblOrder.BackColor = Color.White;
            });
        }

        #region  控制按钮控制

        /// <summary>
        /// The cart tab sets its own highlight inside LoadFrmShoppingCart.
        /// </summary>
        private void lblShoppingCar_Click(object sender, EventArgs e)
        {
            LoadFrmShoppingCart();
        }

        /// <summary>
        /// Calls no style method itself; LoadFrmOrder picks the doc-fee or order-centre highlight
        /// from _hasBidServiceFeeFunction.
        /// </summary>
        private void lblOrder_Click(object sender, EventArgs e)
        {
            /**2018年4月16日 新需求，订单中心的按钮拆分成三个（标书费，投标服务费，中标服务费）
             为了兼容之前的方法，所以在这里默认点击订单中心即点击标书费标签，其中服务费标签隐藏
            */
            LoadFrmOrder(Consts.BidDocFeeType);
        }

        /// <summary>
        /// 标书费标签
        /// </summary>
        private void lblBidDocFee_Click(object sender, EventArgs e)
        {
            // With the bid service fee feature off, LoadFrmOrder then switches the highlight to
            // the order-centre label, so the final look is the order-centre style.
            SetBidDocFeeStyle();
            LoadFrmOrder(Consts.BidDocFeeType);
        }

        /// <summary>
        /// 投标服务费标签
        /// </summary>
        private void lblBidServiceFee_Click(object sender, EventArgs e)
        {
            // Style first, then load; LoadFrmOrder applies the same style again for this fee type.
            SetBidServiceFeeStyle();
            LoadFrmOrder(Consts.BidServiceFee);
        }

        /// <summary>
        /// 平台服务费标签
        /// </summary>
        private void lblPlatformServiceCharge_Click(object sender, EventArgs e)
        {
            // Platform tab: style set here and again inside LoadFrmOrder.
            SetPlatformServiceChargeStyle();
            LoadFrmOrder(Consts.PlatformServiceCharge);
        }
        #endregion

        /// <summary>
        /// 加载购物车界面
        /// </summary>
        public void LoadFrmShoppingCart()
        {
            // Any exception inside the cart setup is logged with its stack and shown with a
            // localized message.
            try
            {
                // Called before the UI-thread block below, and itself marshals to the UI thread.
                SetShoppingCartStyle();
                FormController.Instance.ControlInvoke(this, delegate
                {
                    this.pnlMain.Visible = true;
                    this.pnlShowFill.Visible = false;
                    this.pnlOrder.Visible = false;
                    this.pnlShopping.Visible = true;
                    // Removing before adding keeps exactly one LoadFrmPay subscription on the
                    // shared cart control however often the tab is clicked.
                    CtrlShoppingCart.Instance.LoadFrmPay -= LoadFrmPay;
                    CtrlShoppingCart.Instance.LoadFrmPay += LoadFrmPay;
                    // Init runs before the control is attached and before its data is fetched.
                    CtrlShoppingCart.Instance.Init();
                    // The shared control is added to the panel only once; later calls reuse it.
                    if (!this.pnlShopping.Controls.Contains(CtrlShoppingCart.Instance))
                    {
                        this.pnlShopping.Controls.Add(CtrlShoppingCart.Instance);
                    }
                    // Data is fetched on every tab visit, after the control is attached.
                    CtrlShoppingCart.Instance.GetShoppingData();
                });
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("订单中心——加载购物车列表出错。" + ex.Message, ex);
                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("jiazaigouwucheliebiaoshibai", "加载购物车列表失败！") + ex.Message);
            }

        }

        /// <summary>
        /// 加载订单界面
        /// </summary>
        public void LoadFrmOrder(string feeType)
        {
            // Swaps pnlOrder in for pnlShopping, sets the tab highlight for feeType, attaches the
            // shared order control once and reloads its data for that fee type.
            try
            {
                FormController.Instance.ControlInvoke(this, delegate
                {
                    this.pnlMain.Visible = true;
                    this.pnlShowFill.Visible = false;
                    this.pnlOrder.Visible = true;
                    this.pnlShopping.Visible = false;
                    // ContinuePay is subscribed through the type name, and the remove-then-add
                    // keeps this handler registered once.
                    CtrlOrder.ContinuePay -= ContinuePayClick;
                    CtrlOrder.ContinuePay += ContinuePayClick;
                    // Example: feeType equal to BidDocFeeType with the bid service fee feature off
                    // ends with the order-centre label highlighted; with it on, the doc-fee label.
                    if (feeType.Equals(Consts.BidDocFeeType))
                    {
                        if (_hasBidServiceFeeFunction)
                        {
                            SetBidDocFeeStyle();
                        }
                        else
                        {
                            SetOrderCenterStyle();
                        }
                    }
                    else if (feeType.Equals(Consts.BidServiceFee))
                    {
                        SetBidServiceFeeStyle();
                    }
                    else if (feeType.Equals(Consts.PlatformServiceCharge))
                    {
                        SetPlatformServiceChargeStyle();
                    }
                    // CtrlOrder.Instance is attached once and then reused for every fee type.
                    if (!this.pnlOrder.Controls.Contains(CtrlOrder.Instance))
                    {
                        this.pnlOrder.Controls.Add(CtrlOrder.Instance);
                    }
                    // Init with the fee type comes before GetOrderData so the data load uses the
                    // selected type.
                    CtrlOrder.Instance.Init(feeType);
                    CtrlOrder.Instance.GetOrderData();
                });
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("订单中心——加载订单列表出错。" + ex.Message, ex);
                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("jiazaidingdanliebiaoshibai", "加载订单列表失败！") + ex.Message);
            }
        }

        /// <summary>
        /// 加载支付界面
        /// </summary>
        private void LoadFrmPay(System.Collections.Generic.List<ShoppingCartGoods> shoppingCartGoods)
        {
            // Starts payment for goods chosen in the cart; the payment view fills pnlShowFill and
            // pnlMain is hidden.
            try
            {
                // The result of PayForm selects the payment view: "00" uses the bank-flow form
                // (per its comment), every other value uses CtrlPayInfo.
                switch (Consts.Instance.PayForm())
                {
                    case "00"://流水付款界面
                        // Empty tender, stage and goods-type values with a true flag; the cart
                        // goods are supplied separately through SetUiForShoppingCart below.
                        FrmPayInfoBankFlow.Instance.Init("", "", "", true);
                        FrmPayInfoBankFlow.Instance.GoMyOder -= GoMyOrder;
                        FrmPayInfoBankFlow.Instance.GoMyOder += GoMyOrder;
                        FrmPayInfoBankFlow.Instance.ReturnOrderOrShoppingCart -= this.Instance_ReturnOrderOrShoppingCart;
                        FrmPayInfoBankFlow.Instance.ReturnOrderOrShoppingCart += this.Instance_ReturnOrderOrShoppingCart;
                        // A Form must stop being top-level before WinForms lets it be added to
                        // another control's Controls collection, so these lines run before the
                        // embed below.
                        FrmPayInfoBankFlow.Instance.TopLevel = false;
                        FrmPayInfoBankFlow.Instance.FormBorderStyle = FormBorderStyle.None;
                        FrmPayInfoBankFlow.Instance.Dock = DockStyle.Fill;
                        FrmPayInfoBankFlow.Instance.SetUiForShoppingCart(shoppingCartGoods);
                        // The shared form is added to pnlShowFill only once; Show, BringToFront
                        // and the data load follow on every call.
                        FormController.Instance.ControlInvoke(this, delegate
                        {
                            this.pnlShowFill.Visible = true;
                            this.pnlMain.Visible = false;
                            if (!this.pnlShowFill.Controls.Contains(FrmPayInfoBankFlow.Instance))
                            {
                                this.pnlShowFill.Controls.Add(FrmPayInfoBankFlow.Instance);
                            }
                        });

                        FrmPayInfoBankFlow.Instance.Show();
                        FrmPayInfoBankFlow.Instance.BringToFront();
                        FrmPayInfoBankFlow.Instance.GetGoodsData();
                        break;
                    default:
                        // Cart payment is not a continuation of an existing order, so
                        // isContinuePay is cleared before Init.
                        CtrlPayInfo.Instance.isContinuePay = false;
                        CtrlPayInfo.Instance.Init();
                        // _backType is "00" on this cart path and "01" in ContinuePayClick.
                        CtrlPayInfo.Instance._backType = "00";
                        CtrlPayInfo.GoMyOder -= GoMyOrder;
                        CtrlPayInfo.GoMyOder += GoMyOrder;
                        CtrlPayInfo.Instance.ReturnOrderOrShoppingCart -= this.Instance_ReturnOrderOrShoppingCart;
                        CtrlPayInfo.Instance.ReturnOrderOrShoppingCart += this.Instance_ReturnOrderOrShoppingCart;
                        FormController.Instance.ControlInvoke(this, delegate
                        {
                            this.pnlShowFill.Visible = true;
                            this.pnlMain.Visible = false;
                            if (!this.pnlShowFill.Controls.Contains(CtrlPayInfo.Instance))
                            {
                                this.pnlShowFill.Controls.Add(CtrlPayInfo.Instance);
                            }
                        });
                        // The goods are handed over after the control is attached to pnlShowFill.
                        CtrlPayInfo.Instance.SetUiForShoppingCart(shoppingCartGoods);
                        break;
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("订单中心——加载支付界面出错。" + ex.Message, ex);
                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("jiazaijiesuanyemianshibai", "加载结算页面失败！") + ex.Message);
            }
        }

        /// <summary>
        /// 加载支付界面
        /// </summary>
        /// <param name="accountId"></param>
        public void LoadFrmPayInfo(string tenderId, string stageIds, string goodsType, string accountId, bool isBuyClick=false)
        {
            // Direct payment for a tender and its stages, with the same view choice by PayForm as
            // LoadFrmPay.
            try
            {
                switch (Consts.Instance.PayForm())
                {
                    case "00"://流水付款界面
                        // The false flag separates this direct path from the cart path, which
                        // passes true.
                        FrmPayInfoBankFlow.Instance.Init(tenderId, stageIds, goodsType, false);
                        FrmPayInfoBankFlow.Instance.GoMyOder -= GoMyOrder;
                        FrmPayInfoBankFlow.Instance.GoMyOder += GoMyOrder;
                        FrmPayInfoBankFlow.Instance.ReturnOrderOrShoppingCart -= this.Instance_ReturnOrderOrShoppingCart;
                        FrmPayInfoBankFlow.Instance.ReturnOrderOrShoppingCart += this.Instance_ReturnOrderOrShoppingCart;
                        FrmPayInfoBankFlow.Instance.TopLevel = false;
                        FrmPayInfoBankFlow.Instance.FormBorderStyle = FormBorderStyle.None;
                        FrmPayInfoBankFlow.Instance.Dock = DockStyle.Fill;
                        FormController.Instance.ControlInvoke(this, delegate
                        {
                            this.pnlShowFill.Visible = true;
                            this.pnlMain.Visible = false;
                            if (!this.pnlShowFill.Controls.Contains(FrmPayInfoBankFlow.Instance))
                            {
                                this.pnlShowFill.Controls.Add(FrmPayInfoBankFlow.Instance);
                            }
                        });
                        FrmPayInfoBankFlow.Instance.Show();
                        FrmPayInfoBankFlow.Instance.BringToFront();
                        FrmPayInfoBankFlow.Instance.GetGoodsData();
                        break;
                    default:
                        CtrlPayInfo.Instance.isContinuePay = false;
                        CtrlPayInfo.Instance.Init();
                        // The account id is stored only on the CtrlPayInfo path; the bank-flow
                        // branch does not receive it.
                        CtrlPayInfo.Instance._accountId = accountId;
                        CtrlPayInfo.GoMyOder -= GoMyOrder;
                        CtrlPayInfo.GoMyOder += GoMyOrder;
                        // Only this default branch relays service-fee and platform pay results to
                        // this form's own events.
                        CtrlPayInfo.Instance.ServiceFeePayResult -= this.FrmPayInfo_ServiceFeePayResult;
                        CtrlPayInfo.Instance.ServiceFeePayResult += this.FrmPayInfo_ServiceFeePayResult;
                        CtrlPayInfo.Instance.PlatformServicePayResult -= this.Instance_PlatformServicePayResult;
                        CtrlPayInfo.Instance.PlatformServicePayResult += this.Instance_PlatformServicePayResult;
                        CtrlPayInfo.Instance.ReturnOrderOrShoppingCart -= this.Instance_ReturnOrderOrShoppingCart;
                        CtrlPayInfo.Instance.ReturnOrderOrShoppingCart += this.Instance_ReturnOrderOrShoppingCart;
                        FormController.Instance.ControlInvoke(this, delegate
                        {
                            this.pnlShowFill.Visible = true;
                            this.pnlMain.Visible = false;
                            if (!this.pnlShowFill.Controls.Contains(CtrlPayInfo.Instance))
                            {
                                this.pnlShowFill.Controls.Add(CtrlPayInfo.Instance);
                            }
                        });
                        // With isBuyClick, the control is set up with a true flag and then
                        // immediately treated as if charging had finished.
                        if (isBuyClick)
                        {
                            CtrlPayInfo.Instance.SetUiForDirectly(tenderId, stageIds, goodsType, true);
                            CtrlPayInfo.Instance.Instance_ChargingFinished();
                        }
                        else
                        {
                            CtrlPayInfo.Instance.SetUiForDirectly(tenderId, stageIds, goodsType, false);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("订单中心——加载支付界面出错。" + ex.Message, ex);
                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("jiazaijiesuanyemianshibai", "加载结算页面失败！") + ex.Message);
            }
        }

        /// <summary>
        /// Forwards the platform-service pay result from CtrlPayInfo to whoever subscribed to
        /// PlatformServicePayResult on this form.
        /// </summary>
        private void Instance_PlatformServicePayResult(bool b)
        {
            if (this.platformServicePayResultHandle != null)
            {
                this.platformServicePayResultHandle(b);
            }
        }

        /// <summary>
        /// Handler for CtrlOrder.ContinuePay: reopens payment for an existing order inside
        /// pnlShowFill.
        /// </summary>
        private void ContinuePayClick(OrderInfo orderInfo)
        {
            try
            {
                // Marks the session as a continued payment before Init.
                CtrlPayInfo.Instance.isContinuePay = true;
                CtrlPayInfo.Instance.Init();
                // "01" here versus "00" on the cart path in LoadFrmPay.
                CtrlPayInfo.Instance._backType = "01";
                CtrlPayInfo.GoMyOder -= GoMyOrder;
                CtrlPayInfo.GoMyOder += GoMyOrder;
                CtrlPayInfo.Instance.ServiceFeePayResult -= this.FrmPayInfo_ServiceFeePayResult;
                CtrlPayInfo.Instance.ServiceFeePayResult += this.FrmPayInfo_ServiceFeePayResult;
                CtrlPayInfo.Instance.ReturnOrderOrShoppingCart -= this.Instance_ReturnOrderOrShoppingCart;
                CtrlPayInfo.Instance.ReturnOrderOrShoppingCart += this.Instance_ReturnOrderOrShoppingCart;
                FormController.Instance.ControlInvoke(this, delegate
                {
                    this.pnlShowFill.Visible = true;
                    this.pnlMain.Visible = false;
                    if (!this.pnlShowFill.Controls.Contains(CtrlPayInfo.Instance))
                    {
                        this.pnlShowFill.Controls.Add(CtrlPayInfo.Instance);
                    }
                    // Brought to front so it covers any bank-flow form still attached to the same
                    // panel.
                    CtrlPayInfo.Instance.BringToFront();
                });
                // The order is loaded after the control is visible and in front.
                CtrlPayInfo.Instance.LoadByOrderInfo(orderInfo);
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("订单中心——加载支付界面出错。" + ex.Message, ex);
                // Unlike the other payment loaders, this message omits the exception text.
                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("jiazaijiesuanyemianshibai", "加载结算页面失败！"));
            }
        }

        /// <summary>
        /// Called by the payment views when they return: "00" reopens the cart, "01" reopens the
        /// order list, any other value closes the window, which FormClosing turns into hiding it.
        /// </summary>
        private void Instance_ReturnOrderOrShoppingCart(string shoppingCartOrder)
        {
            if (shoppingCartOrder.Equals("00"))
            {
                this.LoadFrmShoppingCart();
            }
            else if (shoppingCartOrder.Equals("01"))
            {
                // The order list is reloaded with the fee type "00" passed as a literal.
                this.LoadFrmOrder("00");
            }
            else
            {
                //关闭主窗口
                this.Close();
            }
            // Runs on every path, including after Close, restoring pnlMain over the payment area.
            FormController.Instance.ControlInvoke(this, delegate
            {
                this.pnlShowFill.Visible = false;
                this.pnlMain.Visible = true;
            });
        }

        /// <summary>
        /// 重载显示
        /// </summary>
        /// <param name="orderDetail"></param>
        public void LoadFrmPayInfo(OrderDetail orderDetail)
        {
            // Pays an existing order again; unlike ContinuePayClick it subscribes only to
            // GoMyOder, not the return or pay-result events.
            try
            {
                CtrlPayInfo.Instance.isContinuePay = true;
                CtrlPayInfo.Instance.Init();
                // GoMyOder is a type-level event on CtrlPayInfo, so remove-then-add keeps one
                // subscription.
                CtrlPayInfo.GoMyOder -= GoMyOrder;
                CtrlPayInfo.GoMyOder += GoMyOrder;
                FormController.Instance.ControlInvoke(this, delegate
                {
                    this.pnlShowFill.Visible = true;
                    this.pnlMain.Visible = false;
                    if (!this.pnlShowFill.Controls.Contains(CtrlPayInfo.Instance))
                    {
                        this.pnlShowFill.Controls.Add(CtrlPayInfo.Instance);
                    }
                });
                // Called after the control is attached to pnlShowFill.
                CtrlPayInfo.Instance.PayAgin(orderDetail);
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("订单中心——加载支付界面出错。" + ex.Message, ex);
                FrmMessage.ShowModal(Consts.GetLangHelperInstance().GetValueByKey("jiazaijiesuanyemianshibai", "加载结算页面失败！") + ex.Message);
            }
        }

        /// <summary>
        /// 跳转我的订单
        /// </summary>
        private void GoMyOrder(string goodsType)
        {
            // Sets the same visibility as LoadFrmOrder and then calls it from inside this
            // UI-thread block; LoadFrmOrder marshals again through ControlInvoke.
            FormController.Instance.ControlInvoke(this, delegate
            {
                this.pnlMain.Visible = true;
                this.pnlShowFill.Visible = false;
                this.pnlOrder.Visible = true;
                this.pnlShopping.Visible = false;
                LoadFrmOrder(goodsType);
            });
        }

        /// <summary>
        /// 支付结果处理
        /// </summary>
        /// <param name="b"></param>
        private void FrmPayInfo_ServiceFeePayResult(bool b)
        {
            // Relays the service-fee pay result to the single subscriber of ServiceFeePayResult,
            // if any.
            if (this.serviceFeePayResultHandle != null)
            {
                this.serviceFeePayResultHandle(b);
            }
        }

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {//主窗体关闭
            // Except on application exit or system shutdown, closing only hides the window and
            // cancels the close, so the single instance and its
            // embedded controls survive to be shown again; listeners are told only if something
            // was done while it was open.
            if (e.CloseReason != CloseReason.ApplicationExitCall && e.CloseReason != CloseReason.WindowsShutDown && e.CloseReason != CloseReason.TaskManagerClosing)
            {
                this.Hide();
                e.Cancel = true;
            }
            // Runs whether or not the close was cancelled above, so listeners can refresh on
            // either path.
            if (Consts.IsOperated)
            {
                if (this.callbackRefDataHandle != null)
                {
                    this.callbackRefDataHandle();
                }
                // Reset after the callback so a later close without new actions does not trigger
                // it again.
                Consts.IsOperated = false;
                //刷新主页面购物车数目,因为购物车也支持支付服务费，从购物车关闭的，
                //也是要重新刷新订单中心的购物车的数量的
                if (Consts.Instance.isShoppingCartPayToCreateOrder)
                {
                    // Refreshes the main cart count only when the cart-to-order flag was set
                    // during this session.
                    ShoppingCartController.GetMainController().GetShoppingCartGoodsCount();
                }
            }

        }
        #endregion

        /// <summary>
        /// Runs only when FormClosing did not cancel, that is on application exit, system shutdown
        /// or task-manager close.
        /// </summary>
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Each label text comes from the language helper by key, with the designer text as
        /// fallback when the key yields nothing.
        /// </summary>
        private void InitializeLanguage()
        {
            this.lblShoppingCar.Text = Consts.GetLangHelperInstance().GetValueByKey("wodegouwuche", "       我的购物车");
            this.lblOrder.Text = Consts.GetLangHelperInstance().GetValueByKey("dingdanzhongxin", "       订单中心    ");
            this.lblBidDocFee.Text = Consts.GetLangHelperInstance().GetValueByKey("biaoshufei", "      标书费");
            this.lblBidServiceFee.Text = Consts.GetLangHelperInstance().GetValueByKey("toubiaofuwufei", "      投标服务费");
            // The win-service-fee label is not included, so it keeps its designer text.
            this.lblPlatformServiceCharge.Text = Consts.GetLangHelperInstance().GetValueByKey("pingtaifuwufei", "      平台服务费");
        }

        /// <summary>
        /// Style first; LoadFrmOrder applies no style for this fee type, so the highlight set here
        /// remains.
        /// </summary>
        private void lblWinServiceFee_Click(object sender, EventArgs e)
        {
            SetWinServiceChargeStyle();
            // Loads the order list for the bid-winning service fee type, using the same shared
            // order control as the other tabs.
            LoadFrmOrder(Consts.BidWinningServiceFee);
        }
    }
}
