using System;
using Comm.Library.Log;
using Comm.Net.HttpWebRequestV2;
using WELRITEC.IPInfosModels;
using WELRITEC.JsonHelper;
using WELRITEC.UserService.Common;

namespace WELRITEC.UserService.Controller
{
    /// <summary>
    /// 本机IP信息：向IP查询服务取IP和所在地，拼成请求参数
    /// </summary>
    public class IpControllers
    {
        private static readonly IpControllers instance = new IpControllers();

        public static IpControllers Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// 返回以"&amp;"开头的参数串"&amp;ip=...&amp;location=..."；查询失败时两项为空
        /// </summary>
        public string GetIpInfo()
        {
            IPInfos ipInfo = null;
            string timestrap = ((long)(DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds).ToString();
            string param = "&timestamp=" + timestrap + "&sign=" + Consts.Instance.GetMD5(Consts.Instance.GetMD5SettingsValue(), timestrap);
            try
            {
                string res, desc;
                if (HttpWebRequestV2.RequestString(Consts.Instance.GetIpContentUrl(), param, "POST", out res, out desc))
                {
                    string data = JsonResultPack.GetInstance(res).Data;
                    if (!string.IsNullOrEmpty(data))
                    {
                        ipInfo = JsonResolveTool.Deserialize<IPInfos>(data);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取ip地址信息失败;", ex);
            }
            return string.Format("&ip={0}&location={1}", ipInfo?.Ip, ipInfo?.Location);
        }
    }
}
