/*
 * Links an invoice and bill to payment goods by calling the createPayOrderNew method of the
 * configured bank-flow service. One lazily created controller builds a service proxy and a reader
 * for Config\BankFlow.config beside the assembly when it is first constructed. RelationBankFlow
 * gathers the login account, the access token and the caller's values as an '&name=value' list. It
 * has ShoppingCartController turn that list into JSON and splices goodsList in as a raw JSON field
 * before posting.
 */
using System;
using System.IO;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.GetProjectConfigFile;
using WELRITEC.Membership;
using WELRITEC.ServiceProxy;
using Comm.Library.Log;

namespace WELRITEC.ShoppingCartAndOrder.Controller
{
    internal class BankFlowController
    {
        private static readonly object _obj = new object();

        private static BankFlowController instance = null;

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

        private GetConfigFile getConfigFile;

        /// <summary>
        /// Builds a fresh config reader for Config\BankFlow.config in the folder of this assembly's
        /// file; the constructor calls it once, and callers may call it again to replace the
        /// reader.
        /// </summary>
        public void NewConfigFileClass()
        {
            getConfigFile = new GetConfigFile(
                Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location),
                             "Config\\BankFlow.config"));
        }

        private BankFlowController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
            NewConfigFileClass();
        }

        /// <summary>
        /// Returns the service's success flag; any exception, including one thrown while building
        /// the request, is logged and turned into false.
        /// </summary>
        public bool RelationBankFlow(string invoiceId,string id,string goodsType,string goodsList,string linker,string linkerTel,ref MessageInfo messageInfo, string isNeedPayDocumentPrice)
        {
            try
            {
                string strUrl = Comm.Net.Base.URIUtils.CombineUrlAndMethodPath(
                    WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetBankFlowUrl(),
                    "createPayOrderNew");

                string strUrl1 = "";
                // id is sent as billId; userName and accessToken come from the membership login
                // account, not from arguments.
                strUrl1 = string.Format("&userName={0}&accessToken={1}&invoiceId={2}&billId={3}&goodsType={4}&linker={5}&linkerTel={6}&isNeedPayDocumentPrice={7}",
                                                       Membership.Membership.GetIMemberShip().LoginAccount.LoginAccount,
                                                       Membership.Membership.GetIMemberShip().LoginAccount.AccessToken,
                                                       invoiceId, id, goodsType, linker, linkerTel, isNeedPayDocumentPrice);
                strUrl1 = ShoppingCartController.GetMainController().FormatParametersToJson(strUrl1);
                // Drops the last character (the closing "}") of the JSON from FormatParametersToJson
                // so goodsList follows as a raw JSON value, not a quoted string; goodsList brings
                // the closing "}" itself (a list such as "[{...}]}").
                strUrl1 = strUrl1.Remove(strUrl1.Length - 1, 1);
                strUrl1 += ",\"orderGoodsInfoList\":" + goodsList;

                var result = commonServiceNormal.GetResult(strUrl, strUrl1, ref messageInfo);
                return result;
            }
            catch(Exception ex)
            {
                LogHelper.WriteLog("银行流水-匹配流水失败", ex);
            }
            return false;
        }
    }
}
