/*
 * Before login, checks that the local clock is close enough to the server clock. The check runs
 * only when PlatFormInfo.PlatFormType is Server; every other platform passes at once. The allowed
 * gap in minutes comes from configuration. The server time is fetched from the getServiceTime
 * method through the common service created in the constructor. On failure, mes receives a message
 * and the method returns false.
 */
using Comm.Library.Log;
using WELRITEC.BaseModel;
using WELRITEC.BaseLibrary;
using WELRITEC.CommonMessage;
using WELRITEC.CommonService;
using WELRITEC.ServiceProxy;
using System;
using WELRITEC.BaseLibrary.Common;
using WELRITEC.Membership.Common;



namespace WELRITEC.Membership.Controller
{
    internal class BeforeLoginValidateController
    {
        private static readonly object _obj = new object();
        private static BeforeLoginValidateController instance = null;
        //服务对象  
        private static ICommonServiceNormal commonService = null;

        public static BeforeLoginValidateController Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new BeforeLoginValidateController();
                    }
                }

                return instance;
            }
        }

        private BeforeLoginValidateController()
        {
            commonService = ServiceProxyFactory.Create();
        }

        /// <summary>
        /// 判断本机时间与服务器时间相差是否小于指定范围（登陆配置文件LoginTime 单位分钟）
        /// </summary>
        /// <returns></returns>
        internal bool IsOnValidateTime(ref String mes)
        {
            if (PlatFormInfo.PlatFormType == UserPlat.Server)
            {
                try
                {
                    string strLoginTimeOver = SettingConfig.SystemConfigManager().GetLoginTimeOver();
                    double fLoginTimeOver = 0;
                    // If the configured limit cannot be parsed as a number, the time check is
                    // skipped and login is allowed.
                    if (double.TryParse(strLoginTimeOver, out fLoginTimeOver))
                    {
                        MessageInfo m = new MessageInfo();
                        DateTime ServerTime = DateTime.MinValue;
                        string sevUrl = Comm.Net.Base.URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetServiceTimeUrl(),"getServiceTime");
                        String parameter = "";
                        PageInfo pageInfo = new PageInfo();
                        // mes is passed by reference, so the service may write into it; the
                        // failure text below overwrites it.
                        string time = commonService.GetResultString(sevUrl, parameter, "time", ref pageInfo, ref mes, ref m);
                        if (DateTime.TryParse(time, out ServerTime))
                        {
                            // Strictly less than: with a 5-minute limit, local 10:03 against
                            // server 10:00 gives 3 and passes, while a gap of exactly 5 minutes
                            // fails; the direction of the gap does not matter.
                            if (Math.Abs(DateTime.Now.Subtract(ServerTime).TotalMinutes) < fLoginTimeOver)
                            {
                                return true;
                            }
                        }
                        // Also reached when the returned time text cannot be parsed as a date.
                        mes = "登录失败！当前系统时间与服务器时间相差超过" + strLoginTimeOver + "分钟";
                    }
                    else
                        return true;
                }
                catch (Exception ex)
                {
                    // An exception leaves mes as it was and ends in return false below.
                    LogHelper.WriteLog("登录时判断服务器时间失败", ex);
                }
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
