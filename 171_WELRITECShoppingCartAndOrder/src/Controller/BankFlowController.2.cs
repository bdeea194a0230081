/*
 * Registers a bank-flow match for an invoice by calling the createPayOrderNew service. A lazily
 * created singleton holds a service proxy and a reader for Config\BankFlow.config beside the
 * assembly, both built in the constructor. RelationBankFlow turns its query-style parameters into
 * JSON through the shopping cart controller. It then splices in the goods list as a raw JSON field
 * and posts the result, and any exception is logged and reported as false.
 */
using System;
using System.Collections.Generic;
using WELRITEC.BaseLibrary;
using WELRITEC.CommonMessage;
using WELRITEC.GetProjectConfigFile;
using WELRITEC.BaseModel;
using WELRITEC.ShoppingCarAndOrderService.Model;
using WELRITEC.Membership;
using System.IO;
using Comm.Net.Base;
using Comm.Library.Log;
using WELRITEC.ShoppingCartAndOrder.Controller;
using WELRITEC.ServiceProxy;
using WELRITEC.CommonService;

namespace WELRITEC.ShoppingCartAndOrder.Controller
{
    /// <summary>
    /// 银行流水控制类
    /// </summary>
    internal class BankFlowController
    {
        private static readonly object _obj = new object();
        private static BankFlowController instance = null;

        /// <summary>
        /// Double-checked locking: the unlocked test avoids the lock once the instance is built,
        /// and the locked test keeps two racing threads from creating two instances.
        /// </summary>
        public static BankFlowController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new BankFlowController();
                        }
                    }
                }
                return instance;
            }
        }

        private readonly ICommonServiceNormal commonServiceNormal;
        private GetConfigFile getConfigFile = null;
        /// <summary>
        /// 创建读取本地配置文件对象
        /// </summary>
        public void NewConfigFileClass()
        {
            // The path is taken from the assembly's own location, not the working directory;
            // calling NewConfigFileClass again replaces the reader with a fresh one.
            getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), "Config\\BankFlow.config"));
        }
        private BankFlowController() 
        {
            commonServiceNormal = ServiceProxyFactory.Create();
            NewConfigFileClass();
        }

        /// <summary>
        /// 银行流水-匹配流水
        /// </summary>
        /// <param name="invoiceId">订单账号</param>
        /// <param name="messageInfo">消息参数</param>
        /// <returns>1成功：0失败</returns>
        public bool RelationBankFlow(string invoiceId, string id, string goodsType, string goodsList, string linker, string linkerTel, string serviceInvoiceType, ref MessageInfo messageInfo, string isNeedPayDocumentPrice)
        {
            try
            {
                string serviceUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBankFlowUrl(), "createPayOrderNew");
                string parameterStr = "";
                // The id argument travels as billId, and the token and login account come from the
                // current member. goodsList is not part of this string.
                parameterStr = string.Format("&userName={0}&accessToken={1}&invoiceId={2}&billId={3}&goodsType={4}&linker={5}&linkerTel={6}&isNeedPayDocumentPrice={7}&serviceInvoiceType={8}", Membership.Membership.GetIMemberShip().LoginAccount.LoginAccount,
                                                                                        Membership.Membership.GetIMemberShip().LoginAccount.AccessToken,
                                                                                        invoiceId,
                                                                                        id,
                                                                                        goodsType,
                                                                                        linker,
                                                                                        linkerTel,
                                                                                        isNeedPayDocumentPrice,
                                                                                        serviceInvoiceType);
                // The JSON conversion runs before the goods list is added, so that list never
                // passes through FormatParametersToJson.
                parameterStr = ShoppingCartController.GetMainController().FormatParametersToJson(parameterStr);
                // The last character of the converted text is dropped and the goods list is
                // appended unquoted after a comma, so goodsList must already be JSON text, such as
                // an array.
                parameterStr = parameterStr.Remove(parameterStr.Length - 1, 1);
                parameterStr += ",\"orderGoodsInfoList\":" + goodsList;
                return commonServiceNormal.GetResult(serviceUrl, parameterStr, ref messageInfo);
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("银行流水-匹配流水失败", ex);
            }
            return false;
        }
    }
}
