/*
 * Marks a sign-up as fee-charged (isFee=01) through the sign-up service when a logged-in
 * membership exists. One lazily created instance holds the service proxy that every call reuses.
 */
using WELRITEC.NonTenderQuotedPrice.Common;
using Comm.Net.Base;

using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.ServiceProxy;

namespace WELRITEC.NonTenderQuotedPrice.Controller
{
    public class BeforePriceController
    {
        // 单例
        public static BeforePriceController Instance
        {
            get
            {
                // The outer check skips locking once created; the inner check stops two threads
                // that both saw null from each building an instance.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new BeforePriceController();
                        }
                    }
                }
                return instance;
            }
        }

        // 服务接口
        private readonly ICommonServiceNormal commonService = null;

        // 构造函数
        private BeforePriceController()
        {
            commonService = ServiceProxyFactory.Create();
        }



        /// <summary>
        ///  修改报名的收费情况
        /// </summary>
        /// <param name="signUpId"></param>
        internal bool UpdateIsFee(string signUpId, ref string info, ref MessageInfo messageInfo)
        {
            bool flag = false;
            // With no membership, no request is sent, info and messageInfo stay untouched, and
            // false is returned.
            if (Consts.MeberShip != null)
            {
                info = "";
                // signUpId is inserted as is, so "42" yields updateIsFee?signUpId=42&isFee=01.
                string strUrl = URIUtils.CombineUrlAndMethodPath(
                    string.Concat(Consts.ServiceUrl, OwnSettingConfig.SystemConfigManager().GetSignUpUrl()),
                    string.Concat("updateIsFee?", string.Format("signUpId={0}", signUpId), "&isFee=01"));

                // Credentials go to GetResult as a separate fragment starting with &.
                string accesstoken = string.Format("&userName={0}&accessToken={1}",
                    Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.AccessToken);

                flag = commonService.GetResult(strUrl, accesstoken, ref info, ref messageInfo);
            }
            return flag;
        }


        #region 私有属性
        private static readonly object _obj = new object();
        private static BeforePriceController instance = null;
        #endregion


    }
}
