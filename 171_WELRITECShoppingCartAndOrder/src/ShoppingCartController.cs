/*
 * Wraps the remote shopping-cart, order, payment-mode and invoice endpoints for the logged-in
 * member. Each method joins a configured base URL with an endpoint path and builds an
 * ampersand-delimited parameter string that always carries the current login account and access
 * token. The string goes through the shared common-service proxy, and the cart-add and
 * order-create calls first rewrite it into a "json:"-prefixed object. A successful add, delete or
 * invalid-goods purge starts a background thread that re-fetches the cart, and that fetch raises
 * ShoppingCartGoodsChangedEvent with the new item count. The count query and that refresh share
 * the instance-level messageInfo field, while the other calls report through the MessageInfo the
 * caller passes by ref.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.ServiceProxy;
using WELRITEC.ShoppingCartAndOrder.Model;
using WELRITEC.ShoppingCarAndOrderService.Model;
using WELRITEC.ShoppingCartAndOrderService;
using WELRITEC.UserService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Comm.Net.Base;

namespace WELRITEC.ShoppingCartAndOrder
{
    /// <summary>
    /// 购物车控制类
    /// </summary>
    public partial class ShoppingCartController
    {
        /// <summary>
        /// Shared instance handed out by GetMainController. The constructor stays public, so other
        /// instances can exist, each with its own proxy and its own event subscribers.
        /// </summary>
        private static ShoppingCartController mainControllerInstance;

        /// <summary>
        /// 购物车的商品发生变化
        /// </summary>
        /// <param name="count">商品数量</param>
        public delegate void ShoppingCartGoodsChanged(int count);

        /// <summary>
        /// 购物车的商品发生变化
        /// </summary>
        public event ShoppingCartGoodsChanged ShoppingCartGoodsChangedEvent;

        /// <summary>
        /// 是否需要刷新购物车信息
        /// </summary>
        public Boolean IsNeedRefreshShoppingCar = true;

        /// <summary>
        /// 消息类
        /// </summary>
        private MessageInfo messageInfo = new MessageInfo();

        /// <summary>
        /// 通用服务
        /// </summary>
        CommonService.ICommonServiceNormal commonServiceNormal = null;

        /// <summary>
        /// Every instance gets its own service proxy, which all request methods below use.
        /// </summary>
        public ShoppingCartController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
        }

        /// <summary>
        /// Creates the shared controller on first call and returns that same object on every later
        /// call. There is no locking around the null check.
        /// </summary>
        public static ShoppingCartController GetMainController()
        {
            if (mainControllerInstance == null)
            {
                mainControllerInstance = new ShoppingCartController();
            }

            return mainControllerInstance;
        }

        /// <summary>
        /// 获取购物车中的商品列表
        /// </summary>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public List<ShoppingCartGoods> GetShoppingCartGoods(ref MessageInfo messageInfo)
        {
            // The parameter string starts with '&' and carries only the account and token.
            // GetResultNoPage deserializes the response into the list, or returns null on failure.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetShoppingCarUrl(),"getShoppingCartList");
            string parameterInfo = string.Format("&userName={0}&accessToken={1}", Consts.MeberShip.MembershipAccountInfo.LoginAccount, Consts.MeberShip.MembershipAccountInfo.AccessToken);
            string errorInfo = "";
            List<ShoppingCartGoods> listData = commonServiceNormal.GetResultNoPage<List<ShoppingCartGoods>>(url, parameterInfo, ref errorInfo, ref messageInfo);

            // The event fires only when someone is subscribed. A failed fetch (null list) reports
            // a count of 0, so subscribers see the same value for an empty cart and for an error.
            if (ShoppingCartGoodsChangedEvent != null)
            {
                int count = 0;
                if (listData != null) count = listData.Count;
                ShoppingCartGoodsChangedEvent(count);
            }

            return listData;
        }

        /// <summary>
        /// 得到购物车商品的数量
        /// </summary>
        /// <returns></returns>
        public int GetShoppingCartGoodsCount()
        {
            // Passes the instance-level messageInfo field, not one from the caller, so any error
            // detail from this call lands in that field. The underlying fetch also raises the
            // change event.
            List<ShoppingCartGoods> listData = GetShoppingCartGoods(ref messageInfo);
            // Returns -1 when the fetch returned null, which lets callers tell a failed query from
            // an empty cart (0).
            if (listData != null)
                return listData.Count;
            else
                return -1;
        }

        /// <summary>
        /// 根据包信息加入购物车
        /// </summary>
        /// <param name="tenderNoNumber"></param>
        /// <param name="packInfoListVo"></param>
        /// <param name="goodsType"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public Boolean AddShoppingCar(string tenderNoNumber, string packInfoListVo,string goodsType,ref MessageInfo messageInfo)
        {
            string resultString = "";
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetShoppingCarUrl(), "addShoppingCartByPack");
            // Values are inserted raw. For example, tenderNoNumber "T1" with packInfoListVo
            // "[{...}]" becomes "&tenderNoNumber=T1&packInfoListVo=[{...}]&...", and the next step
            // keeps the bracketed value as a JSON array rather than quoting it.
            string parameterInfo = string.Format("&tenderNoNumber={0}&packInfoListVo={1}&userName={2}&accessToken={3}&goodsType={4}", tenderNoNumber, packInfoListVo, Consts.MeberShip.MembershipAccountInfo.LoginAccount, Consts.MeberShip.MembershipAccountInfo.AccessToken,goodsType);
            // This endpoint gets the JSON form, unlike the delete and list calls, which send the
            // plain ampersand string.
            parameterInfo = FormatParametersToJson(parameterInfo);
            Boolean result = commonServiceNormal.GetResult(url, parameterInfo, ref resultString, ref messageInfo);
            if (result)
            {
                // Here the flag is raised only after the server accepted the add. A failed add
                // leaves it unchanged.
                IsNeedRefreshShoppingCar = true;
                // The cart is re-fetched on a background thread so the caller returns at once. The
                // change event therefore runs on that thread, not on the caller's.
                Thread thread = new Thread(RefreshData);
                thread.IsBackground = true;
                thread.Start();  
            }
            return result;
        }

        /// <summary>
        /// Thread entry point for the post-change refresh. It discards the list, because the useful
        /// output is the ShoppingCartGoodsChangedEvent raised inside GetShoppingCartGoods.
        /// </summary>
        private void RefreshData()
        {
            GetShoppingCartGoods(ref messageInfo);
        }

        /// <summary>
        /// 从购物车中删除商品
        /// </summary>
        /// <param name="goodsId"></param>
        /// <returns></returns>
        public Boolean DelGoodsFromShoppingCar(string goodsId, ref MessageInfo messageInfo)
        {
            string resultString = "";
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetShoppingCarUrl(),"deleteShoppingCartGoods");
            string parameterInfo = string.Format("&userName={0}&accessToken={1}&goodsId={2}", Consts.MeberShip.MembershipAccountInfo.LoginAccount, Consts.MeberShip.MembershipAccountInfo.AccessToken, goodsId);
            // Unlike AddShoppingCar, the parameters go out as the plain ampersand string, and
            // IsNeedRefreshShoppingCar is not touched.
            Boolean result = commonServiceNormal.GetResult(url, parameterInfo, ref resultString, ref messageInfo);
            if (result)
            {
                // Same background refresh as after an add, so subscribers receive the reduced
                // count.
                Thread thread = new Thread(RefreshData);
                thread.IsBackground = true;
                thread.Start();
            }
            return result;
        }

        /// <summary>
        /// 删除购物车无效资料
        /// </summary>
        /// <returns></returns>
        public bool DeleteShoppingCartInvalidGoods(ref MessageInfo messageInfo)
        {
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetShoppingCarUrl(),"deleteShoppingCartInvalidGoods");

            string parameterInfo = string.Format("&userName={0}&accessToken={1}", Consts.MeberShip.MembershipAccountInfo.LoginAccount, Consts.MeberShip.MembershipAccountInfo.AccessToken);
            string errorInfo = "";
            // errorInfo receives the raw result text and is not used afterwards. Only the boolean
            // and messageInfo reach the caller.
            bool result = commonServiceNormal.GetResult(url, parameterInfo, ref errorInfo, ref messageInfo);
            if (result)
            {
                // Refreshes the cart after the purge so listeners see the count without the
                // removed goods.
                Thread thread = new Thread(RefreshData);
                thread.IsBackground = true;
                thread.Start();
            }
            return result;
        }

        /// <summary>
        /// 获取购物车中阶段下面的所有商品
        /// </summary>
        /// <param name="tenderId"></param>
        /// <param name="stageIds"></param>
        /// <param name="goodsType"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public List<ShoppingCartGoods> GetProjectGoodsInfoList(string tenderId, string stageIds, string goodsType, ref MessageInfo messageInfo)
        {

            // Uses the order-info service base URL rather than the cart URL, although the result
            // type is the cart goods list.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(),"getGoodsInfoList");
            // tenderId is sent under the plural key tenderIds. The value goes in as given, so
            // several ids must already be joined by the caller.
            string parameterInfo = string.Format("&userName={0}&accessToken={1}&tenderIds={2}&stageIds={3}&goodsType={4}", Consts.MeberShip.MembershipAccountInfo.LoginAccount, Consts.MeberShip.MembershipAccountInfo.AccessToken, tenderId, stageIds, goodsType);
            string errorInfo = "";
            return commonServiceNormal.GetResultNoPage<List<ShoppingCartGoods>>(url, parameterInfo, ref errorInfo, ref messageInfo);
        }

        /// <summary>
        /// 获取Pay Mode 列表数据
        /// </summary>
        /// <returns></returns>
        public List<PayModeInfo> GetPayModeInfoList(string stageIds, string goodsType, ref MessageInfo messageInfo)
        {
            // The address is built by plain concatenation onto the general service URL instead of
            // CombineUrlAndMethodPath, so the configured URL must already end where this path can
            // be appended.
            string url = SettingConfig.SystemConfigManager().GetServiceUrl() + "bidding-docfee/docfee/payConfig/getPayModeInfoList";
            string parameterInfo = string.Format("&userName={0}&accessToken={1}&stageIds={2}&goodsType={3}", Consts.MeberShip.MembershipAccountInfo.LoginAccount, Consts.MeberShip.MembershipAccountInfo.AccessToken, stageIds, goodsType);
            string errorInfo = "";
            return commonServiceNormal.GetResultNoPage<List<PayModeInfo>>(url, parameterInfo, ref errorInfo, ref messageInfo);
        }

        #region 创建或继续支付订单

        /// <summary>
        /// 创建订单
        /// </summary>
        /// <param name="linker"></param>
        /// <param name="linkerTel"></param>
        /// <param name="payMode"></param>
        /// <param name="invoiceId"></param>
        /// <param name="invoiceType"></param>
        /// <param name="postLinker"></param>
        /// <param name="postLinkerTel"></param>
        /// <param name="postLinkerAddress"></param>
        /// <param name="linkerEmail"></param>
        /// <param name="orderGoodsInfoList"></param>
        /// <param name="orderNo"></param>
        /// <param name="payType"></param>
        /// <param name="isPrivateEnterprise"></param>
        /// <param name="goodsType"></param>
        /// <returns></returns>
        public Model.NewCreateOrderInfo CreateOrderOrContinuePay(string linker, string linkerTel, string payMode, string invoiceId, string invoiceType,
           string postLinker, string postLinkerTel, string postLinkerAddress, string linkerEmail, string orderGoodsInfoList, string orderNo, string payType, string isPrivateEnterprise, string goodsType, string payConfigId, string payWay, ref MessageInfo messageInfo, string supplierName = null, string payerNo = null, string payerBankName = null, string inDate = null, string amount = null)
        {
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(),"createPayOrder");

            string parameterInfo;
            // When the configuration reports "01", five extra payer-voucher fields are appended.
            // Otherwise they are left out entirely, not sent empty.
            if (Consts.Instance.HasVoucherInfo() == "01")//需要传入开户行名称，账号，入账时间，金额等信息
            {
                // Unset optional arguments are null, and string.Format writes null as empty text.
                // For example, supplierName = null yields "&supplierName=", which the JSON step
                // turns into "supplierName":"".
                parameterInfo = string.Format("&userName={0}&accessToken={1}&linker={2}&linkerTel={3}&payMode={4}&invoiceId={5}&postLinker={6}&postLinkerTel={7}&postLinkerAddress={8}&linkerEmail={9}&orderGoodsInfoList={10}&orderNo={11}&payType={12}&payConfigId={13}&invoiceType={14}&payWay={15}&isPrivateEnterprise={16}&goodsType={17}&supplierName={18}&payerNo={19}&payerBankName={20}&inDate={21}&amount={22}", Consts.MeberShip.MembershipAccountInfo.LoginAccount, Consts.MeberShip.MembershipAccountInfo.AccessToken, linker, linkerTel, payMode, invoiceId, postLinker, postLinkerTel, postLinkerAddress, linkerEmail, orderGoodsInfoList, orderNo, payType, payConfigId, invoiceType, payWay, isPrivateEnterprise, goodsType, supplierName, payerNo, payerBankName, inDate, amount);
            }
            else
            {
                parameterInfo = string.Format("&userName={0}&accessToken={1}&linker={2}&linkerTel={3}&payMode={4}&invoiceId={5}&postLinker={6}&postLinkerTel={7}&postLinkerAddress={8}&linkerEmail={9}&orderGoodsInfoList={10}&orderNo={11}&payType={12}&payConfigId={13}&invoiceType={14}&payWay={15}&isPrivateEnterprise={16}&goodsType={17}", Consts.MeberShip.MembershipAccountInfo.LoginAccount, Consts.MeberShip.MembershipAccountInfo.AccessToken, linker, linkerTel, payMode, invoiceId, postLinker, postLinkerTel, postLinkerAddress, linkerEmail, orderGoodsInfoList, orderNo, payType, payConfigId, invoiceType, payWay, isPrivateEnterprise, goodsType);
            }
            // Both branches end in the same JSON conversion, so a value such as orderGoodsInfoList
            // that starts with '[' is embedded as an array.
            parameterInfo = FormatParametersToJson(parameterInfo);
            // This overload maps the response straight to NewCreateOrderInfo. Failure details come
            // back only through messageInfo.
            return commonServiceNormal.GetResult<Model.NewCreateOrderInfo>(url, parameterInfo, ref messageInfo);
        }

        /// <summary>
        /// 将数据（json:Key:value）转换为（{key:'value'}）
        /// </summary>
        /// <param name="parameterString"></param>
        /// <returns></returns>
        public string FormatParametersToJson(string parameterString)
        {
            // Null or empty input yields an empty string with no "json:" prefix.
            if (String.IsNullOrEmpty(parameterString))
                return "";

            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append("{");
            // Splitting on '&' makes the leading '&' produce an empty first element. That element
            // has no '=', so it is skipped. Any '&' inside a value would also split it.
            string[] parameterArray = parameterString.Split('&');
            for (int i = 0; i < parameterArray.Length; i++)
            {
                string parameter = parameterArray[i];

                // Only the first '=' separates key from value, so "a=b=c" gives key "a" and value
                // "b=c".
                int indexOfSplitEqual = parameter.IndexOf('=');
                if (indexOfSplitEqual == -1)
                {
                    continue;
                }

                // Keys are written between quotes without escaping, so they are expected to be
                // plain identifiers.
                strBuilder.Append("\"");
                string key = parameter.Substring(0, indexOfSplitEqual);
                string value = parameter.Substring(indexOfSplitEqual + 1, parameter.Length - indexOfSplitEqual - 1);
                strBuilder.Append(key);
                strBuilder.Append("\":");

                // A value that starts with '[' gets no surrounding quotes. Every other value,
                // including an empty one, is quoted.
                if (value != "" && value != null)
                {
                    if (value[0].ToString() != "[")
                    {
                        strBuilder.Append("\"");
                    }
                }
                else
                {
                    strBuilder.Append("\"");
                }

                // Bracketed values pass through untouched as raw JSON. All others are escaped.
                // Trace: "&a=1&b=[2]&c=" gives {"a":"1","b":[2],"c":""}.
                strBuilder.Append(value != "" && value != null && value[0].ToString() == "[" ? value : EscapeJsonText(value));

                if (value != "" && value != null)
                {
                    if (value[0].ToString() != "[")
                    {
                        strBuilder.Append("\"");
                    }
                }
                else
                {
                    strBuilder.Append("\"");
                }

                // The comma depends on the array position, not on whether a pair was written. This
                // is why a skipped element only works cleanly at the start.
                if (i < parameterArray.Length - 1)
                {
                    strBuilder.Append(",");
                }
            }

            strBuilder.Append("}");
            // The "json:" prefix marks the payload for the service layer, which receives it as the
            // parameter string.
            return "json:" + strBuilder.ToString();
        }

        /// <summary>
        /// Produces JSON-escaped text without the enclosing quotes, so the caller can supply its
        /// own quotes.
        /// </summary>
        private static string EscapeJsonText(string value)
        {
            // JsonConvert.ToString returns a complete quoted JSON string literal with quotes,
            // backslashes and control characters escaped. Null is mapped to "" first, so the
            // result is never the literal null.
            string quoted = Newtonsoft.Json.JsonConvert.ToString(value ?? "");
            // Strips the first and last characters, which are the quotes added by
            // JsonConvert.ToString. For example, a"b becomes "a\"b", which is trimmed to a\"b.
            return quoted.Substring(1, quoted.Length - 2);
        }
        #endregion

        #region 订单列表相关
        /// <summary>
        /// 获取订单状态
        /// </summary>
        /// <param name="orderNo"></param>
        /// <returns></returns>
        public string GetOrderStatusByOrderNo(string goodsType, string orderNo, ref MessageInfo messageInfo)
        {
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(),"getOrderStatusByOrderNo");
            string parameterInfo = string.Format("&userName={0}&accessToken={1}&orderNo={2}&goodsType={3}", Consts.MeberShip.MembershipAccountInfo.LoginAccount, Consts.MeberShip.MembershipAccountInfo.AccessToken, orderNo, goodsType);
            // Returns the response as a raw string with no deserialization. Interpreting the
            // status text is left to the caller.
            return commonServiceNormal.GetResultString(url, parameterInfo, ref messageInfo);
        }

        /// <summary>
        /// 获取订单列表
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="orderType"></param>
        /// <param name="goodsType"></param>
        /// <param name="pageInfo"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public List<ShoppingCarAndOrderService.Model.OrderInfo> GetOrderList(string orderNo, string tenderNo, string tenderName, string orderType, string goodsType, string startTime, string endTime, string keyWords, ref PageInfo pageInfo, ref MessageInfo messageInfo)
        {
            string resultString = "";
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(),"getOrderList");
            // Page number and size are read from pageInfo before the call.
            string parameterInfo = string.Format("&userName={0}&accessToken={1}&pageNo={2}&pageSize={3}&startTime={4}&endTime={5}&orderType={6}&goodsType={7}&orderNo={8}&tenderNo={9}&tenderName={10}&keyWords={11}", Consts.MeberShip.MembershipAccountInfo.LoginAccount, Consts.MeberShip.MembershipAccountInfo.AccessToken, pageInfo.CurrentPage, pageInfo.PageSize, startTime, endTime, orderType, goodsType, orderNo, tenderNo, tenderName, keyWords);
            // pageInfo is passed on by ref, so whatever paging data the service call writes into
            // it reaches the caller.
            List<ShoppingCarAndOrderService.Model.OrderInfo> listData = commonServiceNormal.GetResult<List<ShoppingCarAndOrderService.Model.OrderInfo>>(url, parameterInfo, ref pageInfo, ref resultString, ref messageInfo);
            return listData;

        }

        /// <summary>
        /// 取消支付订单
        /// </summary>
        /// <param name="goodsType"></param>
        /// <param name="orderNo"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public bool CancelPayOrder(string goodsType, string orderNo, ref MessageInfo messageInfo)
        {
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(),"cancelPayOrder");
            string parameterInfo = string.Format("&userName={0}&accessToken={1}&orderNo={2}&goodsType={3}", Consts.MeberShip.MembershipAccountInfo.LoginAccount, Consts.MeberShip.MembershipAccountInfo.AccessToken, orderNo, goodsType);
            // This overload returns only the success flag. No result text is captured.
            return commonServiceNormal.GetResult(url, parameterInfo, ref messageInfo);
        }

        /// <summary>
        /// 查询订单详情
        /// </summary>
        /// <param name="goodsType"></param>
        /// <param name="orderNo"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public ShoppingCarAndOrderService.Model.OrderDetail GetOrderDetail(string goodsType, string orderNo, ref MessageInfo messageInfo)
        {
            string resultString = "";
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(),"getOrderDetail");
            string parameterInfo = string.Format("&userName={0}&accessToken={1}&orderNo={2}&goodsType={3}", Consts.MeberShip.MembershipAccountInfo.LoginAccount, Consts.MeberShip.MembershipAccountInfo.AccessToken, orderNo, goodsType);
            // resultString receives the raw response text but is not returned. Only the
            // deserialized detail, or null, reaches the caller.
            return commonServiceNormal.GetResultNoPage<ShoppingCarAndOrderService.Model.OrderDetail>(url, parameterInfo, ref resultString, ref messageInfo);
        }

        /// <summary>
        /// 提交凭证
        /// </summary>
        /// <param name="orderNo"></param>
        /// <param name="orderId"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public bool SubmitVoucher(string orderNo, string orderId, ref MessageInfo messageInfo)
        {
            string resultString = "";
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetInvitationApplyServiceUrl(), "applyRefuseInvention");
            // Credentials here come from Consts.MeberShip.LoginAccount rather than
            // MembershipAccountInfo, unlike most other calls. The same holds for SubmitOderInfo.
            string parameterInfo = string.Format("&userName={0}&accessToken={1}&orderNo={2}&orderId={3}", Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, orderNo, orderId);
            bool result = commonServiceNormal.GetResult(url, parameterInfo, ref resultString, ref messageInfo);
            // The raw response text is written to the log whether or not the call succeeded.
            Comm.Library.Log.LogHelper.WriteLog(resultString);
            return result;
        }
        #endregion

        #region 发票文件列表信息：
        /// <summary>
        /// 查询发票信息列表
        /// </summary>
        /// <param name="orderNo"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public List<InvoiceDownloadInfo> GetInvoiceList(string orderNo, ref MessageInfo messageInfo)
        {
            string resultStirng = "";
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(),"queryInvoiceDownloadInfoByOrderNo");
            // This parameter string begins with the key itself, without the leading '&' that the
            // other methods use.
            string parameterInfo = string.Format("userName={0}&accessToken={1}&orderNo={2}", Consts.MeberShip.MembershipAccountInfo.LoginAccount, Consts.MeberShip.MembershipAccountInfo.AccessToken, orderNo);
            return commonServiceNormal.GetResultNoPage<List<InvoiceDownloadInfo>>(url, parameterInfo, ref resultStirng, ref messageInfo);
        }

        /// <summary>
        ///  查询发票明细信息
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="invoiceFile"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public List<DownloadFileInfo> GetInvoiceFile(string orderId, string invoiceFile, ref MessageInfo messageInfo)
        {
            string resultStirng = "";
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetInvoiceFileUrl(), "");
            // The same four values are appended to the URL as a query string beginning "?&", and
            // are also sent separately as parameterInfo.
            url += string.Format("?&userName={0}&accessToken={1}&bizId={2}&fileType={3}", Consts.MeberShip.MembershipAccountInfo.LoginAccount, Consts.MeberShip.MembershipAccountInfo.AccessToken, orderId, invoiceFile);
            string parameterInfo = string.Format("userName={0}&accessToken={1}&bizId={2}&fileType={3}", Consts.MeberShip.MembershipAccountInfo.LoginAccount, Consts.MeberShip.MembershipAccountInfo.AccessToken, orderId, invoiceFile);
            return commonServiceNormal.GetResultNoPage<List<DownloadFileInfo>>(url, parameterInfo, ref resultStirng, ref messageInfo);
        }

     


        public bool DownloadInvoiceFile(string orderId, string invoiceFile, ref MessageInfo messageInfo)
        {
            string resultStirng = "";
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().DownLoadInvoiceFileUrl(),"");
            // Same dual placement of the parameters as GetInvoiceFile, but against the download
            // URL from configuration.
            url += string.Format("?&userName={0}&accessToken={1}&bizId={2}&fileType={3}", Consts.MeberShip.MembershipAccountInfo.LoginAccount, Consts.MeberShip.MembershipAccountInfo.AccessToken, orderId, invoiceFile);
            string parameterInfo = string.Format("userName={0}&accessToken={1}&bizId={2}&fileType={3}", Consts.MeberShip.MembershipAccountInfo.LoginAccount, Consts.MeberShip.MembershipAccountInfo.AccessToken, orderId, invoiceFile);
            // Only success or failure is returned. Any content the service puts in resultStirng is
            // dropped here.
            return commonServiceNormal.GetResult(url, parameterInfo, ref resultStirng, ref messageInfo);
        }


        #endregion
        /// <summary>
        /// 提交订单信息
        /// </summary>
        /// <param name="orderNo"></param>
        /// <param name="orderId"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public bool SubmitOderInfo(string orderNo, string orderId, ref MessageInfo messageInfo)
        {
            string resultString = "";
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(), "dealWithDocFeeFile");
            // Unlike SubmitVoucher, this posts to the order-info service base URL.
            string parameterInfo = string.Format("&userName={0}&accessToken={1}&orderNo={2}&orderId={3}", Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken, orderNo, orderId);
            bool result = commonServiceNormal.GetResult(url, parameterInfo, ref resultString, ref messageInfo);
            // The raw response is logged before the flag is returned, matching SubmitVoucher.
            Comm.Library.Log.LogHelper.WriteLog(resultString);
            return result;
        }
    }
}
