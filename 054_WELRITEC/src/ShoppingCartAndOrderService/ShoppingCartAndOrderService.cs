/*
 * Puts the remote shopping-cart and order HTTP endpoints behind IShoppingCartAndOrderService, and
 * a factory creates the service by reflection. Each call builds a URL from a configured base URL,
 * formats "&key=value" parameters, sends them through HttpWebRequestV2.RequestString, logs the raw
 * reply and reads ret/msg/data through JsonResultPack. Failures come back as false or null. lInfo
 * then holds the server's message or the transport message, while exceptions are logged and
 * swallowed. AddShoppingCartByPack and CreateOrderOrContinuePay first turn their parameters into a
 * "json:"-prefixed JSON object with FormatParametersToJson. The other calls send the raw parameter
 * string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Comm.Library.Log;
using WELRITEC.BaseLibrary;
using WELRITEC.JsonHelper;
using WELRITEC.ShoppingCarAndOrderService;
using Newtonsoft.Json;
using Comm.Net.Base;
using Comm.Net.HttpWebRequestV2;
using System.Reflection;
using WELRITEC.BaseModel;
using WELRITEC.ShoppingCarAndOrderService.Model;

namespace WELRITEC.ShoppingCartAndOrderService
{
    /// <summary>
    /// 购物车业务工厂类
    /// </summary>
    public class ShoppingCartAndOrderServiceFactory
    {
        /// <summary>
        /// Returns the service by its type name. The class holds no state, so each call gets an
        /// independent instance.
        /// </summary>
        public static IShoppingCartAndOrderService GetShoppingService()
        {
            // The string must match the full name of the class below. Assembly.CreateInstance
            // returns null when no such type exists, so renaming or moving the class makes this
            // return null instead of throwing.
            return (IShoppingCartAndOrderService)Assembly.GetExecutingAssembly().CreateInstance("WELRITEC.ShoppingCartAndOrderService.ShoppingCartAndOrderService");
        }
    }

    /// <summary>
    /// No instance fields. Each method reads the base URLs from SettingConfig at call time, so
    /// configuration changes apply to the next request.
    /// </summary>
    public class ShoppingCartAndOrderService : IShoppingCartAndOrderService
    {
         /// <summary>
        /// 加入购车车按包（bidPriceUnit币种信息或者服务配置ID可为空）
        /// </summary>
        /// <param name="tenderNoNumber">项目编号</param>
        /// <param name="packInfoListVo">包封装信息</param>
        /// <param name="goodsType">购物车商品类型</param>
        /// <returns>成功true 失败false</returns>
        public bool AddShoppingCartByPack(string userName,string accessToken,string tenderNoNumber,string packInfoListVo,string goodsType, ref string lInfo
            )
        {
          
          // Uses the shopping-car base URL, whereas the goods-info and order calls below use
          // GetOrderInfoUrl.
          string url=URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetShoppingCarUrl(),"addShoppingCartByPack");
          // The leading '&' yields an empty first segment, which FormatParametersToJson skips.
          // packInfoListVo is passed through as is, so a value starting with '[' is embedded as a
          // raw JSON array.
          string parameterString = string.Format("&tenderNoNumber={0}&packInfoListVo={1}&userName={2}&accessToken={3}&goodsType={4}"
                                                ,tenderNoNumber, packInfoListVo,userName,accessToken,goodsType); 

          // From here on the body is "json:{...}" instead of the "&key=value" form.
          parameterString = FormatParametersToJson(parameterString);

          string outResult;

          string strMsg;
          // A false result means the transport failed, and strMsg then explains why. A true result
          // only means a reply arrived; the ret code inside it still decides success.
          if (HttpWebRequestV2.RequestString(url,parameterString, out outResult, out strMsg))
          {
              LogHelper.WriteLog("addShoppingCartByPack：" + outResult);
              try
              {
                  // GetInstance is called again for every field read below, so the reply text is
                  // parsed once per access.
                  if ( JsonResultPack.GetInstance(outResult).RetIsOk())
                  {
                      // lInfo is set even on success, so callers can show the server's
                      // confirmation text.
                      lInfo = JsonResultPack.GetInstance(outResult).Msg;
                      return true;
                  }
                  else
                  {
                      lInfo = JsonResultPack.GetInstance(outResult).Msg;
                      LogHelper.WriteLog(lInfo); 
                      return false;
                  }
              }
              catch (Exception ex)
              {
                  // On an exception lInfo keeps whatever the caller passed in, so a false result
                  // may come with a stale message.
                  LogHelper.WriteLog("异常", ex);

                  return false;
              }
          }
          else
          {
              lInfo = strMsg;
              return false;
          } 
        }
         
        /// <summary>
        /// 获取购物车商品列表
        /// </summary>
        public List<ShoppingCartGoods> GetShoppingCartList(string userName,string accessToken,ref string lInfo)
        {
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetShoppingCarUrl(), "getShoppingCartList");
            // Sent as a plain "&key=value" string, not converted to JSON.
            string parameterString = string.Format("&userName={0}&accessToken={1}", userName, accessToken);
            string outResult;
            string strMsg;

            if (HttpWebRequestV2.RequestString(url, parameterString, out outResult, out strMsg))
            {
                LogHelper.WriteLog("getShoppingCartList：" + outResult); 

                try
                {  
                    if ( JsonResultPack.GetInstance(outResult).RetIsOk())
                    {
                        //把data拼接为list   
                        string strData =  JsonResultPack.GetInstance(outResult).Data;
                        // The "data" member is expected to hold a JSON array of goods. An empty
                        // array gives an empty list, which is distinct from the null returned on
                        // failure.
                        List<ShoppingCartGoods> List =  JsonResolveTool.Deserialize<List<ShoppingCartGoods>>(strData);
                        return List;
                    }
                    else
                    {
                        lInfo =  JsonResultPack.GetInstance(outResult).Msg;
                        LogHelper.WriteLog(lInfo); 
                        // Null with lInfo set means the server refused the request. Null with
                        // lInfo unchanged means an exception was caught and logged.
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                lInfo = strMsg;
                return null;
            }
        }

        /// <summary>
        /// 删除购物车商品
        /// </summary>
        public bool DeleteShoppingCartGoods(string userName,string accessToken,string goodsId, ref string lInfo)
        {
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetShoppingCarUrl(), "deleteShoppingCartGoods");
            string parameterString = string.Format("&userName={0}&accessToken={1}&goodsId={2}", userName, accessToken, goodsId);
            string outResult;
            string strMsg;

            if (HttpWebRequestV2.RequestString(url, parameterString, out outResult, out strMsg))
            {
                LogHelper.WriteLog("deleteShoppingCartGoods：" + outResult); 

                try
                {  
                    // Success leaves lInfo untouched.
                    if ( JsonResultPack.GetInstance(outResult).RetIsOk())
                    {
                        return true;
                    }
                    else
                    {
                        lInfo =  JsonResultPack.GetInstance(outResult).Msg;
                        LogHelper.WriteLog(lInfo); 
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex); 
                    return false;
                }
            }
            else
            {
                lInfo = strMsg; 
                return false;
            }
        }


        /// <summary>
        /// 清空购物车无效商品
        /// </summary>
        public bool DeleteShoppingCartInvalidGoods(string userName, string accessToken, ref string lInfo)
        {
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetShoppingCarUrl(), "deleteShoppingCartInvalidGoods");
            // No goods id is sent, so the server decides which goods count as invalid.
            string parameterString = string.Format("&userName={0}&accessToken={1}", userName, accessToken);
            string outResult;
            string strMsg;

            if (HttpWebRequestV2.RequestString(url, parameterString, out outResult, out strMsg))
            {
                LogHelper.WriteLog("deleteShoppingCartInvalidGoods：" + outResult);

                try
                {
                    if ( JsonResultPack.GetInstance(outResult).RetIsOk())
                    {
                        return true;
                    }
                    else
                    {
                        lInfo =  JsonResultPack.GetInstance(outResult).Msg;
                        LogHelper.WriteLog(lInfo);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return false;
                }
            }
            else
            {
                lInfo = strMsg;
                return false;
            }
        }



        /// <summary>
        /// 获取招标项目的包信息（按包投标调用）
        /// </summary>
        public List<ShoppingCartGoods> GetProjectGoodsInfoList(string userName, string accessToken, string tenderId, string stageIds, string goodsType, ref string lInfo)
        {
            // Served from the order base URL, not the shopping-car one.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(), "getGoodsInfoList");
            // The single tenderId is sent under the plural key "tenderIds", while stageIds is
            // passed through as given.
            string parameterString = string.Format("&userName={0}&accessToken={1}&tenderIds={2}&stageIds={3}&goodsType={4}", userName, accessToken, tenderId, stageIds, goodsType);
            string outResult;
            string strMsg;

            if (HttpWebRequestV2.RequestString(url, parameterString, out outResult, out strMsg))
            {
                LogHelper.WriteLog("getGoodsInfoList：" + outResult); 

                try
                {
                    if ( JsonResultPack.GetInstance(outResult).RetIsOk())
                    {
                        //把data拼接为list   
                        string strData =  JsonResultPack.GetInstance(outResult).Data;
                        List<ShoppingCartGoods> list =  JsonResolveTool.Deserialize<List<ShoppingCartGoods>>(strData);
                        return list;
                    }
                    else
                    {
                        lInfo =  JsonResultPack.GetInstance(outResult).Msg;
                        LogHelper.WriteLog(lInfo); 
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                    return null;
                }
            }
            else
            {
                lInfo = strMsg; 
                return null;
            }
        }


        /// <summary>
        /// 获取支付方式
        /// </summary>
        public List<PayModeInfo> GetPayModeInfoList(string userName, string accessToken, string stageIds, string goodsType, ref string lInfo)
        {
            // The base URL is concatenated without CombineUrlAndMethodPath, so it must already end
            // with a path separator for this path to resolve.
            string url = SettingConfig.SystemConfigManager().GetServiceUrl() + "bidding-docfee/docfee/payConfig/getPayModeInfoList";
             string parameterString = string.Format("&userName={0}&accessToken={1}&stageIds={2}&goodsType={3}", userName, accessToken, stageIds,goodsType);
            string outResult;
            string strMsg;

            if (HttpWebRequestV2.RequestString(url, parameterString, out outResult, out strMsg))
            {
                LogHelper.WriteLog("getPayModeInfoList：" + outResult); 

                try
                {
                    if ( JsonResultPack.GetInstance(outResult).RetIsOk())
                    {
                        //把data拼接为list   
                        string strData =  JsonResultPack.GetInstance(outResult).Data;
                        // Each element maps to PayModeInfo through its JsonProperty keys, for
                        // example "extrafeeRate" into EXTRAFEE_RATE.
                        List<PayModeInfo> list =  JsonResolveTool.Deserialize<List<PayModeInfo>>(strData);
                        return list;
                    }
                    else
                    {
                        lInfo =  JsonResultPack.GetInstance(outResult).Msg;
                        LogHelper.WriteLog(lInfo); 
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);

                    return null;
                }
            }
            else
            {
                lInfo = strMsg; 
                return null;
            }
        }



        /// <summary>
        /// 生成订单(或者继续支付)     goodsType商品类型
        /// </summary>
        public bool CreateOrderOrContinuePay(string userName, string accessToken, string linker, string linkerTel, string payMode, string invoiceId, string invoiceType,
                                             string postLinker, string postLinkerTel, string postLinkerAddress, string linkerEmail, string orderGoodsInfoList, string orderNo, string payType, string goodsType,
                                             out string newOrderNo, out string orderId, out string orderDescribe, string payConfigId, ref string webPayUrl, out string lInfo, string payWay, string isPrivateEnterprise)
        {
            // Creates a new order or resumes payment on an existing one through the same endpoint;
            // orderNo is sent along either way.
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(), "createPayOrder");

           // The placeholder indices do not follow the parameter order (payConfigId is 13,
           // invoiceType 14, goodsType 17), so a new key needs index 18 and a matching argument at
           // the end of the list.
           string  parameterString = string.Format("&userName={0}&accessToken={1}&linker={2}&linkerTel={3}&payMode={4}" +
                                                 "&invoiceId={5}&postLinker={6}&postLinkerTel={7}&postLinkerAddress={8}" +
                                                 "&linkerEmail={9}&orderGoodsInfoList={10}&orderNo={11}&payType={12}&payConfigId={13}&invoiceType={14}&payWay={15}&isPrivateEnterprise={16}&goodsType={17}",
                                                userName, accessToken, linker, linkerTel, payMode, invoiceId, postLinker, postLinkerTel, postLinkerAddress, linkerEmail, orderGoodsInfoList, orderNo, payType, payConfigId, invoiceType, payWay, isPrivateEnterprise, goodsType);

            // orderGoodsInfoList is embedded unquoted when it starts with '[', so it must already
            // be valid JSON array text.
            parameterString = FormatParametersToJson(parameterString);
            LogHelper.WriteLog("createPayOrder_parameterString：" + parameterString); 
            string outResult;

            string strMsg;

            // The out parameters get empty defaults before the request, so every return path,
            // including transport failure, leaves them assigned.
            newOrderNo = "";
            orderId = "";
            orderDescribe = "";
            payConfigId = "";
            lInfo = "";
            if (HttpWebRequestV2.RequestString(url, parameterString, out outResult, out strMsg))
            {
                string strCode = "";
                LogHelper.WriteLog("createPayOrder：" + outResult);

                try
                {
                    // The raw ret code is compared here instead of RetIsOk, because "1000" needs
                    // separate handling below.
                    strCode = JsonResultPack.GetInstance(outResult).Ret;
                    if (strCode == "0")
                    {
                        string strData =  JsonResultPack.GetInstance(outResult).Data;
                        // The data object is read as a flat string-to-string map; a key that is
                        // missing leaves its default "" in place.
                        Dictionary<string, string> dic =  JsonResolveTool.Deserialize<Dictionary<string, string>>(strData);
                        if (dic.ContainsKey("orderNo"))
                            newOrderNo = dic["orderNo"];

                        if (dic.ContainsKey("orderId"))
                            orderId = dic["orderId"];

                        if (dic.ContainsKey("orderDescribe"))
                            orderDescribe = dic["orderDescribe"];

                        // webPayUrl is a ref parameter, so the caller's original value survives
                        // when the reply carries no "webPayUrl".
                        if (dic.ContainsKey("webPayUrl"))
                            webPayUrl = dic["webPayUrl"];
                        // Success needs both identifiers. For example, a reply with orderNo "A1"
                        // but no orderId returns false with lInfo still "", although newOrderNo is
                        // already "A1".
                        if (string.IsNullOrEmpty(newOrderNo) || string.IsNullOrEmpty(orderId) )
                            return false;
                        return true;
                    }
                    else
                    {
                        // On "1000", a "logininvalid" message goes to "welritec_main" before Msg
                        // is copied and false is returned.
                        if (strCode == "1000")
                        {
                            String AppMsg = ("logininvalid");
                            String AppID = "welritec_main";
                            String Find_Type = "主程序";
                            String AppCaption = "logininvalid";

                            ApplicationConsts.SendMessage(AppID, AppMsg, Find_Type, AppCaption);
                        }
                        lInfo =  JsonResultPack.GetInstance(outResult).Msg;
                        LogHelper.WriteLog(lInfo);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // strCode keeps the ret code read before the failure. If GetInstance threw
                    // first, it is still "" and no message is sent.
                    if (strCode == "1000")
                    {
                        String AppMsg = ("logininvalid");
                        String AppID = "welritec_main";
                        String Find_Type = "主程序";
                        String AppCaption = "logininvalid";

                        ApplicationConsts.SendMessage(AppID, AppMsg, Find_Type, AppCaption);
                    }
                    LogHelper.WriteLog("异常", ex); 
                    return false;
                }

            }
            else
            {

                // Only this path and the server-refusal path set lInfo; on the exception path it
                // stays "".
                lInfo = strMsg;
                return false;
            }
        }

        /// <summary>
        /// 格式化url参数为json格式
        /// </summary>
        /// <param name="parameterString">格式：&orderType=0&starTime=&endTime=01</param>
        public string FormatParametersToJson(string parameterString)
        {
            // Null or empty input gives "", not "json:{}".
            if (string.IsNullOrEmpty(parameterString))
                return "";

            StringBuilder sbValue = new StringBuilder();
            sbValue.Append("{");

            // Values are not URL-decoded, and a value that contains '&' is cut into separate
            // segments.
            string[] sArray = parameterString.Split(new char[] { '&' });

            for (int i = 0; i < sArray.Length; i++)
            {
                string sTemp = sArray[i];

                // Only the first '=' splits key from value, so a value like "a=b" stays whole.
                int indexEqual = sTemp.IndexOf('=');

                // Segments without '=', such as the empty one before a leading '&', are skipped.
                if (indexEqual == -1)
                {
                }
                else
                {
                    sbValue.Append("\"");
                    // The key is written as is, without escaping.
                    string attProperty = sTemp.Substring(0, indexEqual);
                    string attValue = sTemp.Substring(indexEqual + 1, sTemp.Length - indexEqual - 1);
                    sbValue.Append(attProperty);
                    sbValue.Append("\":");
                    // A value that starts with '[' is treated as a JSON array and left unquoted.
                    // Any other value, empty or null included, is wrapped in quotes.
                    if (attValue != "" && attValue != null)
                    {
                        if (attValue[0].ToString() != "[")
                        {
                            sbValue.Append("\"");
                        }
                    }
                    else
                    {
                        sbValue.Append("\"");
                    }
                    // Example: "&a=x\"y&b=[1]" becomes "a":"x\"y" and "b":[1]; the quote in the
                    // plain value is escaped by EscapeJsonText.
                    sbValue.Append(attValue != "" && attValue != null && attValue[0].ToString() == "[" ? attValue : EscapeJsonText(attValue));
                    if (attValue != "" && attValue != null)
                    {
                        if (attValue[0].ToString() != "[")
                        {
                            sbValue.Append("\"");
                        }
                    }
                    else
                    {
                        sbValue.Append("\"");
                    }

                    // A comma follows every segment except the last element of the split array.
                    if (i < sArray.Length-1)
                    {
                        sbValue.Append(",");
                    }
                }
            }
            sbValue.Append("}");


            // Example: "&userName=u&goodsType=0" gives
            // "json:{\"userName\":\"u\",\"goodsType\":\"0\"}".
            return "json:" + sbValue.ToString();
        }

        /// <summary>
        /// Escapes text for use inside a JSON string literal that the caller has already opened
        /// with a quote.
        /// </summary>
        private static string EscapeJsonText(string value)
        {
            // JsonConvert.ToString returns a complete quoted literal; null is treated as "", which
            // gives "\"\"".
            string quoted = JsonConvert.ToString(value ?? "");
            // Drops the surrounding quotes. For example, the literal "a\"b" becomes a\"b, and an
            // empty literal becomes "".
            return quoted.Substring(1, quoted.Length - 2);
        }


        /// <summary>
        /// 通过订单编号获取订单状态（ true:支付成功 false:未支付）
        /// </summary>
        public bool GetOrderStatusByOrderNo(string userName,string accessToken, string orderNo, ref string lInfo)
        {
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(), "getOrderStatusByOrderNo");
            string parameterString = string.Format("&userName={0}&accessToken={1}&orderNo={2}", userName, accessToken, orderNo);
            string outResult;
            string strMsg;
            if (HttpWebRequestV2.RequestString(url, parameterString, out outResult, out strMsg))
            {
                LogHelper.WriteLog("getOrderStatusByOrderNo：" + outResult); 

                try
                {
                    if ( JsonResultPack.GetInstance(outResult).RetIsOk())
                    {
                        // Here "data" is a bare status code, not an object.
                        string payStatus =  JsonResultPack.GetInstance(outResult).Data;
                        // Only "01" counts as paid. Any other code returns false with lInfo
                        // untouched, so false alone does not tell an unpaid order from a failed
                        // request.
                        if (payStatus == "01")
                            return true;
                        else
                            return false;
                    }
                    else
                    {
                        lInfo =  JsonResultPack.GetInstance(outResult).Msg;
                        LogHelper.WriteLog(lInfo); 
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);

                    return false;
                }
            }
            else
            {
                lInfo = strMsg;
                return false;
            }
        }


        /// <summary>
        /// 获取我的费用记录
        /// </summary>
        /// <param name="orderType">10 标书费 11 服务费 12 购车费  orderType=''表示获取所有类型订单</param>
        public List<OrderInfo> GetOrderList(string userName, string accessToken, string orderType,string startTime,string endTime, ref PageInfo pageInfo, ref string lInfo)
        {

            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(), "getOrderList");
            // The requested page number and page size are taken from the caller's pageInfo.
            string parameterString = string.Format("&userName={0}&accessToken={1}&pageNo={2}&pageSize={3}&startTime={4}&endTime={5}&orderType={6}", userName, accessToken, pageInfo.CurrentPage, pageInfo.PageSize, startTime, endTime,orderType);
            string outResult;
            string strMsg;

            if (HttpWebRequestV2.RequestString(url, parameterString, out outResult, out strMsg))
            {
                LogHelper.WriteLog("getOrderList：" + outResult); 

                try
                {
                    if ( JsonResultPack.GetInstance(outResult).RetIsOk())
                    {
                        //把data拼接为list   
                        string strData =  JsonResultPack.GetInstance(outResult).GetDataKeyValue("records");

                        // pageInfo is overwritten with the server's paging values before the
                        // records are deserialized. If that step throws, the method returns null
                        // but pageInfo is already updated.
                        pageInfo.CurrentPage =   JsonResultPack.GetInstance(outResult).GetDataKeyValue("current");
                        pageInfo.Pages =  JsonResultPack.GetInstance(outResult).GetDataKeyValue("pages");
                        pageInfo.PageSize =  JsonResultPack.GetInstance(outResult).GetDataKeyValue("size");
                        pageInfo.Total =  JsonResultPack.GetInstance(outResult).GetDataKeyValue("total");

                        // Only the "records" array becomes the list; the paging fields come from
                        // the same data object.
                        List<OrderInfo> List =  JsonResolveTool.Deserialize<List<OrderInfo>>(strData);

                        return List;
                    }
                    else
                    {
                        lInfo =  JsonResultPack.GetInstance(outResult).Msg;
                        LogHelper.WriteLog(lInfo); 
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);

                    return null;
                }
            }
            else
            {
                lInfo = strMsg;
                return null;
            }
           
        }



          

        /// <summary>
        /// 废弃支付订单
        /// </summary>
        public bool CancelPayOrder(string userName, string accessToken, string orderNo, ref string lInfo)
        {
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(), "cancelPayOrder");
            string parameterString = string.Format("&userName={0}&accessToken={1}&orderNo={2}", userName, accessToken, orderNo);
            string outResult;
            string strMsg;

            if (HttpWebRequestV2.RequestString(url, parameterString, out outResult, out strMsg))
            {
                LogHelper.WriteLog("cancelPayOrder：" +outResult); 

                try
                {
                    // Success returns true and leaves lInfo untouched.
                    if ( JsonResultPack.GetInstance(outResult).RetIsOk())
                    {
                        return true;
                    }
                    else
                    {
                        lInfo =  JsonResultPack.GetInstance(outResult).Msg;
                        LogHelper.WriteLog(lInfo);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);

                    return false;
                }
            }
            else
            {
                lInfo = strMsg;
                return false;
            }
        }

        /// <summary>
        /// 我的费用详细 
        /// </summary>
        public OrderDetail GetOrderDetail(string userName, string accessToken, string orderNo, ref string lInfo)
        { 
            string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(), "getOrderDetail");
            string parameterString = string.Format("&userName={0}&accessToken={1}&orderNo={2}", userName, accessToken, orderNo);
            string outResult;
            string strMsg;

            if (HttpWebRequestV2.RequestString(url, parameterString, out outResult, out strMsg))
            {
                LogHelper.WriteLog("getOrderDetail：" + outResult); 

                try
                {
                    if ( JsonResultPack.GetInstance(outResult).RetIsOk())
                    {
                        string strData =  JsonResultPack.GetInstance(outResult).Data;
                        // The whole "data" object maps to OrderDetail, including the nested goods
                        // list and the invoice info.
                        OrderDetail orderDetail =  JsonResolveTool.Deserialize<OrderDetail>(strData);
                        return orderDetail;
                    }
                    else
                    {
                        lInfo =  JsonResultPack.GetInstance(outResult).Msg;
                        LogHelper.WriteLog(lInfo); 
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);

                    return null;
                }
            }
            else
            {
                // Transport failure returns null with lInfo holding the request error.
                lInfo = strMsg;
                return null;
            }
        }
    }
}
