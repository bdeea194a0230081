/*
 * Wraps three capital pool calls: creating a pool payment order, reading the pool balance and
 * submitting a bill for a bid stage. One lazily created controller sets a static service proxy in
 * its constructor. Each method builds the target URL from a configured base address plus a method
 * name. It then builds an '&name=value' parameter list from the caller's values and the current
 * membership account. The class also caches the two NumberAfterPoint values read from system
 * config.
 */
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.Membership;
using WELRITEC.ServiceProxy;
using WELRITEC.ShoppingCartAndOrder.Model;
using System;

namespace WELRITEC.ShoppingCartAndOrder.Controller
{
    public class ChargingController
    {

        private static readonly object _obj = new object();

        private static ChargingController instance = null;
        private static ICommonServiceNormal commonService = null;

        public static ChargingController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new ChargingController();
                        }
                    }
                }
                return instance;
            }
        }

        private ChargingController()
        {
            commonService = ServiceProxyFactory.Create();
        }

        public ChargingInfo Charging(string linker, string linkerTel, string payMode, string invoiceId, string invoiceType, string postLinker, string postLinkerTel, string postLinkerAddress, string linkerEmail, string orderGoodsInfoList, string orderNo, string payType, string isPrivateEnterprise, string goodsTypes, string payConfigId, string payWay, string amounts, string tenderNoNumber, ref MessageInfo messageInfo)
        {
            string errMsg = "";
            string strUrl = Comm.Net.Base.URIUtils.CombineUrlAndMethodPath(
                    WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetMarginRechargeUrl(),
                    "createCapitalPoolPayOrder");
            // Twenty-two values in order: the account and token, then the caller's seventeen
            // fields, with goodsTypes sent as goodsType and amounts as goodsAmount. After these
            // come the membership OrganizationName and OrgCode as departName and departId, and
            // finally tenderNoNumber.
            string strUrl1 = string.Format("&userName={0}&accessToken={1}&linker={2}&linkerTel={3}&payMode={4}&invoiceId={5}&invoiceType={6}&postLinker={7}&postLinkerTel={8}&postLinkerAddress={9}&linkerEmail={10}&orderGoodsInfoList={11}&orderNo={12}&payType={13}&isPrivateEnterprise={14}&goodsType={15}&payConfigId={16}&payWay={17}&goodsAmount={18}&departName={19}&departId={20}&tenderNoNumber={21}"
                ,Consts.MeberShip.MembershipAccountInfo.LoginAccount,
                Consts.MeberShip.MembershipAccountInfo.AccessToken,
                linker,linkerTel,payMode,invoiceId,invoiceType,postLinker,postLinkerTel,postLinkerAddress,linkerEmail,orderGoodsInfoList,orderNo,payType, isPrivateEnterprise, goodsTypes, payConfigId, payWay, amounts, Consts.MeberShip.MembershipAccountInfo.OrganizationName,Consts.MeberShip.MembershipAccountInfo.OrgCode, tenderNoNumber);
            strUrl1 = ShoppingCartController.GetMainController().FormatParametersToJson(strUrl1);

            // The reply is parsed into a ChargingInfo; errMsg is local, so any text written to it
            // stays here and only messageInfo reaches the caller.
            return commonService.GetResultNoPage<ChargingInfo>(strUrl, strUrl1,ref errMsg, ref messageInfo);
        }

        public string GetAmount(ref MessageInfo messageInfo)
        {
            string strUrl = Comm.Net.Base.URIUtils.CombineUrlAndMethodPath(
                WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetMarginRechargeUrl(),
                "queriesCapitalPoolBalance");
            // The tender number comes from Consts.Instance._tenderNoNumber, not from an argument,
            // so it must be set before the balance is queried.
            string strUrl1 = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}",
            Consts.MeberShip.MembershipAccountInfo.LoginAccount,
            Consts.MeberShip.MembershipAccountInfo.AccessToken, Consts.Instance._tenderNoNumber);
            return commonService.GetResultString(strUrl, strUrl1, ref messageInfo);
        }

        public bool PayBidGua(string accountId, string stageId, ref MessageInfo messageInfo)
        {
            string errMsg = "";
            string strUrl = Comm.Net.Base.URIUtils.CombineUrlAndMethodPath(
                                                WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetSubmitBillUrl(),
                                                "submitBill");
            // PayBidGua sends its parameters to submitBill as the plain '&' list, without the JSON
            // step that Charging uses.
            string strUrl1 = "&accessToken=" + Membership.Membership.GetIMemberShip().LoginAccount.AccessToken
                + "&tenderNoNumber=" + Consts.Instance._tenderNoNumber
                + "&stageId=" + stageId + "&accountId=" + accountId;

            return commonService.GetResult(strUrl, strUrl1, ref errMsg, ref messageInfo);
        }

        private static int[] NumberAfterPointArray
        {
            get;
            set;
        }

        public static int[] GetNumberAfterPointArray
        {
            get 
            {
                // Loads only while the cache is null or empty; once it is filled with two entries
                // it is returned as it is, so a config change after the first read is not seen.
                if (NumberAfterPointArray == null || NumberAfterPointArray.Length < 1)
                {
                    NumberAfterPointArray = new int[] { 6, 2 };
                    var cfg = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetNumberAfterPoint();
                    if (!string.IsNullOrEmpty(cfg))
                    {
                        var arr = cfg.Split(',');
                        // With the setting "4,2" the array becomes {4, 2}. A part that fails to
                        // parse is written as 0 by TryParse, so "x,3" gives {0, 3}. An empty
                        // setting keeps the defaults {6, 2}.
                        int.TryParse(arr[0], out NumberAfterPointArray[0]);
                        int.TryParse(arr[1], out NumberAfterPointArray[1]);
                    }
                }
                return NumberAfterPointArray;
            }
        }
    }
}
