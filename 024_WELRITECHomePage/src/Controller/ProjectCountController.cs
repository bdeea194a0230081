/*
 * Fetches the logged-in supplier's project statistics from the bid service as a string-to-string
 * dictionary. The service proxy is created once by the lazily built singleton. With no logged-in
 * account the request is skipped and an empty dictionary is returned.
 */
using WELRITEC.BaseLibrary.Common;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.FormBase;
using WELRITEC.GlobalTimer;
using WELRITEC.HomePage.Common;
using WELRITEC.Internationalized;
using WELRITEC.ServiceProxy;
using WELRITEC.UserService;
using System.Collections.Generic;
using System.Windows.Forms;
using Comm.Library.Log;
using ObjectListViewEx;
using WELRITEC.ProjectService;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.Res.xmlRes;
using Comm.Net.Base;
using WELRITEC.BaseLibrary;

namespace WELRITEC.HomePage.Controller
{
    public class ProjectCountController
    {
        private ICommonServiceNormal commonServiceNormal = null;

        private static readonly object _obj = new object();

        private static ProjectCountController instance = null;

        public static ProjectCountController Instance
        {
            get
            {
                // The null check is repeated inside the lock, so only one instance is built.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new ProjectCountController();
                        }
                    }
                }
                return instance;
            }
        }

        private ProjectCountController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
        }

        internal Dictionary<string, string> GetMyProjectsCount()
        {
            // Starts empty so a caller without a login gets an empty map rather than null. After a
            // request, the proxy's result replaces it.
            Dictionary<string, string> dicResult = new Dictionary<string, string>();
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            { 
                string errMsg = "";
                string url = URIUtils.CombineUrlAndMethodPath(BaseLibrary.SettingConfig.SystemConfigManager().GetBidServiceUrl(), "getSupplierStatisticsInfo");
                
                // The query carries three account fields from the current login.
                string param = string.Format("&userName={0}&password={1}&accessToken={2}", Consts.MeberShip.LoginAccount.LoginAccount, Consts.MeberShip.LoginAccount.LoginAccountPassword, Consts.MeberShip.LoginAccount.AccessToken);
                // GetResultNoPage takes no page info. Its error text comes back through errMsg.
                dicResult = commonServiceNormal.GetResultNoPage<Dictionary<string, string>>(url, param, ref errMsg);
            }
            return dicResult;
        }
    }
}
