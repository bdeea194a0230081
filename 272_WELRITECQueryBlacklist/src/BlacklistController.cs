/*
 * Asks a remote service for an organization's blacklist status. A lazily created singleton holds a
 * service client from a factory. Each query fills a model with access token, credit code and
 * supplier name, serializes it to JSON, wraps it as "json:[...]" and posts it to a URL from system
 * configuration. The first result's status is returned; an empty result or any exception gives
 * null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.QueryBlacklistModels;
using WELRITEC.Membership;
using Newtonsoft.Json;
using Comm.Library.Log;
using WELRITEC.QueryBlacklistModels.Model;

namespace WELRITEC.QueryBlacklist
{
    public class BlacklistController
    {
        /// <summary>
        /// Each access calls GetIMemberShip again rather than caching the result.
        /// </summary>
        public static IMemberShip MemerShip { get { return WELRITEC.Membership.Membership.GetIMemberShip(); } }
        private static readonly object _obj = new object();
        private static BlacklistController instance = null;
        public static BlacklistController Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both passed the outer test from each
                // constructing one.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new BlacklistController();
                        }
                    }
                }
                return instance;
            }
        }
        private ICommonServiceNormal commonServiceNormal = null;
        private BlacklistModel blacklistModel = null;

        /// <summary>
        /// Private, so instances come only through Instance; the client fetched here is reused by
        /// every query.
        /// </summary>
        private BlacklistController()
        {
            commonServiceNormal = CommonServiceNormalFactory.GetCommonService();
        }

        public string QueryBlacklist(ref MessageInfo messageInfo)
        {
            try
            {
                blacklistModel = new BlacklistModel();
                // Expects a logged-in account; if LoginAccount is null, the exception is caught
                // below and null is returned.
                blacklistModel.AccessToken = MemerShip.LoginAccount.AccessToken;
                blacklistModel.CreditCode = MemerShip.LoginAccount.OrgCode;
                blacklistModel.SupplierName = MemerShip.LoginAccount.OrganizationName;
                string output_json = "";
                string url = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetQueryBlacklistUrl();
                string post_json = JsonConvert.SerializeObject(blacklistModel);
                // For example, the payload {"AccessToken":"t",...} becomes
                // json:[{"AccessToken":"t",...}].
                string androidCreateParam = string.Concat("json:[", post_json, "]");
                // messageInfo is passed by ref so the service can report status back to the
                // caller.
                List<QueryBlacklistResultModel> resultList = commonServiceNormal.GetResult<List<QueryBlacklistResultModel>>(url, androidCreateParam, ref output_json, ref messageInfo);
                if (resultList != null && resultList.Count > 0)
                {
                    // Only the first entry is read; any later entries are ignored.
                    return resultList[0].BlackListStatus;
                }
                // A null list and an empty list both end here, so callers see the same null as on
                // an exception.
                return null;
            }
            catch(Exception ex)
            {
                LogHelper.WriteLog("获取黑名单信息失败", ex);
                return null;
            }
        }

        /// <summary>
        /// 新加方法传参
        /// </summary>
        public string QueryBlacklist(string accessToken,string creditCode,string supplierName,ref MessageInfo messageInfo)
        {
            try
            {
                // Same request path as the overload above, but with caller-supplied values instead
                // of the login account.
                blacklistModel = new BlacklistModel();
                blacklistModel.AccessToken = accessToken;
                blacklistModel.CreditCode = creditCode;
                blacklistModel.SupplierName = supplierName;
                string output_json = "";
                string url = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetQueryBlacklistUrl();
                string post_json = JsonConvert.SerializeObject(blacklistModel);
                string androidCreateParam = string.Concat("json:[", post_json, "]");
                List<QueryBlacklistResultModel> resultList = commonServiceNormal.GetResult<List<QueryBlacklistResultModel>>(url, androidCreateParam, ref output_json, ref messageInfo);
                if (resultList != null && resultList.Count > 0)
                {
                    return resultList[0].BlackListStatus;
                }
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取黑名单信息失败", ex);
                return null;
            }
        }

    }
}
