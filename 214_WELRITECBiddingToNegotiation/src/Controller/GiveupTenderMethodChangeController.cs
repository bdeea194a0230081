/*
 * Sends a supplier's refusal of the switch from tender to negotiation (operate=02) on a
 * thread-pool thread and reports the outcome through a callback. Both methods build the same
 * request. V2 reads a "downUrl" string from the response, while the other reads a boolean result.
 * Before the callback runs, the outcome is written into a new MessageInfo: ReturnCode "0" means
 * success and "3" means failure, and a localized fallback text is used when the service gives
 * none. The callback runs on the pool thread, so a caller that updates controls must marshal back
 * to the UI thread.
 */
using Comm.Library.Log;
using Comm.Net.Base;
using WELRITEC.BaseLibrary;
using WELRITEC.BiddingToNegotiation.Common;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.GetProjectConfigFile;
using WELRITEC.Internationalized;
using WELRITEC.Membership;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.ProjectService.Model;
using WELRITEC.ServiceProxy;
using System;
using System.IO;
using System.Threading;

namespace WELRITEC.BiddingToNegotiation.Controller
{
    /// <summary>
    /// 放弃转谈判相关操作
    /// </summary>
    class GiveupTenderMethodChangeController
    {
        #region 单实例

        private static readonly object _obj = new object();
        private static GiveupTenderMethodChangeController instance = null;
    
        public static GiveupTenderMethodChangeController Instance
        {
            get
            {
                // The double check lets only one thread create the instance, and the lock is
                // skipped after creation.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new GiveupTenderMethodChangeController();
                        }
                    }
                }
                return instance;
            }
        }
        #endregion

        /// <summary>
        /// One proxy serves all requests made by this controller.
        /// </summary>
        private readonly ICommonServiceNormal commonServiceNormal;

        private GetConfigFile getConfigFile;

        public void NewConfigFileClass()
        {
            getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "Config\\BiddingToNegotiation.config"));
        }
        private GiveupTenderMethodChangeController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
            NewConfigFileClass();
        }

   
        /// <summary>
        /// 放弃转换
        /// </summary>
        /// <param name="prjInfo"></param>
        /// <param name="action"></param>
        internal void GiveupTenderMethodChangeV2(PackInfo prjInfo, Action<MessageInfo> action)
        {
            // The method returns at once; the result arrives only through the action.
            ThreadPool.QueueUserWorkItem(x =>
            {
                // Each call gets its own MessageInfo, which the service can fill through ref.
                var messageInfo = new MessageInfo();
                try
                {
                    var urlPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetTenderMethodChangeUrlServiceUrl(), "supplierConfirmChangeTenderException");
                    var parames = string.Format("&accessToken={0}&tenderNoNumber={1}&stageType={2}&stageId={3}&operate={4}", Membership.Membership.GetIMemberShip().LoginAccount.AccessToken, ProjectManagerCommonInfo.Common.ProjectInfo.TenderProjectPacks.TenderNoNumber, ProjectContext.StageType, prjInfo.StageId, "02");
                    var downUrl = this.commonServiceNormal.GetResultString(urlPath, parames, "downUrl", ref messageInfo);
                    if (!string.IsNullOrEmpty(downUrl))
                    {
                        messageInfo.ReturnCode = "0";
                        // On success, MessageDesc carries the download URL rather than a text
                        // message.
                        messageInfo.MessageDesc = downUrl;
                    }
                    else
                    {
                        messageInfo.ReturnCode = "3";
                        // A service-provided description is kept; the "jujuefail" text is used
                        // only if none was given.
                        if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                        {
                            messageInfo.MessageDesc = Consts.GetLangHelperInstance().GetValueByKey("jujuefail", "拒绝失败!");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The catch path sets only the description; ReturnCode keeps whatever value it
                    // already had.
                    if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                    {
                        messageInfo.MessageDesc = Consts.GetLangHelperInstance().GetValueByKey("jujuefail", "拒绝失败!");
                    }
                    LogHelper.WriteLog("招标转谈判-放弃转换失败", ex);
                }
                // The callback runs once on every path, and a null action is skipped.
                action?.Invoke(messageInfo);
            });
        }

        /// <summary>
        /// 放弃转换
        /// </summary>
        /// <param name="prjInfo"></param>
        internal void GiveupTenderMethodChange(PackInfo prjInfo, Action<MessageInfo> action)
        {
            ThreadPool.QueueUserWorkItem(x =>
            {
                var result = false;
                var messageInfo = new MessageInfo();
                try
                {
                    var urlPath = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetTenderMethodChangeUrlServiceUrl(), "supplierConfirmChangeTenderException");
                    var parames = string.Format("&accessToken={0}&tenderNoNumber={1}&stageType={2}&stageId={3}&operate={4}", Membership.Membership.GetIMemberShip().LoginAccount.AccessToken, ProjectManagerCommonInfo.Common.ProjectInfo.TenderProjectPacks.TenderNoNumber, ProjectContext.StageType, prjInfo.StageId, "02");
                    // The response is read as a boolean instead of a download URL.
                    result = commonServiceNormal.GetResult<bool>(urlPath, parames, ref messageInfo);
                    if (result)
                    {
                        // On success, MessageDesc is left as the service set it.
                        messageInfo.ReturnCode = "0";
                    }
                    else
                    {
                        messageInfo.ReturnCode = "3";
                        if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                        {
                            messageInfo.MessageDesc = Consts.GetLangHelperInstance().GetValueByKey("jujuefail", "拒绝失败!");
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (string.IsNullOrEmpty(messageInfo.MessageDesc))
                    {
                        messageInfo.MessageDesc = Consts.GetLangHelperInstance().GetValueByKey("jujuefail", "拒绝失败!");
                    }
                    LogHelper.WriteLog("招标转谈判-放弃转换失败", ex);
                }
                action?.Invoke(messageInfo);
            });
        }
    }
}
