/*
 * Reads client settings for the bidding application and turns them into typed values: on/off flags
 * become booleans, while tender-method lists, certificate IDs and type codes stay as strings.
 * Almost every method calls GetAppSettingsKeyValue with a fixed key and maps a null or empty
 * result to a default, which is false, an empty string or "01". The service URL getters pass the
 * shared serviceNodeName and a relative path under httpWebRequest to GetServiceUrlByXPath. One
 * getter reads the shared xmlDocument directly with an absolute XPath instead. None of these
 * methods assign any field.
 */
#region Using Directives

using System;
using System.Net;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using Comm.Library;
using WELRITEC.BaseModel;
using Comm.Library.FileTransfer;
using System.Diagnostics;
using System.Management;

#endregion

namespace WELRITEC.BaseLibrary
{
    /// <summary>
    /// 配置信息管理类
    /// </summary>
    public partial class SettingConfig
    {
        #region 方法

        /// <summary>
        /// 获取XML配置文件中指定的不要求上传投标附件的招标方式
        /// </summary>
        public string GetisNoApplyFileTenderMethod()
        {
            // Absolute path from the document root, so this value comes from the applySettings
            // element rather than through GetAppSettingsKeyValue like the other getters;
            // SelectSingleNode returns null when the element is absent.
            XmlNode xNode = xmlDocument.SelectSingleNode("/configuration/applySettings/isNoApplyFileTenderMethod");
            if (xNode != null)
            {
                // Trim strips whitespace and line breaks around the element text, for example a
                // value written on its own indented line; an element that is present but empty
                // gives "", the same as a missing one.
                string tenderMethod= xNode.InnerText.Trim();
                return tenderMethod;//获取招标方式
            }
            return ""; 
        }

