/*
 * Reads the contact details recorded for a package from a remote service, and submits a sign-up
 * carrying contact details, through one lazily created shared controller. Both requests build a
 * query string from the current login's user name and access token plus request fields, and join a
 * configured base URL with an endpoint name. They send it through a service proxy made in the
 * constructor. Exceptions are logged and turned into null or false rather than thrown, while the
 * ref MessageInfo carries the proxy's message back to the caller.
 */
using Comm.Library.Log;
using Comm.Net.Base;
using WELRITEC.BaseLibrary;
using WELRITEC.CGproject.Model;
using WELRITEC.CGproject.Model.RequestModel.SubmitContactPerson;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.Membership;
using WELRITEC.ServiceProxy;
using System;

namespace WELRITEC.CGproject
{
    public class CGServiceController
    {
        /// <summary>
        /// Lock object that every thread building the shared instance waits on.
        /// </summary>
        private static readonly object _obj = new object();
        private static CGServiceController instance = null;
        public static CGServiceController Instance
        {
            get
            {
                // This outer check skips the lock once the instance exists.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        // The null check is repeated inside the lock, so only one instance is built.
                        if (instance == null)
                        {
                            instance = new CGServiceController();
                        }
                    }
                }
                return instance;
            }
        }
        private ICommonServiceNormal commonServiceNormal = null;



        /// <summary>
        /// The constructor is public, so instances besides Instance can be made, and each gets its
        /// own proxy.
        /// </summary>
        public CGServiceController()
        {
            // Both request methods send through this proxy.
            commonServiceNormal = ServiceProxyFactory.Create();
        }
        /// <summary>
        /// 通过IMemberShip获取用户名
        /// </summary>
        public static string GetUserName()
        {
            try
            {
                // Any exception along this chain, including a null reference when no account
                // object comes back, is logged and yields null.
                return Membership.Membership.GetIMemberShip().LoginAccount.LoginAccount;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标公告-获取用户名错误" + ex.ToString());
                return null;
            }

        }

        /// <summary>
        /// 通过IMemberShip获取Token
        /// </summary>
        public static string GetToken()
        {
            try
            {
                // Handled the same way as GetUserName, so a missing login gives a null token.
                return Membership.Membership.GetIMemberShip().LoginAccount.AccessToken;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标公告-获取token错误" + ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// 获取联系人信息
        /// </summary>
        public ContactPersonModel GetContactPeosonMessage(string packId, ref MessageInfo messageInfo)
        {
            string jsonResult = "";
            try
            {
                string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetLinkerInfoUrlUrl(), "immediatelyQuotedPrice");
                // A null user name or token concatenates as empty text; for example, user "u",
                // token "t" and packId "P1" give "&userName=u&accessToken=t&packId=P1".
                string parameter = "&userName=" + GetUserName() + "&accessToken=" + GetToken() +
                                   "&packId=" + packId;

                // jsonResult receives the raw response but is only used locally; messageInfo
                // passes the proxy's message back out.
                var linkerInfo =
                    commonServiceNormal.GetResultNoPage<Model.ResponseModel.GetContactPersonModel.LinkerInfo>(url, parameter, ref jsonResult, ref messageInfo);

                if (linkerInfo != null)
                {
                    // If immediatelyQuotedPriceVo is null, the resulting exception is caught below
                    // and null is returned.
                    ContactPersonModel contactModel = new ContactPersonModel()
                    {
                        CompanyName = linkerInfo.immediatelyQuotedPriceVo.supplierName,//公司名称
                        ContactPerson = linkerInfo.immediatelyQuotedPriceVo.linker,//联系人名称
                        PhoneNumber = linkerInfo.immediatelyQuotedPriceVo.linkerTel,//联系人电话
                        Email = linkerInfo.immediatelyQuotedPriceVo.linkerEmail//联系人邮箱
                    };
                    return contactModel;
                }
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("基本信息-获取接口immediatelyQuotedPrice数据时出错,", ex);
                return null;
            }
        }

        public bool SubmitContactPeosonMessage(SubmitContactInfo submitcontactinfo, ref MessageInfo messageInfo)
        {
            string jsonResult = "";
            try
            {
                string url = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetLinkerInfoUrlUrl(), "submitProcurementSignUp");
                // dataSource and signupAudit are fixed at "00" for every submission.
                string parameter = "&userName=" + GetUserName() + "&accessToken=" + GetToken() +
                                   "&packId=" + submitcontactinfo.packId + "&linker=" + submitcontactinfo.linker +
                                   "&linkerEmail=" + submitcontactinfo.linkerEmail + "&linkerTel=" + submitcontactinfo.linkerTel +
                                   "&supplierName=" + submitcontactinfo.supplierName + "&dataSource=00" + "&tenderId=" + submitcontactinfo.tenderId +
                                   "&signupAudit=00";


                // The proxy's boolean is returned as is; only an exception changes the outcome to
                // false.
                bool result =
                    commonServiceNormal.GetResult(url, parameter, ref jsonResult, ref messageInfo);

                if (result)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("基本信息-获取接口submitProcurementSignUp数据时出错,", ex);
                return false;
            }
        }


    }
}
