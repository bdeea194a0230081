/*
 * Talks to the signup services for bulletins: it reads the current login name and access token,
 * formats them with bulletin or pack ids into a query string that starts with '&', and hands that
 * string with a service URL to the shared service proxy, which fills the caller's MessageInfo. A
 * local Apply.config, read in the constructor, decides which base URL the status query uses. The
 * time checks compare signup start and end strings with GlobalTimer's server time and return false
 * when parsing fails. Every method catches and logs its own exceptions, so callers get null or
 * false instead of an exception.
 */
using System;
using System.Collections.Generic;
using WELRITEC.ApplyModels;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.ServiceProxy;
using Comm.Library.Log;
using Comm.Net.Base;
using WELRITEC.BiddingInfoService.Model;
using WELRITEC.ProjectService.Model;
using WELRITEC.BaseLibrary;
using WELRITEC.Internationalized;
using WELRITEC.Membership;
using WELRITEC.GetProjectConfigFile;

namespace WELRITEC.BiddingInfo.Controller
{
    class ApplyController
    {
        /// <summary>
        /// Lock object taken while the shared instance is constructed in Instance.
        /// </summary>
        private static readonly object _obj = new object();
        private static ApplyController instance = null;
        private readonly ICommonServiceNormal commonServiceNormal;
        private GetConfigFile getConfigFile; 