        #region 是否显示金额类型筛选框
        /// <summary>
        /// 是否显示金额类型筛选框
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsSelectCurrency()
        {
            // Only the text true in any letter case gives true; values such as "yes", "1" or an
            // empty string all give false.
            string val = this.GetAppSettingsKeyValue("IsSelectCurrency");
            if (!string.IsNullOrEmpty(val))
            {
                return val.ToLower() == "true" ? true : false;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 需要验证CA不验证状态的招标方式

        /// <summary>
        /// 需要验证CA不验证状态的招标方式
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsNeedCAStateTenderMethod()
        {
            // Null and empty both become "", so the result is never null.
            string val = this.GetAppSettingsKeyValue("NeedCAStateTenderMethod");
            if (string.IsNullOrEmpty(val))
            {
                return "";
            }
            else
            {
                return val;
            }
        }

        #endregion

        #region 获取应用程序配置相关

        /// <summary>
        /// 是否允许显示证书登陆节点
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsShowCALogin()
        {
            // The emptiness check runs first, so Equals is never called on a null value; the
            // comparison ignores case under the current culture, so "True" and "TRUE" both count.
            string val = GetAppSettingsKeyValue("ShowCALogin");
            return !string.IsNullOrEmpty(val) && val.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否允许显示二维码登陆节点
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsShowQRCodeLogin()
        {
            string val = GetAppSettingsKeyValue("ShowQRCodeLogin");
            return !string.IsNullOrEmpty(val) && val.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        #region 获取服务URL

        /// <summary>
        /// 获取拍卖服务地址
        /// </summary>
        /// <returns></returns>
        public string GetAuctionServiceUrl()
        {
            // GetServiceUrlByXPath resolves this path beneath the node named by serviceNodeName;
            // each URL getter in this region follows the same pattern and differs only in the
            // element name after httpWebRequest/.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/auctionUrl");
        }

        /// <summary>
        /// 获取挂牌服务地址
        /// </summary>
        /// <returns></returns>
        public string GetListingServiceUrl()
        {
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/listingUrl");
        }

        /// <summary>
        /// 获取招标文件服务地址
        /// </summary>
        /// <returns></returns>
        public string GetBiddingFileServiceUrl()
        {
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/biddingFileUrl");
        }

        /// <summary>
        /// 获取平台设置值服务地址（请求的键名直接接在其后）
        /// </summary>
        /// <returns></returns>
        public string GetSettingsValueUrl()
        {
            // The summary says the returned URL is a prefix: the requested setting key is appended
            // directly, so a key Foo is requested as the URL text followed by Foo.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/settingsValueUrl");
        }

        /// <summary>
        /// 获取消息中心地址
        /// </summary>
        /// <returns></returns>
        public string GetMessageCenterConfigInfoUrl()
        {
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/messageCenterUrl");
        }

        /// <summary>
        /// 获取报名信息地址
        /// </summary>
        /// <returns></returns>
        public string GetApplyInfoUrl()
        {
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/applyInfoUrl");
        }

        /// <summary>
        /// 获取简版保函服务地址
        /// </summary>
        /// <returns></returns>
        public string GetInvoiceLiteServiceUrl()
        {
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/invoiceLiteUrl");
        }

        /// <summary>
        /// 获取支付服务地址
        /// </summary>
        /// <returns></returns>
        public string GetPayServiceUrl()
        {
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/payInfoUrl");
        }

        /// <summary>
        /// 获取询比价服务地址
        /// </summary>
        /// <returns></returns>
        public string GetInquireCompareServiceUrl()
        {
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/inquireCompareUrl");
        }

        #endregion

        /// <summary>
        /// 缴纳保证金邮费选项是否必须勾选
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsMustPayBond()
        {
            // Same rule as the other flags: only "true" after lower-casing returns true, and a
            // missing or empty value means the option is not mandatory.
            string val = this.GetAppSettingsKeyValue("IsMustPayBond");
            if (!string.IsNullOrEmpty(val))
            {
                return val.ToLower() == "true" ? true : false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        ///投标响应进来后的对话框必须操作
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsMustResponse()
        {
            string val = this.GetAppSettingsKeyValue("IsMustResponse");
            return !string.IsNullOrEmpty(val) && val.Equals("true", StringComparison.CurrentCultureIgnoreCase);

        }

        /// <summary>
        /// Gives the NoCAId setting, the default entry when a certificate is chosen; a null or
        /// empty value is normalised to "", so callers get either the configured ID or an empty
        /// string.
        /// </summary>
        public string GetSelectedCAId()
        {
            //CA证书选择时的默认项
            string noCAId = this.GetAppSettingsKeyValue("NoCAId");
            if (string.IsNullOrEmpty(noCAId))
            {
                noCAId = "";
            }
            return noCAId;
        }

        public string GetNoCATenderMethods()
        {
            // Same null-to-"" normalisation as GetSelectedCAId, applied to the NoCATenderMethods
            // setting.
            string noCATenderMethods = this.GetAppSettingsKeyValue("NoCATenderMethods");
            if (string.IsNullOrEmpty(noCATenderMethods))
            {
                noCATenderMethods = "";
            }
            return noCATenderMethods;
        }
        #region 是否允许线上缴纳投标保证金
        /// <summary>
        /// 是否允许线上缴纳投标保证金
        /// </summary>
        /// <returns></returns>
        public bool GetIsShowBidCashDeposit()
        {
            // True only when the raw setting equals true ignoring case under the current culture,
            // e.g. "True" or "TRUE".
            return GetAppSettingsKeyValue("IsShowBidCashDeposit").Equals("true", StringComparison.CurrentCultureIgnoreCase); ;
        }
        #endregion

        #region 对答疑申请的更正的操作类型
        /// <summary>
        ///  对答疑申请的更正的操作类型
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsClarifyQuestionsType()
        {
            string val = this.GetAppSettingsKeyValue("ClarifyQuestionsType");
            if (string.IsNullOrEmpty(val))
            {
                // "01" is the fallback operation type when the setting is missing or empty; any
                // configured value, even one that is only whitespace, is returned unchanged.
                return "01";
            }
            else
            {
                return val;
            }
        }
        #endregion

        /// <summary>
        /// 投标人发送书面修改确认函
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsClarifyReceipt()
        {
            string val = this.GetAppSettingsKeyValue("IsClarifyReceipt");
            if (!string.IsNullOrEmpty(val))
            {
                // A nested form of the same rule: only a value equal to "true" after lower-casing
                // returns true, and everything else falls through to false.
                if (val.ToLower() == "true")
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 是否使用验证客户端CA插件环境
        /// </summary>
        /// <returns></returns>
        public string GetisNeedVerificationCAProType()
        {
            // Returned exactly as read, with no default applied, so the caller gets whatever
            // GetAppSettingsKeyValue yields for a missing key.
            string val = this.GetAppSettingsKeyValue("isNeedVerificationCA");
            return val;
        }

        /// <summary>
        /// 启用切换平台复选框
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsUseSelectPlatformCheckBox()
        {
            string val = this.GetAppSettingsKeyValue("IsUseSelectPlatformCheckBox");
            return !string.IsNullOrEmpty(val) && val.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }
        /// <summary>
        /// 开启视频会议功能
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsVideoConferencing()
        {
            string val = this.GetAppSettingsKeyValue("IsVideoConferencing");
            if (!string.IsNullOrEmpty(val))
            {
                // As with IsClarifyReceipt, any value other than "true" after lower-casing,
                // including an empty one, leaves the feature off.
                if (val.ToLower() == "true")
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 环境监测中是否需要使用以下证书认证功能 ：0：不使用；1：使用
        /// </summary>
        /// <returns></returns>
        public string GetIsCertAuthentication()
        {
            // The summary gives 0 and 1 as the expected values; they are not checked here, and a
            // missing or empty value becomes "", so callers can receive a third value besides 0
            // and 1.
            string val = this.GetAppSettingsKeyValue("IsCertAuthentication");
            if (!string.IsNullOrEmpty(val))
            {
                return val;
            }
            return "";
        }
        
        #endregion

        #endregion
    }
}
