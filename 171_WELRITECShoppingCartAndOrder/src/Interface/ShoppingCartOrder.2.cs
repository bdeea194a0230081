/*
 * Opens the shared main window on the cart, order or payment form for a calling application and
 * relays the window's events back to it. Each loader re-subscribes its private handlers on
 * FrmMain.Instance before loading, and those handlers raise this class's own events.
 * CallbackMessage carries _appName, which the order and payment loaders overwrite, so the name
 * reported is whichever was set last. LoadPayInfoFrm also checks its input and, using settings
 * read from Consts, clears either the package id or the stage ids before loading the pay form.
 */
using WELRITEC.CommonService;
using WELRITEC.FrmMessageBox;
using WELRITEC.ShoppingCarAndOrderService.Model;

namespace WELRITEC.ShoppingCartAndOrder.Interface
{
    /// <summary>
    /// 购物车
    /// </summary>
    public class ShoppingCartOrder : IShoppingCartOrder
    {
        /// <summary>
        /// Raised with the current _appName when the main window reports CallbackRefData, once a
        /// loader has subscribed.
        /// </summary>
        public event CallbackMessageHandle CallbackMessage;
        public event ServiceFeePayResultHandle ServiceFeePayResult;
        public event PlatformServicePayResultHandle PlatformServicePayResult;
        private static readonly object _obj = new object();
        private static ShoppingCartOrder instance = null;
        public static ShoppingCartOrder Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new ShoppingCartOrder();
                    }
                }
                return instance;
            }
        }
        /// <summary>
        /// 启动应用名称
        /// </summary>
        public string _appName = "WELRITEC.BiddingDocumentInfoV2";
        /// <summary>
        /// Private, so outside code obtains the object only through Instance.
        /// </summary>
        private ShoppingCartOrder()
        {
        }

        /// <summary>
        /// 调整到用户购物车信息
        /// </summary>
        public void LoadShoppingCartOrderFrm()
        {
            // Unsubscribing first keeps one handler however often a loader runs. The cart form
            // leaves _appName alone, so its callbacks report the name from the last order or
            // payment load, or the default.
            FrmMain.Instance.CallbackRefData -= Instance_CallbackRefData;
            FrmMain.Instance.CallbackRefData += Instance_CallbackRefData;
            FrmMain.Instance.LoadFrmShoppingCart();
            FrmMain.Instance.Show();
        }

        /// <summary>
        /// 加载订单保证金订单
        /// </summary>
        /// <param name="appName">启动应用名称</param>
        public void LoadOrderInfoFrm(string feeType, string appName = "")
        {
            // With the default argument this sets _appName to an empty string, which
            // CallbackMessage then carries.
            _appName = appName;
            FrmMain.Instance.CallbackRefData -= Instance_CallbackRefData;
            FrmMain.Instance.CallbackRefData += Instance_CallbackRefData;
            FrmMain.Instance.LoadFrmOrder(feeType);
            FrmMain.Instance.Show();
        }
        /// <summary>
        /// 加载订单支付界面
        /// </summary>
        /// <param name="tenderNoNumber">业务唯一编号</param>
        /// <param name="tenderId">标包id</param>
        /// <param name="stageIds">阶段id</param>
        /// <param name="saleMethod">售卖方式</param>
        /// <param name="goodsType">商品类型</param>
        /// <param name="appName">应用名称</param>
        /// <param name="accountId">下单的账户id</param>
        /// <param name="isNeedPayDocumentPrice">是否需要支付标书费 01：需要支付；00：不需要支付。如果为免费购买时，扫码购买标书的情况下，就传01，如果是标书免费支付传00。</param>
        public void LoadPayInfoFrm(string tenderNoNumber, string tenderId, string stageIds, string saleMethod, string goodsType,string appName,string accountId="",string isNeedPayDocumentPrice = "")
        {
            // The checks run before any state changes. Missing both ids or a missing goodsType
            // shows a message and returns without touching _appName, Consts or the window.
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
            Consts.Instance._tenderNoNumber = tenderNoNumber;
            /*1.根据tenderId获取是否限时限量售卖标的
             * 2.销售方式： 00： 按标包销售 01 ：按阶段销售
             *3.销售模式："00"资料必买不需要选择阶段,"01"资料自选必买
             */
            if (Consts.Instance.HasSaleMethod() != "00")//不做销售模式判断时
            {
                // Under a sale mode other than "00", this setting decides which id is dropped.
                // With "01", goodsType "01" keeps both ids. Other types keep only tenderId when
                // saleMethod is "01", and only stageIds otherwise.
                if (Consts.Instance.GetAppSettingIsRXLMPlatformUsageFee() == "01")
                {
                    /* 没登录账号情况下，专家费不传标的相关入参
                     */
                    if (goodsType == "01")
                    {

                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(saleMethod) && saleMethod == "01")
                        {
                            stageIds = "";
                        }
                        else
                        {
                            tenderId = "";
                        }
                    }
                }
                else
                {
                    // Without that setting, saleMethod "01" keeps both ids for goodsType "04" and
                    // "05" and drops stageIds for other types, while any other saleMethod drops
                    // tenderId.
                    if (!string.IsNullOrEmpty(saleMethod) && saleMethod == "01")
                    {
                        if (goodsType == "04")
                        {
                        }
                        else if (goodsType == "05")
                        {
                            
                        }
                        else
                        {
                            stageIds = "";
                        }
                    }
                    else
                    {
                        tenderId = "";
                    }
                }
            }
            else
            {
                //按阶段销售且HasSoldByProjectAlsoNeedStageid 为00 时，不需要提交阶段id
                if (Consts.Instance.HasSoldByProjectAlsoNeedStageid() != "01")
                {
                    // In sale mode "00", ids are trimmed only when the stage flag is not "01" and
                    // goodsType is not "04". Example: flag "00", goodsType "00", saleMethod "00",
                    // tenderId "T", stageIds "S" ends as ("", "S").
                    if (goodsType != "04")
                    {
                        if (!string.IsNullOrEmpty(saleMethod) && saleMethod == "01")
                        {
                            stageIds = "";
                        }
                        else
                        {
                            tenderId = "";
                        }
                    }
                }
            }


            //是否购买免费标书配置
            if (Consts.Instance.FreeDocumentWriteContactInformation() && !string.IsNullOrEmpty(Consts.Instance.freeDocumentWriteContactInformation) && Consts.Instance.freeDocumentWriteContactInformation == "01")
            {
                // The caller's flag is stored only when the free-document check passes and its
                // value is "01". Otherwise this method leaves the Consts value unchanged.
                Consts.Instance.IsNeedPayDocumentPrice = isNeedPayDocumentPrice;
            }
            // All three window events are re-subscribed in the same remove-then-add way, so each
            // handler runs once per event.
            FrmMain.Instance.CallbackRefData -= Instance_CallbackRefData;
            FrmMain.Instance.CallbackRefData += Instance_CallbackRefData;

            FrmMain.Instance.ServiceFeePayResult -= Instance_ServiceFeePayResult;
            FrmMain.Instance.ServiceFeePayResult += Instance_ServiceFeePayResult;

            FrmMain.Instance.PlatformServicePayResult -= Instance_PlatformServicePayResult;
            FrmMain.Instance.PlatformServicePayResult += Instance_PlatformServicePayResult;

            //投标人上传标书的情况
            if (appName != "WELRITEC.BidResponseV2" || (appName == "WELRITEC.BidResponseV2" && Consts.Instance.GetHasBuyBidingDocument() != "01"))//如果是投标人上传标书时，免费的不需要显示购买标书界面
            {
                // Shows the window. When the caller is WELRITEC.BidResponseV2 and the document is
                // already bought ("01"), the branch below loads the form without showing it.
                FrmMain.Instance.LoadFrmPayInfo(tenderId, stageIds, goodsType, accountId);
                FrmMain.Instance.Show();
            }
            else
            {
                // Apart from skipping Show, the trailing true is the only difference from the call
                // above.
                FrmMain.Instance.LoadFrmPayInfo(tenderId, stageIds, goodsType, accountId, true);
            }

        }

        private void Instance_PlatformServicePayResult(bool b)
        {
            PlatformServicePayResult?.Invoke(b);
        }

        private void Instance_ServiceFeePayResult(bool b)
        {
            ServiceFeePayResult?.Invoke(b);
        }

        private void Instance_CallbackRefData()
        {
            // Passes _appName as it is when the event fires, not as it was when the handler was
            // subscribed.
            CallbackMessage?.Invoke(_appName);
        }
    }
}
