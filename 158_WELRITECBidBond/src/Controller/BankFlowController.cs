/*
 * Sends a bank-flow matching request. RelationBankFlow turns the login account, access token and
 * the caller's ids into an '&'-joined parameter string. FormatParametersToJson rewrites that
 * string as a JSON object prefixed with "json:". The closing brace is then swapped for an
 * orderGoodsInfoList array built from goodsList, and the common service proxy sends the result.
 * The single shared instance is created lazily under a lock and holds that proxy plus a reader for
 * Config\BankFlow.config beside the assembly, which the constructor loads through
 * NewConfigFileClass.
 */
namespace WELRITEC.BidBond.Controller
{
    using Comm.Library.Log;
    using Comm.Net.Base;
    using WELRITEC.BaseLibrary;
    using WELRITEC.BidBond.Common;
    using WELRITEC.CommonMessage;
    using WELRITEC.CommonService;
    using WELRITEC.GetProjectConfigFile;
    using WELRITEC.Membership;
    using WELRITEC.ServiceProxy;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;

    internal class BankFlowController
    {
        private static readonly object _obj = new object();

        private static BankFlowController instance = null;

        private readonly ICommonServiceNormal commonServiceNormal;

        private GetConfigFile getConfigFile;

        /// <summary>
        /// 获取唯一实例对象
        /// </summary>
        public static BankFlowController Instance
        {
            get
            {
                // The null check sits outside the lock and is repeated inside. Only the first
                // thread to take the lock creates the instance.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new BankFlowController();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// NewConfigFileClass
        /// </summary>
        public void NewConfigFileClass()
        {
            // The path is resolved from the directory of the loaded assembly, not the working
            // directory. Calling this again replaces the reader with a new one.
            this.getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), "Config\\BankFlow.config"));
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        private BankFlowController()
        {
            // Both members are built once, because the private constructor runs only from
            // Instance.
            this.commonServiceNormal = ServiceProxyFactory.Create();
            this.NewConfigFileClass();
        }

        /// <summary>
        /// 匹配银行流水
        /// </summary>
        /// <param name="invoiceId">银行流水占用id</param>
        /// <param name="id">保证金id</param>
        /// <param name="goodsType">业务类型（02 保证金）</param>
        /// <param name="goodsList">相关业务信息（城市服务器获取）</param>
        /// <param name="messageInfo">messageInfo</param>
        /// <returns></returns>
        public bool RelationBankFlow(string invoiceId, string id, string goodsType, string goodsList, ref MessageInfo messageInfo)
        {
            try
            {
                // The base URL comes from the system settings, and createPayOrderNew is appended
                // as the method path.
                string tempUrl = URIUtils.CombineUrlAndMethodPath(SettingConfig.SystemConfigManager().GetBankFlowUrl(), "createPayOrderNew");
                string tempPath = string.Format("&userName={0}&accessToken={1}&invoiceId={2}&billId={3}&goodsType={4}", Membership.GetIMemberShip().LoginAccount.LoginAccount, Membership.GetIMemberShip().LoginAccount.AccessToken, invoiceId, id, goodsType);
                // After conversion the text looks like json:{"userName":"u",...,"goodsType":"02"}.
                tempPath = this.FormatParametersToJson(tempPath);
                // This drops the final '}' so the array property can be added inside the same
                // object.
                tempPath = tempPath.Remove(tempPath.Length - 1, 1);
                // goodsList has to supply the array items plus the closing "]}". For example,
                // goodsList {"a":1}]} gives ...,"goodsType":"02","orderGoodsInfoList":[{"a":1}]}.
                tempPath += ",\"orderGoodsInfoList\":[" + goodsList;
                return this.commonServiceNormal.GetResult(tempUrl, tempPath, ref messageInfo);
            }
            catch (Exception ex)
            {
                // A failure while building the parameters or calling the proxy is logged here and
                // reported as false.
                LogHelper.WriteLog("银行流水-匹配流水失败", ex);
            }
            return false;
        }

        /// <summary>
        /// 将参数转换成Json对象
        /// </summary>
        /// <param name="parameterString">string</param>
        /// <returns>Json对象</returns>
        public string FormatParametersToJson(string parameterString)
        {
            // Null or empty input returns an empty string, without the json: prefix.
            if (string.IsNullOrEmpty(parameterString))
            {
                return "";
            }

            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("{");

            // Values are not URL-decoded. A value that holds '&' ends up split; quotes and
            // backslashes are escaped.
            string[] paramentersParts = parameterString.Split('&');
            for (var k = 0; k < paramentersParts.Length; k++)
            {
                var item = paramentersParts[k];
                // A part with no '=' is skipped, such as the empty part before a leading '&'. Only
                // the first '=' splits the part, so any later '=' stays in the value.
                int iPosition = item.IndexOf('=');
                if (iPosition == -1)
                {
                    continue;
                }
                stringBuilder.Append("\"");
                string iName = item.Substring(0, iPosition);

                string iValue = item.Substring(iPosition + 1, item.Length - iPosition - 1);
                // Names are written without escaping.
                stringBuilder.Append(iName);
                stringBuilder.Append("\":");
                if (iValue != "" && iValue != null)
                {
                    // A value starting with '[' is written raw and unquoted, so it must already be
                    // JSON array text. Every other value, including an empty one, is quoted and
                    // escaped. For example, "&a=1&b=[2]" yields json:{"a":"1","b":[2]}.
                    if (iValue[0].ToString() != "[")
                    {
                        stringBuilder.Append("\"");
                    }
                }
                else
                {
                    stringBuilder.Append("\"");
                }
                stringBuilder.Append(iValue != "" && iValue != null && iValue[0].ToString() == "[" ? iValue : EscapeJsonText(iValue));
                if (iValue != "" && iValue != null)
                {
                    if (iValue[0].ToString() != "[")
                    {
                        stringBuilder.Append("\"");
                    }
                }
                else
                {
                    stringBuilder.Append("\"");
                }
                if (k < paramentersParts.Length - 1)
                {
                    stringBuilder.Append(",");
                }
            }

            stringBuilder.Append("}");
            return "json:" + stringBuilder.ToString();
        }

        private static string EscapeJsonText(string value)
        {
            // JsonConvert.ToString returns a quoted JSON string literal, and null is treated as
            // empty. Removing the first and last characters keeps only the escaped body.
            string quoted = Newtonsoft.Json.JsonConvert.ToString(value ?? "");
            return quoted.Substring(1, quoted.Length - 2);
        }
    }
}
