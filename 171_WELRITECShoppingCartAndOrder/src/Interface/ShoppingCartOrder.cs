/*
 * Singleton that opens the main form's cart, order and payment views and relays their events to
 * outside subscribers: form refreshes become CallbackMessage carrying _appName, service-fee and
 * platform-service payment results pass their bool through, and cart count changes from the
 * controller pass their count through. Each loader removes and re-adds its handlers before showing
 * the form, so repeated calls do not duplicate events. _appName is written by the order and
 * payment loaders and read when a refresh is relayed, so the last such loader decides the name
 * subscribers receive.
 */
using WELRITEC.FrmMessageBox;
using WELRITEC.ShoppingCartAndOrder.Controller;
using Comm.Library;

namespace WELRITEC.ShoppingCartAndOrder.Interface
{
    public class ShoppingCartOrder : IShoppingCartOrder
    {

        private static readonly object _obj = new object();
        private static ShoppingCartOrder instance = null;
        public event ShoppingCartGoodsChanged ShoppingCartGoodsChanged;

        public event CallbackMessageHandle CallbackMessage;

        public event ServiceFeePayResultHandle ServiceFeePayResult;

        public event PlatformServicePayResultHandle PlatformServicePayResult;


        public static ShoppingCartOrder Instance
        {
            get
            {
                if (ShoppingCartOrder.instance == null)
                {
                    lock (ShoppingCartOrder._obj)
                    {
                        ShoppingCartOrder.instance = new ShoppingCartOrder();
                    }
                }
                return ShoppingCartOrder.instance;
            }
        }
        /// <summary>
        /// Kept until LoadOrderInfoFrm or LoadPayInfoFrm overwrites it; LoadShoppingCartOrderFrm
        /// leaves the previous value.
        /// </summary>
        public string _appName = "WELRITEC.BiddingDocumentInfoV2";
        /// <summary>
        /// Private, so Instance is the only way to get an object.
        /// </summary>
        private ShoppingCartOrder()
        {

        }

        /// <summary>
        /// 加载购物车界面
        /// </summary>
        public void LoadShoppingCartOrderFrm()
        {
            // Only the refresh and cart-count relays are wired here; payment-result events are
            // wired by LoadPayInfoFrm.
            FrmMain.Instance.CallbackRefData -= Instance_CallbackRefData;
            FrmMain.Instance.CallbackRefData += Instance_CallbackRefData;
            ShoppingCartController.GetMainController().ShoppingCartGoodsChangedEvent -= FrmMain_ShoppingCarGoodsChanged;
            ShoppingCartController.GetMainController().ShoppingCartGoodsChangedEvent += FrmMain_ShoppingCarGoodsChanged;
            FrmMain.Instance.LoadFrmShoppingCart();
            FrmMain.Instance.Show();
        }


        /// <summary>
        /// 加载我的订单界面
        /// </summary>
        public void LoadOrderInfoFrm(string feeType, string appName = "")
        {
            // Called without appName, this sets _appName to an empty string, which later refresh
            // callbacks pass on.
            _appName = appName;
            FrmMain.Instance.CallbackRefData -= Instance_CallbackRefData;
            FrmMain.Instance.CallbackRefData += Instance_CallbackRefData;
            FrmMain.Instance.LoadFrmOrder(feeType);
            FrmMain.Instance.Show();
        }

