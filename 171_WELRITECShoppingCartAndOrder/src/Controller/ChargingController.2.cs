/*
 * Wraps the balance top-up and bid-guarantee calls to the margin-recharge and submit-bill
 * services, plus a helper that spells a money amount in Chinese capital numerals. A lazily created
 * singleton owns one service proxy, and each request takes the login account and token from the
 * current member. GetAmount and PayBidGua also read the project number kept in
 * Consts.Instance._tenderNoNumber, which must be set before they are called. A static
 * decimal-places array is read from system config once and cached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WELRITEC.CommonService;
using WELRITEC.CommonMessage;
using WELRITEC.ShoppingCartAndOrder.Model;
using WELRITEC.BaseLibrary;
using Comm.Net.Base;
using WELRITEC.ServiceProxy;

namespace WELRITEC.ShoppingCartAndOrder.Controller
{
    /// <summary>
    /// 余额充值
    /// </summary>
    public class ChargingController
    {
        #region 属性
        /// <summary>
        /// 获取小数点后保留的位数
        /// </summary>
        public static int[] GetNumberAfterPointArray
        {
            get
            {
                // Built only while the cache is null or empty; the defaults are 6 and 2, and a
                // configured comma-separated value such as "4,2" overrides them. A part that fails
                // to parse becomes 0, because int.TryParse writes 0 on failure.
                if (NumberAfterPointArray == null || NumberAfterPointArray.Length < 1)
                {
                    NumberAfterPointArray = new int[] { 6, 2 };
                    string pointArray = SettingConfig.SystemConfigManager().GetNumberAfterPoint();

                    if (!string.IsNullOrEmpty(pointArray))
                    {
                        string[] arr = pointArray.Split(',');
                        int.TryParse(arr[0], out NumberAfterPointArray[0]);
                        int.TryParse(arr[1], out NumberAfterPointArray[1]);
                    }
                }
                return NumberAfterPointArray;
            }
        }

        private static int[] NumberAfterPointArray { get; set; }
        #endregion

        #region 方法
        private static readonly object _obj = new object();
        private static ChargingController instance = null;
        /// <summary>
        /// Same double-checked locking as the other controllers: only the first caller that finds
        /// the instance null builds it.
        /// </summary>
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
        private static ICommonServiceNormal commonService = null;
        private ChargingController()
        {
            commonService = ServiceProxyFactory.Create();
        }


       


        /// <summary>
        /// 支付方式下的线下转账线上支付
        /// </summary>
        public ChargingInfo Charging(string linker,
            string linkerTel,
            string payMode,
            string invoiceId,
            string invoiceType,
            string postLinker,
            string postLinkerTel,
            string postLinkerAddress,
            string linkerEmail,
            string orderGoodsInfoList,
            string orderNo,
            string payType,
            string isPrivateEnterprise,
            string goodsTypes,
            string payConfigId,
            string payWay,
            string amounts,
            string tenderNoNumber,
            ref MessageInfo messageInfo)
        {
            string result = "";

            string serviceUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetMarginRechargeUrl(), "createCapitalPoolPayOrder");
            // Twenty-two fields are sent: goodsAmount carries amounts, and departName and departId
            // come from the member's organization name and code rather than from the arguments.
            string parameterStr = string.Format("&userName={0}&accessToken={1}&linker={2}&linkerTel={3}&payMode={4}&invoiceId={5}&invoiceType={6}&postLinker={7}&postLinkerTel={8}&postLinkerAddress={9}&linkerEmail={10}&orderGoodsInfoList={11}&orderNo={12}&payType={13}&isPrivateEnterprise={14}&goodsType={15}&payConfigId={16}&payWay={17}&goodsAmount={18}&departName={19}&departId={20}&tenderNoNumber={21}", Consts.MeberShip.MembershipAccountInfo.LoginAccount, Consts.MeberShip.MembershipAccountInfo.AccessToken,
                linker, linkerTel, payMode, invoiceId, invoiceType, postLinker, postLinkerTel, postLinkerAddress,
                linkerEmail, orderGoodsInfoList, orderNo, payType, isPrivateEnterprise, goodsTypes, payConfigId, payWay, amounts,
                Consts.MeberShip.MembershipAccountInfo.OrganizationName, Consts.MeberShip.MembershipAccountInfo.OrgCode, tenderNoNumber);
            parameterStr = ShoppingCartController.GetMainController().FormatParametersToJson(parameterStr);

            // The raw reply text written into result is not returned; the caller sees only the
            // parsed ChargingInfo and whatever the call puts in messageInfo.
            ChargingInfo ci = commonService.GetResultNoPage<ChargingInfo>(serviceUrl, parameterStr, ref result, ref messageInfo);
            return ci;
        }

        /// <summary>
        /// 获取竞价保函金额 
        /// </summary>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public string GetAmount(ref MessageInfo messageInfo)
        {
            string serviceUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetMarginRechargeUrl(), "queriesCapitalPoolBalance");
            string parameterStr = string.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}",
                Consts.MeberShip.MembershipAccountInfo.LoginAccount, Consts.MeberShip.MembershipAccountInfo.AccessToken, Consts.Instance._tenderNoNumber);
            // Returns the service's reply text unparsed, and the project number comes from Consts
            // rather than from a parameter.
            string result = commonService.GetResultString(serviceUrl, parameterStr, ref messageInfo);         

            return result;
        }

        /// <summary>
        /// 提交支付凭证
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="stageId"></param>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public bool PayBidGua(string accountId, string stageId, ref MessageInfo messageInfo)
        {
            string result = "";

            string serviceUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetSubmitBillUrl(), "submitBill");
            // Built by concatenation, without the userName field that the other calls here send.
            string parameterStr = "&accessToken=" + Membership.Membership.GetIMemberShip().LoginAccount.AccessToken + "&tenderNoNumber=" +  Consts.Instance._tenderNoNumber +
                "&stageId=" + stageId + "&accountId=" + accountId;
            return commonService.GetResult(serviceUrl, parameterStr, ref result, ref messageInfo);
        }


        #region 阿拉伯数字转换成中文大写
        /// <summary>
        /// 阿拉伯数字转换成中文大写
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public string NumtoChinese(decimal s)
        {
            // Rounds to two places first, because only jiao and fen are spelled below the yuan.
            s = Math.Round(s, 2);
            string[] zh = { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };
            // unit[i] names the place of the i-th digit from the right: 1 is fen, 2 jiao, 3 yuan,
            // then ten, hundred, thousand and ten-thousand, up to hundred-million at 11.
            string[] unit = { "", "分", "角", "元", "拾", "佰", "仟", "万", "拾", "佰", "仟", "亿" };
            List<string> chatzero = new List<string> { "零拾", "零佰", "零仟", "零万", "零亿", "亿万", "零元", "零零", "零角", "零分" };
            // Each chatzero pattern is replaced by the unitTh entry at the same index, which
            // collapses repeated zeros and drops empty places.
            List<string> unitTh = new List<string> { "零", "零", "零", "万", "亿", "亿", "元", "零", "", "" };
            string re = "";

            string str = "";
            // 整 is appended only for whole amounts.
            string val = s % 1 == 0 ? "整" : "";
            long num = (long)(s * 100);
            int i = 1;
            // Builds the raw string from right to left: for 105.5, num is 10550 and the loop
            // yields 壹佰零拾伍元伍角零分.
            while (num != 0)
            {
                re = zh[num % 10] + unit[i] + re;
                num /= 10;
                // After the hundred-million place the index wraps to 4, so the next digit is
                // labelled as ten again.
                i = i < 11 ? i + 1 : 4;
            }

            string strq = chatzero.Where(tb => re.Contains(tb)).FirstOrDefault();
            // Repeats until no pattern remains, taking the first listed match each time. 105.5
            // becomes 壹佰零伍元伍角, as 零拾 turns into 零 and 零分 is removed. 100 becomes 壹佰元, then 壹佰元整.
            while (strq != null)
            {
                int index = chatzero.IndexOf(strq);
                re = re.Replace(chatzero[index], unitTh[index]);
                strq = chatzero.Where(tb => re.Contains(tb)).FirstOrDefault();
            }

            // Zero gives an empty string, even though val is 整 in that case.
            re = re == "" ? "" : str + re + val;
            return re;
        }

        #endregion


        #endregion
    }
}
