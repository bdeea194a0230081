/*
 * Controller whose service proxy serves two login steps: checking the local clock against server
 * time, and loading a verification code image in the background. The constructor is private, so
 * callers reach the methods through Instance, whose first read also sets the static service proxy.
 * The image method returns an id at once and hands over the picture later through a callback, so
 * the caller can pair the id with the image the server made for it.
 */
using WELRITEC.BaseLibrary;
using WELRITEC.BaseLibrary.Common;
using WELRITEC.CommonMessage;
using WELRITEC.ServiceProxy;
using System;
using System.Drawing;

namespace WELRITEC.Membership.Controller
{
    /// <summary>
    /// 验证码控制器
    /// </summary>
    class VerifyCodeController
    {
        private static readonly object _obj = new object();
        private static VerifyCodeController instance = null;
        /// <summary>
        /// 实例对象
        /// </summary>
        public static VerifyCodeController Instance
        {
            get
            {
                // Created on first read; later reads return the same object.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        instance = new VerifyCodeController();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        private VerifyCodeController()
        {
            commonService = ServiceProxyFactory.Create();
        }

        static WELRITEC.CommonService.ICommonServiceNormal commonService = null;

        /// <summary>
        /// 登录时验证时间
        /// </summary>
        /// <param name="mes">提示信息</param>
        /// <returns></returns>
        internal bool IsOnValidateTime(ref string mes)
        {
            // Any platform type other than "02" skips the check and passes.
            if (PlatFormInfo.PlatFormType != "02")
            {
                return true;
            }
            try
            {
                var loginTimeOverMinutesStr = SettingConfig.SystemConfigManager().GetLoginTimeOver();
                double loginTimeOverMinutes = 0;
                // An unparseable limit setting turns the check off and lets login pass; a parsed
                // limit requires the server time.
                if (double.TryParse(loginTimeOverMinutesStr, out loginTimeOverMinutes))
                {
                    MessageInfo messageInfo = new MessageInfo();
                    DateTime serverTime = DateTime.MinValue;
                    var serviceTimeUrl = Comm.Net.Base.URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetServiceTimeUrl(), "getServiceTime");
                    var parameterJsonStr = "";
                    BaseModel.PageInfo pageInfo = new BaseModel.PageInfo();
                    var serverTimeStr = commonService.GetResultString(serviceTimeUrl, parameterJsonStr, "time", ref pageInfo, ref mes, ref messageInfo);
                    if (DateTime.TryParse(serverTimeStr, out serverTime))
                    {
                        // Example: limit 5, local 10:07, server 10:00 gives 7 minutes, not under
                        // 5, so login fails; Math.Abs makes a local clock running behind the
                        // server fail the same way.
                        if (Math.Abs(DateTime.Now.Subtract(serverTime).TotalMinutes) < loginTimeOverMinutes)
                        {
                            return true;
                        }
                    }
                    // Also reached when the server time string does not parse, so a missing or
                    // malformed time answer blocks login with this message.
                    mes = "登录失败！当前系统时间与服务器时间相差超过" + loginTimeOverMinutesStr + "分钟";
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("登录时判断服务器时间失败", ex);
            }
            // Exceptions are logged and fail the login without mes being set here.
            return false;
        }

        /// <summary>
        /// 获取验证码
        /// </summary>
        /// <param name="callBack">图片异步回掉</param>
        /// <returns>uid</returns>
        internal string GetVerifyCodeImage(Action<Image> callBack)
        {
            // The "N" format gives 32 hex digits without hyphens; the same id goes to the server
            // and back to the caller.
            var uid = Guid.NewGuid().ToString("N");
            System.Threading.ThreadPool.QueueUserWorkItem(x =>
            {
                // Fallback image kept when the request throws or the stream is null or unreadable.
                var img = Properties.Resources.err;
                try
                {
                    using (var stream = commonService.GetResultStream(Comm.Net.Base.URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetUserManagerUrl(), "randCodeImageGj?type=TBGJ&randCodeId=" + uid), "&type=TBGJ&randCodeId=" + uid))
                    {
                        if (stream != null && stream.CanRead)
                        {
                            using (var tmp = Image.FromStream(stream))
                            {
                                // Copied into a new Bitmap because an image from Image.FromStream
                                // needs its stream kept open, and both the stream and tmp are
                                // disposed right after.
                                img = new Bitmap(tmp);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Comm.Library.Log.LogHelper.WriteLog("登录获取验证失败", ex);
                }
                // Runs on a thread-pool thread, so a caller updating UI controls must marshal back
                // to the UI thread itself.
                if (callBack != null) callBack(img);
            });
            // Returned before the image arrives.
            return uid;
        }
    }
}
