/*
 * Fetches one project's base information from the project service, identified by tender number and
 * stage type. The request goes through a service proxy and carries the logged-in account name and
 * access token. A missing login or any exception gives null.
 */
using System;
using WELRITEC.BaseLibrary;
using WELRITEC.ProjectService.Model;
using WELRITEC.Membership;
using System.IO;
using WELRITEC.CommonService;
using WELRITEC.ServiceProxy;
using WELRITEC.CommonMessage;
using WELRITEC.BaseModel;

namespace WELRITEC.ProjectManagerCommonInfo.Controller
{
    public class GetProjectDetailController
    {
        /// <summary>
        /// Replaced with a new proxy on every call to GetProjectInfoByTenderNoNumber.
        /// </summary>
        ICommonServiceNormal commonServiceNormal = null;
        public static IMemberShip MemberShip
        {
            get
            {
                // Read again on each access, so the null checks below look at the current login.
                return WELRITEC.Membership.Membership.GetIMemberShip();
            }

         }
        /// <summary>
        /// 获取项目详情信息
        /// </summary>
        /// <param name="tenderNoNumber"></param>
        /// <param name="stageType"></param>
        /// <returns></returns>
        public TenderProjectPacks GetProjectInfoByTenderNoNumber(string tenderNoNumber, string stageType, ref MessageInfo messageInfo)
        {
            try
            {
                commonServiceNormal = ServiceProxyFactory.Create();
             
                string errorMsg = "";
             
                TenderProjectPacks tenderProjectPacks = null;
                // With no logged-in account, null is returned and the service is not contacted.
                if (MemberShip != null && MemberShip.LoginAccount != null)
                {
                    string strURI = Comm.Net.Base.URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetProjectServiceUrl()
                        , "getProjectBaseInfoByTenderNoNumber");

                    // The parameter string starts with an ampersand and carries the credentials
                    // together with both lookup keys.
                    String strParamseter = String.Format("&userName={0}&accessToken={1}&tenderNoNumber={2}&stageType={3}",
                                                            MemberShip.LoginAccount.LoginAccount, MemberShip.LoginAccount.AccessToken, tenderNoNumber, stageType);

                    // The proxy fills messageInfo and errorMsg through ref, and the result is
                    // returned unchanged, so null can also come from the service.
                    tenderProjectPacks = commonServiceNormal.GetResultNoPage<TenderProjectPacks>(strURI, strParamseter, ref errorMsg ,ref messageInfo);

                }
                return tenderProjectPacks;
            }
            catch (Exception exp)
            {
                // Any failure is logged and turned into null, so callers cannot tell it apart from
                // a missing login.
                Comm.Library.Log.LogHelper.WriteLog("获取项目详情信息失败", exp);
                return null;
            }

        }

       

        
    }
}
