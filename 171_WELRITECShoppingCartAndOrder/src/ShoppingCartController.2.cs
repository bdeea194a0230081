using WELRITEC.CommonMessage;
using System;
using System.Collections.Generic;
using System.Text;
using WELRITEC.ShoppingCartAndOrderService;
using Comm.Net.Base;
using WELRITEC.CommonService;
using WELRITEC.ServiceProxy;
using WELRITEC.InvoiceService;
using WELRITEC.ShoppingCartAndOrder.Model;
using WELRITEC.BaseModel;
using WELRITEC.ProjectService;
using WELRITEC.UserService;
using WELRITEC.ShoppingCarAndOrderService.Model;
using WELRITEC.BaseLibrary;


namespace WELRITEC.ShoppingCartAndOrder
{
    /// <summary>
    /// Wraps the shop's cart and order services. Every request carries the current member's login
    /// account and access token. Results and errors come back through the ref MessageInfo that the
    /// caller passes in.
    /// </summary>
    public class ShoppingCartController
    {
        // 定一个委托 ,用以通知商城购物车条目数量的变化
        public delegate void ShoppingCartGoodsChanged(int count);

        // 商城购物车条目数量的变化的事件
        /// <summary>
        /// 通知商城购物车条目数量的变化的事件
        /// </summary>
        public event ShoppingCartGoodsChanged ShoppingCartGoodsChangedEvent;




        /// <summary>
        /// Shared instance, created on the first call to GetMainController. Later calls return that
        /// same object.
        /// </summary>
        private static ShoppingCartController mainControllerInstance;
        public static ShoppingCartController GetMainController()
        {
            if (mainControllerInstance == null)
            {
                mainControllerInstance = new ShoppingCartController();
            }
            return mainControllerInstance;
        }

        private MessageInfo messageInfo = new MessageInfo();
        private ICommonServiceNormal commonServiceNormal = null;
        /// <summary>
        /// Builds the service proxy once per controller. Every call below goes through it.
        /// </summary>
        public ShoppingCartController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
        }

        /// <summary>
        /// ZF201081687100605225 -- 获取购物车的项目列表
        /// </summary>
        /// <returns></returns>
        public List<WELRITEC.ShoppingCartAndOrderService.ShoppingCartGoods> GetShoppingCartGoods(ref MessageInfo messageInfo)
        {
            // Asks the server for the whole cart list.
            string methodPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetShoppingCarUrl(),
                "getShoppingCartList");
            string parameters = String.Format("&userName={0}&accessToken={1}",
                Consts.MeberShip.MembershipAccountInfo.LoginAccount,
                Consts.MeberShip.MembershipAccountInfo.AccessToken);

            string jsonString = "";
            List<ShoppingCartGoods> shoppingCartGoodsList = commonServiceNormal.GetResultNoPage<List<ShoppingCartGoods>>(
                methodPath, parameters, ref jsonString, ref messageInfo);

            //是否需要重新计算购物车项目数量
            if (ShoppingCartGoodsChangedEvent != null)
            {
                // A failed fetch returns null. Listeners then get 0, so they cannot tell a failure
                // from an empty cart.
                int count = 0;
                if (shoppingCartGoodsList != null)
                    count = shoppingCartGoodsList.Count;

                // When called from RefreshData, this runs on the background thread. Windows Forms
                // handlers must marshal to the UI thread before touching controls.
                ShoppingCartGoodsChangedEvent.Invoke(count);
            }

