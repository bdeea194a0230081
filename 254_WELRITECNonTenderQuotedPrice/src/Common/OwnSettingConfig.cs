/*
 * Reads program settings from an XML file next to the running assembly, through one shared
 * instance created on first use. SystemConfigManager builds the instance and loads
 * Config\Setting.config once. The service-URL getters pass an element name to
 * GetServiceUrlByXPath, which looks under /configuration/httpWebRequest. The app-setting getters
 * scan /configuration/appSettings/add elements by their key attribute, and a failed load is only
 * logged, so later lookups run against a document with no settings.
 */
using System;
using System.IO;
using System.Xml;
using System.Diagnostics;
using System.Collections.Generic;
using Comm.Library.Log;

namespace WELRITEC.NonTenderQuotedPrice.Common
{
    public class OwnSettingConfig
    {
        /// <summary>
        /// Set on the first SystemConfigManager call and kept for the rest of the process, even
        /// when loading failed, so the file is never read again.
        /// </summary>
        private static OwnSettingConfig systemConfigInstance;

        private XmlDocument xmlDocument = null;

        /// <summary>
        /// 构造
        /// </summary>
        private OwnSettingConfig()
        {
            // XmlDocument.Load replaces the whole content, so this declaration remains only when
            // loading fails.
            this.xmlDocument = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = this.xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", "yes");
            this.xmlDocument.AppendChild(xmldecl);
        }

        private void LoadConfigFile()
        {
            string path = Path.GetDirectoryName(this.GetType().Assembly.Location);
            // The path is built from the assembly's folder, not from the current working
            // directory.
            string url = Path.Combine(path, "Config\\Setting.config");
            this.xmlDocument.Load(url);
        }

        /// <summary>
        /// 取得实例
        /// </summary>
        /// <returns></returns>
        public static OwnSettingConfig SystemConfigManager()
        {
            if (systemConfigInstance == null)
            {
                systemConfigInstance = new OwnSettingConfig();
                try
                {
                    // A missing or unreadable file is logged and swallowed, and the instance is
                    // still returned. Service-URL lookups then throw, while app settings come back
                    // empty so their defaults apply.
                    systemConfigInstance.LoadConfigFile();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                }
            }

            return systemConfigInstance;
        }

        /// <summary>
        /// 根据 xpath 获取服务地址路径
        /// </summary>
        /// <param name="xPath">xpath</param>
        private string GetServiceUrlByXPath(string xPath)
        {
            Debug.Assert(!String.IsNullOrEmpty(xPath), "xPath 不应该为空");
            
            // xPath is evaluated relative to the httpWebRequest node, so a plain element name such
            // as "nonTenderSavePriceUrl" selects its child element.
            XmlNode httpWebRequestNode = xmlDocument.SelectSingleNode("/configuration/httpWebRequest");
            // If the httpWebRequest section is missing, httpWebRequestNode is null and the
            // descriptive exception below is thrown.
            XmlNode selectedNode = httpWebRequestNode != null ? httpWebRequestNode.SelectSingleNode(xPath) : null;
          
            if (selectedNode != null)
            {
                string serviceUrl = selectedNode.InnerText;
                if (!String.IsNullOrEmpty(serviceUrl))
                {
                    // Addresses starting with "http" are returned unchanged. A value starting with
                    // '/' loses that one character, so "/api/price" becomes "api/price", and any
                    // other value is returned as written.
                    if (serviceUrl.StartsWith("http")) return serviceUrl;

                    if (serviceUrl.StartsWith(Path.AltDirectorySeparatorChar.ToString()))
                    {
                        serviceUrl = serviceUrl.Remove(0,1);
                    }

                    return serviceUrl;
                }
            }
            // A missing node and empty node text both end here, so every URL getter either returns
            // a non-empty string or throws.
            string message = string.Format("没有找到[{0}]的配置信息", xPath);
            throw new Exception(message);

        }

        /// <summary>
        /// 根据 appSettings下的key节点获取对应的value
        /// </summary>
        /// <param name="key"></param>
        public string GetAppSettingsKeyValue(string key)
        {
            string value = "";
            XmlNode selectedNode = null;
            // The first add element whose key attribute equals key wins. A null key is compared as
            // an empty string, and no match returns an empty string.
            XmlNodeList addNodes = xmlDocument.SelectNodes("/configuration/appSettings/add");
            if (addNodes != null)
            {
                foreach (XmlNode node in addNodes)
                {
                    XmlAttribute keyAttribute = node.Attributes["key"];
                    if (keyAttribute != null && keyAttribute.Value == (key ?? ""))
                    {
                        selectedNode = node;
                        break;
                    }
                }
            }
            if (selectedNode != null)
            {
                value = selectedNode.Attributes["value"].Value;
            }
            return value;
        }
        internal string GetSignUpUrl()
        {
            return GetServiceUrlByXPath("linkerInfoUrl");
        }