        /// <summary>
        /// Created on first access through the private constructor, which also reads Apply.config;
        /// later accesses return the same object.
        /// </summary>
        public static ApplyController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new ApplyController();
                    }
                }
                return instance;
            }
        }
        /// <summary>
        /// Builds the config reader from Config\Apply.config in the folder of the loaded assembly
        /// rather than the working directory; calling it again replaces the reader with a new one
        /// for the same path.
        /// </summary>
        public void NewConfigFileClass()
        {
            string path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(this.GetType().Assembly.Location), "Config\\Apply.config");
            getConfigFile = new GetProjectConfigFile.GetConfigFile(path);
        }

        /// <summary>
        /// The proxy is created before the config reader; GetWithoutInfoApplyFunction needs the
        /// reader and falls back to an empty string without it.
        /// </summary>
        private ApplyController()
        {
            commonServiceNormal = ServiceProxyFactory.Create();
            NewConfigFileClass();
        }


        /// <summary>
        /// 获取报名状态
        /// </summary>
        internal List<ApplyModel> GetApplyStatus(string bulletinId, ref MessageInfo messageInfo)
        {
            // Returned as null when anything in the try block throws.
            List<ApplyModel> applyModel = null;
            try
            {
                string address = "";
                // Only a config value of exactly "01" sends the query to the without-info signup
                // service; any other value, including the fallback returned on a read error, uses
                // the regular signup URL.
                if (Instance.GetWithoutInfoApplyFunction() == "01")
                {
                    address = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetApplyWithoutInfoServiceUrl(), "getSignupInfoByBulletinId");
                }
                else
                {
                    address = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetApplyUrl(), "getSignupInfoByBulletinId");
                }

                // Credentials come from Membership.GetIMemberShip() here, while ApplyWithoutInfo
                // reads them from Common.Consts.MeberShip.
                string data = string.Format("&userName={0}&accessToken={1}&bulletinId={2}", WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.LoginAccount,
                                                                WELRITEC.Membership.Membership.GetIMemberShip().LoginAccount.AccessToken, bulletinId);
                applyModel = commonServiceNormal.GetResult<List<ApplyModel>>(address, data, ref messageInfo);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标公告-获取报名状态失败", ex);
            }
            return applyModel;
        }

        /// <summary>
        /// 报名（无资料）
        /// </summary>
        internal bool ApplyWithoutInfo(string tenderId, string packId, string stageId, ref MessageInfo messageInfo)
        {
            try
            {
                // Without a logged-in member no request is sent, false is returned and messageInfo
                // is left untouched.
                if (Common.Consts.MeberShip != null)
                {
                    string address = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetApplyWithoutInfoServiceUrl(), "saveTenderBidderEnrollRespondInfo");
                    string data = string.Format("&userName={0}&accessToken={1}&tenderId={2}&packId={3}&stageId={4}", Common.Consts.MeberShip.LoginAccount.LoginAccount,
                                                                    Common.Consts.MeberShip.LoginAccount.AccessToken, tenderId, packId, stageId);
                    // Uses the non-generic GetResult overload, whose bool is returned directly as
                    // the signup outcome.
                    return commonServiceNormal.GetResult(address, data, ref messageInfo);
                }
                else return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("报名失败", ex);
                return false;
            }
        }

        /// <summary>
        /// 判断是否超过报名截至时间（招标公告）
        /// </summary>
        internal bool IsOverEndTime(BulletinInfo currentBulletinInfo)
        {
            bool isOver = false;
            try
            {
                if (currentBulletinInfo != null)
                {
                    // Stops at the first pack whose end time has passed, so one expired pack marks
                    // the whole bulletin as over; packs whose end time does not parse are skipped,
                    // and a null PackList throws into the catch and yields false.
                    foreach (var packInfo in currentBulletinInfo.PackList)
                    {
                        DateTime endTime;
                        if (DateTime.TryParse(packInfo.SignupEndTime, out endTime))
                        {
                            // Strictly earlier only: an end time equal to server time still counts
                            // as open. For example, end 10:00 against server 10:01 gives CompareTo
                            // < 0, so the signup is over.
                            if (endTime.CompareTo(GlobalTimer.GlobalTimer._ServerTime) < 0)
                            {
                                isOver = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标公告-判断报名是否超过时间失败", ex);
            }
            return isOver;
        }

        /// <summary>
        /// 判断是否超过报名截至时间(澄清公告)
        /// </summary>
        /// <param name="currentPackInfo"></param>
        /// <returns></returns>
        internal bool IsOverEndTimeBySinglePackInfo(PackInfo currentPackInfo)
        {
            bool isOver = false;
            try
            {
                if (currentPackInfo != null)
                {
                    DateTime endTime;
                    // Same rule as the bulletin overload applied to one pack; a null pack or an
                    // unparseable time returns false.
                    if (DateTime.TryParse(currentPackInfo.SignupEndTime, out endTime))
                    {
                        if (endTime.CompareTo(GlobalTimer.GlobalTimer._ServerTime) < 0)
                        {
                            isOver = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标公告-判断报名是否超过时间失败", ex);
            }
            return isOver;
        }

        /// <summary>
        /// 判断是否超过报名截至时间（招标公告）
        /// </summary>
        internal bool IsOverEndTime(string applyTime)
        {
            bool isOver = false;
            try
            {
                DateTime endTime;
                // TryParse uses the current culture, so the string must match its date format; an
                // unparseable string is treated as not over.
                if (DateTime.TryParse(applyTime, out endTime))
                {
                    if (endTime.CompareTo(GlobalTimer.GlobalTimer._ServerTime) < 0)
                    {
                        isOver = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标公告-判断报名是否超过时间失败2", ex);
            }
            return isOver;
        }

        /// <summary>
        /// 判断是否已经开始报名
        /// </summary>
        internal bool IsStartApply(string signupStartTime)
        {
            bool isStart = false;
            try
            {
                DateTime startTime;
                if (DateTime.TryParse(signupStartTime, out startTime))
                {
                    // Signup counts as started only once the start time is strictly earlier than
                    // server time; an unparseable string returns false, meaning not started.
                    if (startTime.CompareTo(GlobalTimer.GlobalTimer._ServerTime) < 0)
                    {
                        isStart = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("招标公告-判断是否开始报名失败", ex);
            }
            return isStart;
        }


        /// <summary>
        /// 获取是否有报名功能
        /// </summary>
        /// <returns></returns>
        public string GetWithoutInfoApplyFunction()
        {
            try
            {
                // Returns the raw value of hasWithoutInfoApplyFunction; GetApplyStatus compares it
                // with "01".
                return getConfigFile.GetAppSettingsKeyValue("hasWithoutInfoApplyFunction");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取是否有导出浙能清单的功能配置发生错误：" + ex.Message, ex);
                // Any read error yields an empty string, which GetApplyStatus treats as the
                // regular signup service.
                return "";
            }
        }
    }
}
