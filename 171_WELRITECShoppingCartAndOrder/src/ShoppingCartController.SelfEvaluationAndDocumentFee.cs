/*
 * Methods of a partial controller that call a remote order service. Each builds an &-separated
 * "key=value" string that starts with the logged-in account's name and access token, combines a
 * configured base URL with a method name, and passes both to commonServiceNormal.GetResult. That
 * call returns either a typed object or a success flag, and puts error details into the caller's
 * messageInfo. Order creation and the section-list update turn the string into JSON with
 * FormatParametersToJson before sending; the other calls send the string as built. Every method
 * except order creation catches exceptions, logs the message, copies it into messageInfo, and
 * returns false or null.
 */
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
    public partial class ShoppingCartController
    {















        #region 创建订单部分

 



       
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
            // The payment order endpoint is reached through the order-info base URL plus
            // "createPayOrder".
            string methodPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(),
                "createPayOrder");
            string parameters;


            // Placeholders match the arguments by position: invoiceTax fills
            // taxpayerIdentificationNumber and dtpTime fills payTimeZT. String.Format writes a
            // null argument as an empty string, so the default dtpTime sends "payTimeZT=".
            // Credentials come from MembershipAccountInfo here, while the other methods use
            // LoginAccount.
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
            // This call has no try/catch, so exceptions reach the caller instead of being written
            // into messageInfo.
            NewCreateOrderInfo newCreateOrderInfo = commonServiceNormal.GetResult<NewCreateOrderInfo>(
                methodPath, parameters, ref messageInfo);

            return newCreateOrderInfo;
        }







        #endregion
        #region 订单管理部分






        #endregion





        #region 文档费部分



        /// <summary>
        /// 发送验证码
        /// </summary>
        /// <param name="phoneNumber"></param>
        /// <param name="randCode"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public bool SendVerificationCode(string phoneNumber, string randCode, ref MessageInfo messageInfo)
        {
            // Any exception is turned into a false result with its message in messageInfo, so
            // callers only need to check the return value.
            try
            {
                // jsonString is passed by ref to receive the raw response text, but this method
                // never reads it.
                string jsonString = "";
                string methodPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetSendVerificationCodeUrlUrl(),
                    "sendPayCode");
                // toolType is always sent as "03". This string is not converted to JSON before
                // sending.
                string parameters = String.Format("&userName={0}&accessToken={1}&phoneNumber={2}&randCode={3}&toolType={4}",
                       Consts.MeberShip.LoginAccount.LoginAccount,
                       Consts.MeberShip.LoginAccount.AccessToken,
                       phoneNumber, randCode, "03");
                return commonServiceNormal.GetResult(methodPath, parameters, ref jsonString, ref messageInfo);
            }
            catch (Exception ex)
            {
                // The exception text replaces any earlier description in messageInfo and is also
                // written to the log.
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
            try
            {
                // Holds the raw response text filled in by GetResult, which is not used
                // afterwards.
                string jsonString = "";
                // The virtual account is looked up by order number at the order-info base URL plus
                // "getDocfeePayVirtualAccount".
                string methodPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(),
                    "getDocfeePayVirtualAccount");
                string parameters = String.Format("&userName={0}&accessToken={1}&orderNo={2}",
                   Consts.MeberShip.LoginAccount.LoginAccount,
                   Consts.MeberShip.LoginAccount.AccessToken,
                   orderNo);
                // GetResult deserializes the response into AccountInfo; messageInfo carries any
                // error the service reports.
                return commonServiceNormal.GetResult<AccountInfo>(methodPath, parameters, ref jsonString, ref messageInfo);
            }
            catch (Exception ex)
            {
                messageInfo.MessageDesc = ex.Message;
                Comm.Library.Log.LogHelper.WriteLog(ex.Message);
                // Null means the request threw, and the reason is in messageInfo.MessageDesc.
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
            try
            {
                string jsonString = "";
                // The candidate sections for one tender are fetched from "getChooseBidList" on the
                // order-info base URL.
                string methodPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(),
                    "getChooseBidList");
                // Only tenderId is added after the credentials, and the string is sent without
                // JSON conversion.
                string parameters = String.Format("&userName={0}&accessToken={1}&tenderId={2}",
                   Consts.MeberShip.LoginAccount.LoginAccount,
                   Consts.MeberShip.LoginAccount.AccessToken,tenderId);
                // The response is deserialized into a list of ProjectService PackInfo items.
                return commonServiceNormal.GetResult<List<WELRITEC.ProjectService.Model.PackInfo>>(methodPath, parameters, ref jsonString, ref messageInfo);
            }
            catch (Exception ex)
            {
                messageInfo.MessageDesc = ex.Message;
                Comm.Library.Log.LogHelper.WriteLog(ex.Message);
                // A failure returns null rather than an empty list, so callers must tell "no
                // sections" apart from "request failed".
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
            try
            {
                string jsonString = "";
                // The edited selection goes to "updateChooseBidList" on the same order-info base
                // URL.
                string methodPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetOrderInfoUrl(),
                    "updateChooseBidList");
                // packInfoStr is inserted unchanged as packChoseList, in the delimited format
                // shown in the param doc.
                string parameters = String.Format("&userName={0}&accessToken={1}&packChoseList={2}",
                   Consts.MeberShip.LoginAccount.LoginAccount,
                   Consts.MeberShip.LoginAccount.AccessToken, packInfoStr);
                // As with order creation, the &-separated string must be turned into JSON before
                // this endpoint gets it.
                parameters = FormatParametersToJson(parameters);
                // Only the success flag is returned; any service-side error text arrives in
                // messageInfo.
                return commonServiceNormal.GetResult(methodPath, parameters, ref jsonString, ref messageInfo);
            }
            catch (Exception ex)
            {
                messageInfo.MessageDesc = ex.Message;
                Comm.Library.Log.LogHelper.WriteLog(ex.Message);
                // False here means an exception was thrown; a false from GetResult above means the
                // service refused the update.
                return false;
            }
        }
        #endregion

        #endregion
    }
}