            return shoppingCartGoodsList;
        }

        /// <summary>
        /// 获取购物车的数量
        /// 用来更新UI显示
        /// </summary>
        /// <returns></returns>
        public int GetShoppingCartGoodsCount()
        {
            // Uses the shared messageInfo field rather than a caller's one. Any error text from
            // this call lands in that field.
            List<ShoppingCartGoods> shoppingCartGoodsList = GetShoppingCartGoods(ref messageInfo);
            // Returns -1 when the fetch failed, so it can be told apart from an empty cart (0).
            if (shoppingCartGoodsList != null)
                return shoppingCartGoodsList.Count;
            else
                return -1;
        }

        /// <summary>
        /// ZF201081687100604817 -- 添加一个项目到购物车
        /// </summary>
        /// <param name="tenderNoNumber">项目编号</param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public bool AddShoppingCar(string tenderNoNumber,string packInfoListVo ,  string goodsType,ref MessageInfo messageInfo)
        {
            string jsonString = "";

            string methodPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetShoppingCarUrl(),
                "addShoppingCartByPack");
            // Values go in unescaped. FormatParametersToJson then splits on '&' and the first '='.
            // A value holding '&' would therefore be cut short, while extra '=' signs stay in the
            // value.
            string parameters = String.Format("&tenderNoNumber={0}&packInfoListVo={1}&userName={2}&accessToken={3}&goodsType={4}",
                                tenderNoNumber,packInfoListVo, 
                                Consts.MeberShip.MembershipAccountInfo.LoginAccount,
                                Consts.MeberShip.MembershipAccountInfo.AccessToken , 
                                goodsType);
            //解析一下，传送的不是param格式
            parameters = FormatParametersToJson(parameters);
            bool success = commonServiceNormal.GetResult(methodPath, parameters, ref jsonString, ref messageInfo);
            // The refresh only starts after a successful add. A failed add leaves the count
            // listeners untouched.
            if (success)
            {
                //前台界面显示时，立刻改变购物车的条目数量。用户选择继续选择或是立即下单后，如果重新获取了购物车项目，则条目数量需要增加
                System.Threading.Thread t = new System.Threading.Thread(RefreshData);
                // A background thread does not keep the process alive when the UI closes.
                t.IsBackground = true;
                t.Start();
            }
            return success;
        }

        /// <summary>
        /// Entry point for the refresh threads. It replaces the shared messageInfo field with a
        /// fresh object, so errors from an earlier call are dropped.
        /// </summary>
        private void RefreshData()
        {
            messageInfo = new MessageInfo();
            GetShoppingCartGoods(ref messageInfo);
        }

        /// <summary>
        /// ZF201081687100606796 -- 从购物车中删除一个商品
        /// </summary>
        /// <param name="goodsId"></param>
        /// <returns></returns>
        public bool DelGoodsFromShoppingCar(string goodsId, ref MessageInfo messageInfo)
        {
            string jsonString = "";

            string methodPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetShoppingCarUrl(),
                "deleteShoppingCartGoods");
            string parameters = String.Format("&userName={0}&accessToken={1}&goodsId={2}",
                Consts.MeberShip.MembershipAccountInfo.LoginAccount,
                Consts.MeberShip.MembershipAccountInfo.AccessToken,
                goodsId);
            // Sent as plain parameters, not run through FormatParametersToJson.
            bool success = commonServiceNormal.GetResult(methodPath, parameters, ref jsonString, ref messageInfo);
            // As with adding, the cart is reloaded in the background so listeners get the new
            // count.
            if (success)
            {
                //前台界面显示时，立刻改变购物车的条目数量。用户选择继续选择或是立即下单后，如果重新获取了购物车项目，则条目数量需要增加
                System.Threading.Thread t = new System.Threading.Thread(RefreshData);
                t.IsBackground = true;
                t.Start();
            }
            return success;
        }



        /// <summary>
        /// 删除购物车不可用商品(已过期、已下载、已下单的)
        /// </summary>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public bool DeleteShoppingCartInvalidGoods(ref MessageInfo messageInfo)
        {
            // Asks the server to drop every cart item it no longer treats as usable. Nothing is
            // deleted on the client side.
            string methodPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetShoppingCarUrl(),
                "deleteShoppingCartInvalidGoods");
            string parameters = String.Format("&userName={0}&accessToken={1}",
                Consts.MeberShip.MembershipAccountInfo.LoginAccount,
                Consts.MeberShip.MembershipAccountInfo.AccessToken);

            string jsonString = "";
            bool success = commonServiceNormal.GetResult(methodPath, parameters, ref jsonString, ref messageInfo);
            // The server decides what is removed, so the cart is fetched again to learn the new
            // count.
            if (success)
            {
                //前台界面显示时，立刻改变购物车的条目数量。用户选择继续选择或是立即下单后，如果重新获取了购物车项目，则条目数量需要增加
                System.Threading.Thread t = new System.Threading.Thread(RefreshData);
                t.IsBackground = true;
                t.Start();
            }
            return success;
        }

        #region 创建订单部分
        /// <summary>
        /// 获取项目商品信息列表
        /// </summary>
        /// <param name="tenderId"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public List<ShoppingCartGoods> GetProjectGoodsInfoList(string tenderId,string stageIds, string goodsType, ref MessageInfo messageInfo)
        {
            string jsonString = "";
            string methodPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(),
                "getGoodsInfoList");
            // tenderIds and stageIds are passed through as given. A list must already be joined in
            // the form the server expects.
            string parameters = String.Format("&userName={0}&accessToken={1}&tenderIds={2}&stageIds={3}&goodsType={4}",
                Consts.MeberShip.MembershipAccountInfo.LoginAccount,
                Consts.MeberShip.MembershipAccountInfo.AccessToken,
                tenderId, stageIds, goodsType);

            return commonServiceNormal.GetResultNoPage<List<ShoppingCartGoods>>(
                methodPath, parameters, ref jsonString, ref messageInfo);
        }

        /// <summary>
        /// 获取项目支付方式
        /// </summary>
        /// <param name="stageIds"></param>
        /// <param name="goodsType"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public List<WELRITEC.ShoppingCarAndOrderService.Model.PayModeInfo> GetPayModeInfoList(string stageIds, string goodsType, ref MessageInfo messageInfo)
        {
            string jsonString = "";
            // Built by plain string concatenation, unlike the other calls. It depends on
            // GetServiceUrl ending with a separator.
            string methodPath = SettingConfig.SystemConfigManager().GetServiceUrl() + "bidding-docfee/docfee/payConfig/getPayModeInfoList";

            //杭州下电脑时必须传入goodsType. goodsType : 01-电子标 02-标书
            string parameters = String.Format("&userName={0}&accessToken={1}&stageIds={2}&goodsType={3}",
               Consts.MeberShip.MembershipAccountInfo.LoginAccount,
               Consts.MeberShip.MembershipAccountInfo.AccessToken,
               stageIds, goodsType);
            // Returns null when the request fails.
            return commonServiceNormal.GetResultNoPage<List<WELRITEC.ShoppingCarAndOrderService.Model.PayModeInfo>>(
                methodPath, parameters, ref jsonString, ref messageInfo);
        }
 


        /// <summary>
        /// 创建资料订单, 如果存在则使用
        /// </summary>
        /// <param name="linker"></param>
        /// <param name="linkerTel"></param>
        /// <param name="payMode"></param>
        /// <param name="invoiceId"></param>
        /// <param name="postLinker"></param>
        /// <param name="postLinkerTel"></param>
        /// <param name="postLinkerAddress"></param>
        /// <param name="linkerEmail"></param>
        /// <param name="orderGoodsInfoList"></param>
        /// <param name="orderNo"></param>
        /// <param name="payType"></param>
        /// <param name="isPrivateEnterprise"></param>
        /// <param name="goodsType"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public NewCreateOrderInfo CreateOrderOrContinuePay(string linker, string linkerTel, string payMode, string invoiceId,
            string invoiceType, string postLinker, string postLinkerTel, string postLinkerAddress, string linkerEmail,
            string orderGoodsInfoList, string orderNo, string payType, string isPrivateEnterprise, string goodsType, string payConfigId,
            string payWay, ref MessageInfo messageInfo,
            string supplierName = null, string payerNo = null, string payerBankName = null, string inDate = null,
            string amount = null, string packPrice = null, string verificationCode = null, string pkChoseListStr = null)
        {

            // Default endpoint. The freeDocumentHN branch below switches it to newCreatePayOrder.
            string methodPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(),
                "createPayOrder");
            // The branches are checked in order, so the first match wins. HasVoucherInfo comes
            // before the corporate-transfer check, which comes before freeDocumentHN.
            string parameters;


            //电子标台账,南京:电子标文件随意,杭州:标书文件中标
            //新的条件
            if (Consts.Instance.HasVoucherInfo() == "01")
            {
                //南京:预招标 或 杭州标书
                if (Consts.Instance.GetIsHasSelectIntendedBidSection() == "01")
                {
                    // Only this branch sends packChoseList, taken from pkChoseListStr. The
                    // optional payer fields are sent as empty values when left null, since
                    // String.Format turns null into "".
                    parameters = String.Format("&userName={0}&accessToken={1}&linker={2}&linkerTel={3}&payMode={4}&invoiceId={5}" +
                    "&postLinker={6}&postLinkerTel={7}&postLinkerAddress={8}&linkerEmail={9}&orderGoodsInfoList={10}" +
                    "&orderNo={11}&payType={12}&payConfigId={13}&invoiceType={14}&payWay={15}&isPrivateEnterprise={16}&goodsType={17}" +
                    "&supplierName={18}&payerNo={19}&payerBankName={20}&inDate={21}&amount={22}&packPrice={23}&packChoseList={24}",
                  Consts.MeberShip.MembershipAccountInfo.LoginAccount,
                  Consts.MeberShip.MembershipAccountInfo.AccessToken,
                  linker, linkerTel, payMode, invoiceId, postLinker, postLinkerTel, postLinkerAddress,
                  linkerEmail, orderGoodsInfoList, orderNo, payType, payConfigId, invoiceType, payWay, isPrivateEnterprise,
                  goodsType, supplierName, payerNo, payerBankName, inDate, amount, packPrice, pkChoseListStr);//招商系统
                }
                else
                {
                    // Same payer fields as above, without the section choice list.
                    parameters = String.Format("&userName={0}&accessToken={1}&linker={2}&linkerTel={3}&payMode={4}&invoiceId={5}" +
                    "&postLinker={6}&postLinkerTel={7}&postLinkerAddress={8}&linkerEmail={9}&orderGoodsInfoList={10}" +
                    "&orderNo={11}&payType={12}&payConfigId={13}&invoiceType={14}&payWay={15}&isPrivateEnterprise={16}&goodsType={17}" +
                    "&supplierName={18}&payerNo={19}&payerBankName={20}&inDate={21}&amount={22}&packPrice={23}",
                  Consts.MeberShip.MembershipAccountInfo.LoginAccount,
                  Consts.MeberShip.MembershipAccountInfo.AccessToken,
                  linker, linkerTel, payMode, invoiceId, postLinker, postLinkerTel, postLinkerAddress,
                  linkerEmail, orderGoodsInfoList, orderNo, payType, payConfigId, invoiceType, payWay, isPrivateEnterprise,
                  goodsType, supplierName, payerNo, payerBankName, inDate, amount, packPrice);
                }
            }
            else if (Consts.Instance.NeedCorporateTransferPayMode() == "01")
            {
                // verificationCode goes out under the key randCode. The payer fields from the
                // voucher branches are not sent here.
                parameters = String.Format("&userName={0}&accessToken={1}&linker={2}&linkerTel={3}&payMode={4}&invoiceId={5}" +
                    "&postLinker={6}&postLinkerTel={7}&postLinkerAddress={8}&linkerEmail={9}&orderGoodsInfoList={10}" +
                    "&orderNo={11}&payType={12}&payConfigId={13}&invoiceType={14}&payWay={15}&isPrivateEnterprise={16}&goodsType={17}&randCode={18}",
                    Consts.MeberShip.MembershipAccountInfo.LoginAccount,
                    Consts.MeberShip.MembershipAccountInfo.AccessToken,
                    linker, linkerTel, payMode, invoiceId, postLinker, postLinkerTel, postLinkerAddress,
                    linkerEmail, orderGoodsInfoList, orderNo, payType, payConfigId, invoiceType, payWay, isPrivateEnterprise,
                    goodsType, verificationCode);
            }
            else if (Consts.Instance.freeDocumentHN == "01")
            {
                 //隔壁有的湖南不允许process,	有的又允许.新支付瘦身,支持传入空值过去
                methodPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(), "newCreatePayOrder");
                // payMode, payType, payConfigId and payWay go out as empty strings, whatever the
                // caller passed.
                parameters = String.Format("&userName={0}&accessToken={1}&linker={2}&linkerTel={3}&payMode={4}&invoiceId={5}" +
                    "&postLinker={6}&postLinkerTel={7}&postLinkerAddress={8}&linkerEmail={9}&orderGoodsInfoList={10}" +
                    "&orderNo={11}&payType={12}&payConfigId={13}&invoiceType={14}&payWay={15}&isPrivateEnterprise={16}&goodsType={17}",
                  Consts.MeberShip.MembershipAccountInfo.LoginAccount,
                  Consts.MeberShip.MembershipAccountInfo.AccessToken,
                  linker, linkerTel, "", invoiceId, postLinker, postLinkerTel, postLinkerAddress,
                  linkerEmail, orderGoodsInfoList, orderNo, "", "", invoiceType, "", isPrivateEnterprise,
                  goodsType);
            }
            else
            {
                // Base parameter set, used when no mode flag is "01".
                parameters = String.Format("&userName={0}&accessToken={1}&linker={2}&linkerTel={3}&payMode={4}&invoiceId={5}" +
           "&postLinker={6}&postLinkerTel={7}&postLinkerAddress={8}&linkerEmail={9}&orderGoodsInfoList={10}" +
           "&orderNo={11}&payType={12}&payConfigId={13}&invoiceType={14}&payWay={15}&isPrivateEnterprise={16}&goodsType={17}",
         Consts.MeberShip.MembershipAccountInfo.LoginAccount,
         Consts.MeberShip.MembershipAccountInfo.AccessToken,
         linker, linkerTel, payMode, invoiceId, postLinker, postLinkerTel, postLinkerAddress,
         linkerEmail, orderGoodsInfoList, orderNo, payType, payConfigId, invoiceType, payWay, isPrivateEnterprise,
         goodsType);
            }

            //解析一下，传送的不是param格式
            parameters = FormatParametersToJson(parameters);
            // Returns null when the request fails. Error details land in messageInfo.
            NewCreateOrderInfo newCreateOrderInfo = commonServiceNormal.GetResult<NewCreateOrderInfo>(
                methodPath, parameters, ref messageInfo);

            return newCreateOrderInfo;
        }

       
        /// <summary>
        /// 创建资料自评订单, 如果存在则使用
        /// </summary>
        /// <param name="linker"></param>
        /// <param name="linkerTel"></param>
        /// <param name="invoiceId"></param>
        /// <param name="postLinker"></param>
        /// <param name="postLinkerTel"></param>
        /// <param name="postLinkerAddress"></param>
        /// <param name="linkerEmail"></param>
        /// <param name="orderGoodsInfoList"></param>
        /// <param name="orderNo"></param>
        /// <param name="payType"></param>
        /// <param name="goodsType"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public NewCreateOrderInfo CreateOrderOrContinuePayZT(string linker, string linkerTel,
             string invoiceId,
            string invoiceType, string invoiceTitle, string invoiceTax, string postLinker, string postLinkerTel, string postLinkerAddress, string linkerEmail,
            string orderGoodsInfoList, string orderNo, string payType, string goodsType,
            ref MessageInfo messageInfo, string dtpTime = null)
        {
            string methodPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(),
                "createPayOrder");
            string parameters;


            // invoiceTax goes out as taxpayerIdentificationNumber and dtpTime as payTimeZT. A null
            // dtpTime becomes an empty value.
            parameters = String.Format("&userName={0}&accessToken={1}&linker={2}&linkerTel={3}&invoiceTitle={4}&taxpayerIdentificationNumber={5}" +
            "&postLinker={6}&postLinkerTel={7}&postLinkerAddress={8}&linkerEmail={9}&orderGoodsInfoList={10}" +
            "&orderNo={11}&goodsType={12}" +
            "&invoiceId={13}&invoiceType={14}&payType={15}&payTimeZT={16}",
          Consts.MeberShip.MembershipAccountInfo.LoginAccount,
          Consts.MeberShip.MembershipAccountInfo.AccessToken,
          linker, linkerTel, invoiceTitle, invoiceTax, postLinker, postLinkerTel, postLinkerAddress,
          linkerEmail, orderGoodsInfoList, orderNo, goodsType,
          invoiceId, invoiceType, payType, dtpTime);

            //解析一下，传送的不是param格式
            parameters = FormatParametersToJson(parameters);
            // Posts to the same createPayOrder endpoint as CreateOrderOrContinuePay, with a
            // different field set.
            NewCreateOrderInfo newCreateOrderInfo = commonServiceNormal.GetResult<NewCreateOrderInfo>(
                methodPath, parameters, ref messageInfo);

            return newCreateOrderInfo;
        }






        /// <summary>
        /// 根据键值队生成JSON字符串
        /// </summary>
        /// <param name="parameterString"></param>
        /// <returns></returns>
        public string FormatParametersToJson(string parameterString)
        {
            // Null or empty input gives "", without the "json:" prefix.
            if (String.IsNullOrEmpty(parameterString))
                return "";
            // Turns "&a=1&b=[2]" into json:{"a":"1","b":[2]}. Keys and values are copied as they
            // are, with no escaping.
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("{");
            // The leading '&' gives an empty first piece. The check below skips it because it has
            // no '='.
            string[] parameterPairs = parameterString.Split('&');
            for (int i = 0; i < parameterPairs.Length; i++)
            {
                string item = parameterPairs[i];
                // Only the first '=' splits key from value. "x=a=b" gives key x and value "a=b".
                int indexOfEqual = item.IndexOf('=');
                if (indexOfEqual == -1)
                {
                    //nothing;
                }
                else
                {
                    stringBuilder.Append("\"");
                    string key = item.Substring(0, indexOfEqual);
                    string value = item.Substring(indexOfEqual + 1, item.Length - indexOfEqual - 1);
                    stringBuilder.Append(key);
                    stringBuilder.Append("\":");

                    //如果第一个字符为[，则不再加入"
                    if (value == "" || value == null || (value[0].ToString() != "["))
                    {
                        stringBuilder.Append("\"");
                    }
                    stringBuilder.Append(value);

                    //如果第一个字符为[，则不再加入"
                    if (value == "" || value == null || (value[0].ToString() != "["))
                    {
                        stringBuilder.Append("\"");
                    }

                    // No comma after the last pair, so the object stays valid JSON.
                    if (i < parameterPairs.Length - 1)
                    {
                        stringBuilder.Append(",");
                    }
                    
                }
            }
            stringBuilder.Append("}");
            // The "json:" prefix tells the service layer to send the body as JSON.
            return "json:" + stringBuilder.ToString();
        }

        #endregion
        #region 订单管理部分

        /// <summary>
        /// 获取订单状态
        /// </summary>
        /// <param name="goodsType"></param>
        /// <param name="orderNo"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public string GetOrderStatusByOrderNo(string goodsType, string orderNo, ref MessageInfo messageInfo)
        {
            string methodPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(),
             "getOrderStatusByOrderNo");
            string parameters = String.Format("&userName={0}&accessToken={1}&orderNo={2}&goodsType={3}",
                Consts.MeberShip.MembershipAccountInfo.LoginAccount,
                Consts.MeberShip.MembershipAccountInfo.AccessToken, orderNo, goodsType);

            // Returns the status as a plain string.
            return commonServiceNormal.GetResultString(
                methodPath, parameters, ref messageInfo);
        }
        /// <summary>
        /// 查询订单
        /// </summary>
        /// <param name="orderNo"></param>
        /// <param name="tenderNo"></param>
        /// <param name="tenderName"></param>
        /// <param name="orderType"></param>
        /// <param name="goodsType"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="keyWords"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public List<WELRITEC.ShoppingCarAndOrderService.Model.OrderInfo> GetOrderList(string orderNo, string tenderNo,
            string tenderName, string orderType, string goodsType, string startTime, string endTime, string keyWords,
            ref PageInfo pageInfo, ref MessageInfo messageInfo,string stageId=null)
        {
            string jsonString = "";

            string methodPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(),
            "getOrderList");
            // Paging comes from pageInfo. The call passes pageInfo back by ref, so the caller's
            // copy holds the server's paging after it returns.
            string parameters = String.Format("&userName={0}&accessToken={1}&pageNo={2}&pageSize={3}" +
                "&startTime={4}&endTime={5}&orderType={6}&goodsType={7}&orderNo={8}&tenderNo={9}" +
                "&tenderName={10}&keyWords={11}&stageId={12}",
                Consts.MeberShip.MembershipAccountInfo.LoginAccount,
                Consts.MeberShip.MembershipAccountInfo.AccessToken,
                pageInfo.CurrentPage, pageInfo.PageSize, startTime, endTime,
                orderType, goodsType, orderNo, tenderNo, tenderName, keyWords,stageId);
            return commonServiceNormal.GetResult<List<WELRITEC.ShoppingCarAndOrderService.Model.OrderInfo>>(
                methodPath, parameters, ref pageInfo, ref jsonString, ref messageInfo);
        }

        /// <summary>
        /// 取消订单
        /// </summary>
        /// <param name="goodsType"></param>
        /// <param name="orderNo"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public bool CancelPayOrder(string goodsType, string orderNo, ref MessageInfo messageInfo)
        {
            // Sent as plain parameters. Only success or failure comes back.
            string methodPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(),
                "cancelPayOrder");
            string parameters = String.Format("&userName={0}&accessToken={1}&orderNo={2}&goodsType={3}",
              Consts.MeberShip.MembershipAccountInfo.LoginAccount,
              Consts.MeberShip.MembershipAccountInfo.AccessToken, orderNo, goodsType);

            return commonServiceNormal.GetResult(
                methodPath, parameters, ref messageInfo);
        }


        /// <summary>
        /// 获取订单详情
        /// </summary>
        /// <param name="goodsType"></param>
        /// <param name="orderNo"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public OrderDetail GetOrderDetail(string goodsType, string orderNo, ref MessageInfo messageInfo)
        {
            string jsonString = "";

            string methodPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(),
            "getOrderDetail");
            string parameters = String.Format("&userName={0}&accessToken={1}&orderNo={2}&goodsType={3}",
                Consts.MeberShip.MembershipAccountInfo.LoginAccount,
                Consts.MeberShip.MembershipAccountInfo.AccessToken, orderNo, goodsType);

            // Returns null when the request fails.
            return commonServiceNormal.GetResultNoPage<OrderDetail>(methodPath, parameters, ref jsonString, ref messageInfo);
        }


        /// <summary>
        /// ZF2124538227622728353 -- 确认取消订单
        /// </summary>
        /// <param name="orderNo"></param>
        /// <param name="orderId"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public bool SubmitVoucher(string orderNo, string orderId, ref MessageInfo messageInfo)
        {
            string jsonString = "";
            // Uses the invitation-apply service and the LoginAccount credentials rather than
            // MembershipAccountInfo.
            string methodPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetInvitationApplyServiceUrl(),
            "applyRefuseInvention");
            string parameters = String.Format("&userName={0}&accessToken={1}&orderNo={2}&orderId={3}",
                   Consts.MeberShip.LoginAccount.LoginAccount,
                   Consts.MeberShip.LoginAccount.AccessToken,
                   orderNo, orderId);
            bool returnData = commonServiceNormal.GetResult(methodPath, parameters, ref jsonString, ref messageInfo);
            // The raw server response is written to the log whatever the outcome.
            Comm.Library.Log.LogHelper.WriteLog(jsonString);

            return returnData;
        }
        #endregion



        /// <summary>
        /// 获取发票列表信息
        /// </summary>
        /// <param name="orderNo"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public List<InvoiceDownloadInfo> GetInvoiceList(string orderNo, ref MessageInfo messageInfo)
        {
            string jsonString = "";
            string methodPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(),
                "queryInvoiceDownloadInfoByOrderNo");

            // This string has no leading '&'. Unlike the others it is sent as is and never goes
            // through FormatParametersToJson.
            string parameters = String.Format("userName={0}&accessToken={1}&orderNo={2}",
                Consts.MeberShip.MembershipAccountInfo.LoginAccount,
                Consts.MeberShip.MembershipAccountInfo.AccessToken, orderNo);
            return commonServiceNormal.GetResultNoPage<List<InvoiceDownloadInfo>>(
                methodPath, parameters, ref jsonString, ref messageInfo);
        }

        /// <summary>
        /// 获取发票附件
        /// </summary>
        /// <param name="orderId">订单ID</param>
        /// <param name="invoiceFile"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public  List<DownloadFileInfo> GetInvoiceFile(string orderId, string invoiceFile,ref MessageInfo messageInfo)
        {
            string jsonString = "";
            // Credentials and ids are appended to the URL and also sent again as parameters.
            string methodPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetInvoiceFileUrl(), "");
            // Gives a query string starting "?&", which leaves an empty first pair.
            methodPath += string.Format("?&userName={0}&accessToken={1}&bizId={2}&fileType={3}", Consts.MeberShip.MembershipAccountInfo.LoginAccount
                , Consts.MeberShip.MembershipAccountInfo.AccessToken, orderId, invoiceFile);

            string parameters = String.Format("userName={0}&accessToken={1}&bizId={2}&fileType={3}", Consts.MeberShip.MembershipAccountInfo.LoginAccount, Consts.MeberShip.MembershipAccountInfo.AccessToken,
                orderId, invoiceFile);

            return commonServiceNormal.GetResultNoPage<List<DownloadFileInfo>>(
                methodPath, parameters, ref jsonString,  ref messageInfo);
        }

        /// <summary>
        /// 下载发票附件
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="invoiceFile"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public bool DownloadInvoiceFile(string orderId, string invoiceFile, ref MessageInfo messageInfo)
        {
            string jsonString = "";
            // Same URL and parameter shape as GetInvoiceFile, aimed at the download address. Only
            // success or failure comes back.
            string methodPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().DownLoadInvoiceFileUrl(), "");
            methodPath += string.Format("?&userName={0}&accessToken={1}&bizId={2}&fileType={3}", Consts.MeberShip.MembershipAccountInfo.LoginAccount
                , Consts.MeberShip.MembershipAccountInfo.AccessToken, orderId, invoiceFile);

            string parameters = String.Format("userName={0}&accessToken={1}&bizId={2}&fileType={3}", Consts.MeberShip.MembershipAccountInfo.LoginAccount, Consts.MeberShip.MembershipAccountInfo.AccessToken,
                orderId, invoiceFile);

            return commonServiceNormal.GetResult(
                methodPath, parameters, ref jsonString, ref messageInfo);
        }
        #region 文档费部分

        /// <summary>
        /// 下载文档费电子标确认提交
        /// </summary>
        /// <param name="orderNo"></param>
        /// <param name="orderId"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public bool SubmitOderInfo(string orderNo, string orderId, ref MessageInfo messageInfo)
        {
            string jsonString = "";
            // Uses the LoginAccount credentials and logs the raw response, as SubmitVoucher does.
            string methodPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(),
            "dealWithDocFeeFile");
            string parameters = String.Format("&userName={0}&accessToken={1}&orderNo={2}&orderId={3}",
                   Consts.MeberShip.LoginAccount.LoginAccount,
                   Consts.MeberShip.LoginAccount.AccessToken,
                   orderNo, orderId);
            bool returnData = commonServiceNormal.GetResult(methodPath, parameters, ref jsonString, ref messageInfo);
            Comm.Library.Log.LogHelper.WriteLog(jsonString);

            return returnData;
        }


        /// <summary>
        /// 发送验证码
        /// </summary>
        /// <param name="phoneNumber"></param>
        /// <param name="randCode"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public bool SendVerificationCode(string phoneNumber, string randCode, ref MessageInfo messageInfo)
        {
            // Exceptions become a false result. Their message goes into messageInfo and the log.
            try
            {
                string jsonString = "";
                string methodPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetSendVerificationCodeUrlUrl(),
                    "sendPayCode");
                // toolType is always sent as "03".
                string parameters = String.Format("&userName={0}&accessToken={1}&phoneNumber={2}&randCode={3}&toolType={4}",
                       Consts.MeberShip.LoginAccount.LoginAccount,
                       Consts.MeberShip.LoginAccount.AccessToken,
                       phoneNumber, randCode, "03");
                return commonServiceNormal.GetResult(methodPath, parameters, ref jsonString, ref messageInfo);
            }
            catch (Exception ex)
            {
                messageInfo.MessageDesc = ex.Message;
                Comm.Library.Log.LogHelper.WriteLog(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 生成文档费虚拟账户
        /// </summary>
        /// <param name="orderNo"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public AccountInfo CreateAccountInfo(string orderNo, ref MessageInfo messageInfo)
        {
            // Any exception gives null, with its message in messageInfo and the log.
            try
            {
                string jsonString = "";
                string methodPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(),
                    "getDocfeePayVirtualAccount");
                string parameters = String.Format("&userName={0}&accessToken={1}&orderNo={2}",
                   Consts.MeberShip.LoginAccount.LoginAccount,
                   Consts.MeberShip.LoginAccount.AccessToken,
                   orderNo);
                // Returns the virtual account for the given order.
                return commonServiceNormal.GetResult<AccountInfo>(methodPath, parameters, ref jsonString, ref messageInfo);
            }
            catch (Exception ex)
            {
                messageInfo.MessageDesc = ex.Message;
                Comm.Library.Log.LogHelper.WriteLog(ex.Message);
                return null;
            }
        }

        #region 文档费预招标部分 -----在电子标台账时获取备选的标段列表，获取已经选中的标段

        /// <summary>
        /// 获取备选的标段列表
        /// </summary>
        /// <param name="tenderId"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public List<WELRITEC.ProjectService.Model.PackInfo> GetIntendedSectionList(string tenderId, ref MessageInfo messageInfo)
        {
            // Any exception gives null, with its message in messageInfo.
            try
            {
                string jsonString = "";
                string methodPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(),
                    "getChooseBidList");
                string parameters = String.Format("&userName={0}&accessToken={1}&tenderId={2}",
                   Consts.MeberShip.LoginAccount.LoginAccount,
                   Consts.MeberShip.LoginAccount.AccessToken,tenderId);
                // Returns the candidate bid sections for the tender.
                return commonServiceNormal.GetResult<List<WELRITEC.ProjectService.Model.PackInfo>>(methodPath, parameters, ref jsonString, ref messageInfo);
            }
            catch (Exception ex)
            {
                messageInfo.MessageDesc = ex.Message;
                Comm.Library.Log.LogHelper.WriteLog(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 委托标段调整
        /// </summary>
        /// <param name="packInfoStr">包号@2&#标段@11&#40758668@1</param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public bool SubmitChangedIntendedSectionList(string packInfoStr, ref MessageInfo messageInfo)
        {
            // Any exception gives false, with its message in messageInfo and the log.
            try
            {
                string jsonString = "";
                string methodPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(),
                    "updateChooseBidList");
                // packInfoStr is passed through as the packChoseList value. If it starts with '[',
                // it is sent as a raw JSON array.
                string parameters = String.Format("&userName={0}&accessToken={1}&packChoseList={2}",
                   Consts.MeberShip.LoginAccount.LoginAccount,
                   Consts.MeberShip.LoginAccount.AccessToken, packInfoStr);
                // This endpoint takes a JSON body.
                parameters = FormatParametersToJson(parameters);
                return commonServiceNormal.GetResult(methodPath, parameters, ref jsonString, ref messageInfo);
            }
            catch (Exception ex)
            {
                messageInfo.MessageDesc = ex.Message;
                Comm.Library.Log.LogHelper.WriteLog(ex.Message);
                return false;
            }
        }
        #endregion

        #endregion
    }
}