        /// <summary>
        /// 报价轮次信息列表获取地址
        /// </summary>
        /// <returns>报价轮次信息列表获取地址</returns>
        public string GetRoundInformationServiceUrl()
        {
            return GetServiceUrlByXPath("nonTenderRoundInformationUrl");
        }
        /// <summary>
        /// 报价信息获取地址
        /// </summary>
        /// <returns>报价信息获取地址</returns>
        public string GetQuotationInformationServiceUrl()
        {
            return GetServiceUrlByXPath("nonTenderQuotationInformationUrl");
        }
        public string GetqryEvalExpertSignatureReportStatusServiceUrl()
        {
            return GetServiceUrlByXPath("qryEvalExpertSignatureReportStatus");
        }
        /// <summary>
        /// 供应商报价文件存储地址
        /// </summary>
        /// <returns>供应商报价文件存储地址</returns>
        public string GetResponseFileServiceUrl()
        {
            return GetServiceUrlByXPath("nonTenderResponseFileUrl");
        }
        /// <summary>
        /// 供应商谈判文件存储地址
        /// </summary>
        /// <returns>供应商谈判文件存储地址</returns>
        public string GetNegotiationFileServiceUrl()
        {
            return GetServiceUrlByXPath("nonTenderNegotiationFileUrl");
        }
        /// <summary>
        /// 供应商附件文件存储地址
        /// </summary>
        /// <returns>供应商附件文件存储地址</returns>
        public string GetAttachedFileServiceUrl()
        {
            return GetServiceUrlByXPath("nonTenderAttachedFileUrl");
        }

        /// <summary>
        /// 获取非招标文件下载地址
        /// </summary>
        /// <returns></returns>
        public string GetDownLoadFileServiceUrl()
        {
            return GetServiceUrlByXPath("nonTenderDownLoadFileUrl");
        }
        /// <summary>
        /// 上传文件地址
        /// </summary>
        /// <returns></returns>
        public string GetNonTenderUploadFileServiceUrl()
        {
            return GetServiceUrlByXPath("nonTenderUploadFile");
        }
        /// <summary>
        /// 删除附件地址
        /// </summary>
        /// <returns></returns>
        public string GetDeleteFileServiceUrl()
        {
            return GetServiceUrlByXPath("nonTenderDeleteFileUrl");
        }
        /// <summary>
        /// 保存报价信息
        /// </summary>
        /// <returns></returns>
        public string GetSavePriceServiceUrl()
        {
            return GetServiceUrlByXPath("nonTenderSavePriceUrl");
        }
        /// <summary>
        /// 提交报价信息
        /// </summary>
        /// <returns></returns>
        public string GetSubmitPriceServiceUrl()
        {
            return GetServiceUrlByXPath("nonTenderSubmitPriceUrl");
        }
        /// <summary>
        /// 查询即时报价信息URL
        /// </summary>
        /// <returns></returns>
        public string GetImmediatelyQuotedPriceUrl()
        {
            return GetServiceUrlByXPath("immediatelyQuotedPrice");
        }
        /// <summary>
        /// 报价汇总记录URL
        /// </summary>
        /// <returns></returns>
        public string GetOfferRecordBySupplierIdUrl()
        {
            return GetServiceUrlByXPath("offerRecordBySupplierId");
        }
        /// <summary>
        /// 表示上传附件的时候必须是PDF文件
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsNonTenderIsMustSign()
        {
            // The comparison ignores case, so "true" and "TRUE" both enable the setting; an empty,
            // missing or other value gives false.
            string value = GetAppSettingsKeyValue("NonTenderIsMustSign");
            return !String.IsNullOrEmpty(value) && value.Equals("true",StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 报价附件最大值
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsNonTenderMaxFileSize()
        {
            // Returns the configured text, or "100" when the key is missing or empty; the value is
            // not checked to be a number.
            string value = GetAppSettingsKeyValue("MaxFileSize");

            string value2 = GetAppSettingsKeyValue("MaxFileSize");
            if (!String.IsNullOrEmpty(value2))
            {
                return value2;
            }
            return "100";
        }
       
        /// <summary>
        /// 报价附件的最大数量
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsNonTenderMaxFileNum()
        {
            // Returns the configured text, or "20" when the key is missing or empty; the value is
            // not checked to be a number.
            string value = GetAppSettingsKeyValue("MaxFileNum");

            string value2 = GetAppSettingsKeyValue("MaxFileNum");
            if (!String.IsNullOrEmpty(value2))
            {
                return value2;
            }
            return "20";
        }
    }
}
