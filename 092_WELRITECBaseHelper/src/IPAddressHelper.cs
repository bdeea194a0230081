using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Comm.Library.Log;
using Comm.Net.HttpWebRequestV2;
using WELRITEC.IPInfosModels;
using WELRITEC.JsonHelper;

namespace WELRITEC.BaseHelper
{
    /// <summary>
    /// 投标文件识别信息中的IP：公网IP由配置的IpContentUrl查询，内网IP取本机地址
    /// </summary>
    public class IPAddressHelper
    {
        /// <summary>
        /// 公网IP（IpContentUrl返回的ip、location），查询失败时为null
        /// </summary>
        public static IPInfos GetIPAddress()
        {
            try
            {
                string url = BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIpContentUrl();
                if (string.IsNullOrEmpty(url)) return null;
                string res, msg;
                if (HttpWebRequestV2.RequestString(url, "", out res, out msg))
                {
                    string data = JsonResultPack.GetInstance(res).Data;
                    if (!string.IsNullOrEmpty(data))
                        return JsonResolveTool.Deserialize<IPInfos>(data);
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取IP地址失败", ex);
            }
            return null;
        }

        /// <summary>
        /// 内网IP（本机第一个IPv4地址），取不到时为null
        /// </summary>
        public static IPInfos GetNetworkIP()
        {
            try
            {
                IPAddress address = Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
                return address == null ? null : new IPInfos { Ip = address.ToString() };
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取内网IP失败", ex);
                return null;
            }
        }
    }
}