        /// <summary>
        /// 加载支付界面
        /// </summary>
        /// <param name="tenderNoNumber">编号</param>
        /// <param name="tenderId">标段编号</param>
        /// <param name="stageIds">阶段编号</param>
        /// <param name="saleMethod">发售方式</param>
        /// <param name="goodsType">商品类型</param>  
        /// <param name="isNeedPayDocumentPrice">是否需要支付文件费</param>
        public void LoadPayInfoFrm(string tenderNoNumber, string tenderId, string stageIds, string saleMethod, string goodsType, string appName, string accountId = "", string isNeedPayDocumentPrice = "")
        {

            // Validation comes first, so a rejected call shows a message and changes neither
            // _appName, Consts nor any subscription.
            if (string.IsNullOrEmpty(stageIds) && string.IsNullOrEmpty(tenderId))
            {
                FrmMessage.ShowModal("缺少项目或标包信息！");
                return;
            }

            if (string.IsNullOrEmpty(goodsType))
            {
                FrmMessage.ShowModal("缺少商品类型信息！");
                return;
            }
            _appName = appName;
            ///保存编号，支付成功后刷新时用
            Consts.Instance._tenderNoNumber = tenderNoNumber;


            //如果发售方式为按标段发售，则将标段信息清除
            if (Consts.Instance.HasSaleMethod() != "00")
            {
                // Reached only when HasSaleMethod() is not "00": saleMethod "01" clears stageIds,
                // anything else clears tenderId; with "00" both ids pass through unchanged.
                if (!string.IsNullOrEmpty(saleMethod) && saleMethod == "01")
                {
                    stageIds = "";
                }
                else
                {
                    tenderId = "";
                }
            }
            // IsNeedPayDocumentPrice is copied only when FreeDocumentWriteContactInformation() is
            // true and freeDocumentWriteContactInformation equals "01"; otherwise its earlier
            // value stays.
            if (Consts.Instance.FreeDocumentWriteContactInformation() && !string.IsNullOrEmpty(Consts.Instance.freeDocumentWriteContactInformation) && Consts.Instance.freeDocumentWriteContactInformation == "01")
            {
                Consts.Instance.IsNeedPayDocumentPrice = isNeedPayDocumentPrice;
            }
            FrmMain.Instance.CallbackRefData -= Instance_CallbackRefData;
            FrmMain.Instance.CallbackRefData += Instance_CallbackRefData;
            FrmMain.Instance.ServiceFeePayResult -= Instance_ServiceFeePayResult;
            FrmMain.Instance.ServiceFeePayResult += Instance_ServiceFeePayResult;
            FrmMain.Instance.PlatformServicePayResult -= Instance_PlatformServicePayResult;
            FrmMain.Instance.PlatformServicePayResult += Instance_PlatformServicePayResult;
            ShoppingCartController.GetMainController().ShoppingCartGoodsChangedEvent -= FrmMain_ShoppingCarGoodsChanged;
            ShoppingCartController.GetMainController().ShoppingCartGoodsChangedEvent += FrmMain_ShoppingCarGoodsChanged;
            // The form is loaded with false and shown unless appName is WELRITEC.BidResponseV2 and
            // GetHasBuyBidingDocument() returns "01"; then the view is loaded with true and Show
            // is not called.
            if (appName != "WELRITEC.BidResponseV2" || (appName == "WELRITEC.BidResponseV2" && Consts.Instance.GetHasBuyBidingDocument() != "01" ))
            {
                FrmMain.Instance.LoadFrmPayInfo(tenderId, stageIds, goodsType, accountId, false);
                FrmMain.Instance.Show();
            }
            else
            {
                FrmMain.Instance.LoadFrmPayInfo(tenderId, stageIds, goodsType, accountId, true);
            }
        }

        /// <summary>
        /// 缴纳平台服务费结果
        /// </summary>
        /// <param name="b"></param>
        private void Instance_PlatformServicePayResult(bool b)
        {
            // Forwards the bool unchanged; with no subscribers the result is dropped.
            PlatformServicePayResult?.Invoke(b);

        }

        /// <summary>
        /// 缴纳服务费结果
        /// </summary>
        /// <param name="b"></param>
        private void Instance_ServiceFeePayResult(bool b)
        {
            ServiceFeePayResult?.Invoke(b);
        }


        /// <summary>
        /// 需要更新支付、购物车、订单成功后需要执行的检测页面
        /// </summary>
        private void Instance_CallbackRefData()
        {
            // Passes the app name stored by the latest order or payment loader, not one tied to
            // the view that raised the callback.
            CallbackMessage?.Invoke(_appName);
        }

        /// <summary>
        /// 购物车商品数量发生变化
        /// </summary>
        /// <param name="count"></param>
        private void FrmMain_ShoppingCarGoodsChanged(int count)
        {
            // Passes on the count exactly as the controller reported it.
            ShoppingCartGoodsChanged?.Invoke(count);
        }
    }
}
