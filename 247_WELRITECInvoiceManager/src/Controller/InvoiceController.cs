/*
 * Wraps the invoice service and a common service proxy behind a lazily created singleton used to
 * list, save and delete a user's invoice records and to fetch the invoice data the account last
 * used. The public calls look up the login account and access token from the membership component
 * at call time and pass them with each request. Results come back as return values, while paging
 * details and messages come back through ref parameters.
 */
using System.Collections.Generic;
using WELRITEC.InvoiceService;
using WELRITEC.InvoiceService.Model;
using WELRITEC.Membership;
using WELRITEC.BaseModel;
using WELRITEC.InvoiceManager.Common;
using WELRITEC.CommonService;
using WELRITEC.ServiceProxy;
using WELRITEC.BasicAccount.Model;
using WELRITEC.CommonMessage;
using WELRITEC.BaseLibrary;
using Comm.Net.Base;

namespace WELRITEC.InvoiceManager.Controller
{
    public class InvoiceController
    {
        /// <summary>
        /// Lock used only by Instance's double-checked creation, in the same pattern as Consts.
        /// </summary>
        private static readonly object _obj = new object();
        //用线程lock创建只会创建一次的单例
        public static InvoiceController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new InvoiceController();
                        }
                    }
                }
                return instance;
            }
        }


        /// <summary>
        /// Obtained once from InvoiceServiceFactory in the constructor and shared by all later
        /// calls.
        /// </summary>
        private IInvoiceService _invoiceServer = null;
        private static InvoiceController instance = null;
        private ICommonServiceNormal commonServiceNormal = null;
        /// <summary>
        /// These three are captured once from Consts.userInfo when the singleton is built and never
        /// refreshed; they stay empty if no user info was set by then, and the methods below take
        /// credentials from membership instead.
        /// </summary>
        string userName = "";
        string accessToken = "";
        string password = "";

        private InvoiceController()
        {
            _invoiceServer = InvoiceServiceFactory.GetInvoiceService();
            commonServiceNormal = ServiceProxyFactory.Create();
            if (Consts.userInfo != null)
            {
                userName = Consts.userInfo.LoginAccount;
                accessToken = Consts.userInfo.AccessToken;
                password = Consts.userInfo.LoginAccountPassword;
            }
        }


        #region 获取发票信息
        //获取用户发票信息
        public List<InvoiceInfo> GetUserInvoiceList(string auditStatus, string pageNo, string pageSize, string invoiceType, ref PageInfo pageInfo, ref string lInfo)
        {
            // Gets the membership object three times to pull account, password and token; pageInfo
            // and lInfo are passed by ref so the service can fill them.
            return _invoiceServer.GetInvoiceInfoList(Membership.Membership.GetIMemberShip().MembershipAccountInfo.LoginAccount, Membership.Membership.GetIMemberShip().MembershipAccountInfo.LoginAccountPassword, Membership.Membership.GetIMemberShip().MembershipAccountInfo.AccessToken, auditStatus, pageNo, pageSize, invoiceType, ref pageInfo, ref lInfo);
        }
        #endregion 获取发票信息


        #region add/update发票信息
        /// <summary>
        ///  add update发票信息
        /// </summary>
        public bool AddOrUpdateInvoiceInfo(InvoiceInfo invoiceInfo, ref string lInfo)
        {
            // Sends only the account and access token, no password; the result and lInfo come
            // straight from the service.
            return _invoiceServer.AddOrUpdateInvoiceInfo(WELRITEC.InvoiceManager.Common.Consts.MeberShip.LoginAccount.LoginAccount, WELRITEC.InvoiceManager.Common.Consts.MeberShip.LoginAccount.AccessToken, invoiceInfo, ref lInfo);
        }
        #endregion add/update发票信息

        #region Delete发票信息
        /// <summary>
        ///  删除发票信息
        /// </summary>
        public bool DeleteInvoiceInfo(string Id, ref string lInfo)
        {
            return _invoiceServer.DeleteInvoiceInfo(WELRITEC.InvoiceManager.Common.Consts.MeberShip.LoginAccount.LoginAccount, WELRITEC.InvoiceManager.Common.Consts.MeberShip.LoginAccount.AccessToken, Id, ref lInfo);
        }
        #endregion Delete发票信息


        #region 获得上次用户使用过的发票信息
        /// <summary>
        /// 获得上次用户使用过的发票信息
        /// </summary>
        internal WELRITEC.BasicAccount.Model.BasicAccount GetAutoInvioceInfo(ref MessageInfo commonMessage)
        {
            WELRITEC.BasicAccount.Model.BasicAccount basicAccount = null;
            // Without a membership object or login account no request is made and null is
            // returned.
            if (Consts.MeberShip != null && Consts.MeberShip.LoginAccount != null)
            {
                string lInfo = "";
                // The endpoint is the configured basic info service URL joined with
                // getUpdateDepartInfo; the only parameter is the token, so a token abc gives
                // accessToken=abc.
                string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBasicInfoServiceUrl(), "getUpdateDepartInfo");
                string prastr = string.Format("accessToken={0}", Consts.MeberShip.LoginAccount.AccessToken);
                PageInfo pageInfo = new PageInfo();

                // GetResult parses the reply as a BasicAccount, passing "finance"; messages reach
                // the caller through commonMessage, while lInfo and pageInfo are locals that are
                // dropped afterwards.
                basicAccount = commonServiceNormal.GetResult<WELRITEC.BasicAccount.Model.BasicAccount>(url, prastr, "finance", ref pageInfo, ref lInfo, ref commonMessage);
            }
            return basicAccount;
        }
        #endregion 获得上次用户使用过的发票信息
    }
}
