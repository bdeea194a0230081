/*
 * Reads the bid file maker's settings from Config\Setting.config next to the assembly and exposes
 * each one through a typed getter, with a built-in default when a key is absent. One lazily
 * created instance is obtained through BidFileMakerSettingConfigManager. That method loads the XML
 * once. It also builds a web proxy from a separate proxy file and assigns it to
 * Comm.Net.Base.Proxy.WebProxy. Most getters look up an add element under
 * /configuration/appSettings by key and turn its value into a string, a flag or a list; the size
 * limits read elements under /configuration/tender instead. The loaded document is the state every
 * getter shares, and the file is read at most once per process, so edits to it are not seen until
 * the process restarts.
 */
using Comm.Library.Log;
using Comm.Net.Base;
using WELRITEC.BaseLibrary;
using WELRITEC.FrmMessageBox;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;

namespace WELRITEC.BaseHelper
{
    /// <summary>
    /// 全局设置获取类
    /// </summary>
    public class BidFileMakerSettingConfig
    {
        /// <summary>
        ///  构造方法
        /// </summary>
        private BidFileMakerSettingConfig()
        {
            // The constructor is private, so instances come only through
            // BidFileMakerSettingConfigManager. The document starts with just an XML declaration.
            // If LoadConfigFile later finds the file, Load replaces this content, so the
            // declaration alone survives only when no config file exists, and then every getter
            // sees no settings.
            xmlDocument = new XmlDocument();
            // With XmlResolver set to null, Load does not fetch external resources such as DTDs or
            // external entities referenced by the config file.
            xmlDocument.XmlResolver = null;
            xmlDocument.AppendChild(xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", "yes"));
        }

        /// <summary>
        /// Cached instance handed out by BidFileMakerSettingConfigManager; it stays null until the
        /// first call to that method.
        /// </summary>
        private static BidFileMakerSettingConfig systemConfigInstance { get; set; }

        /// <summary>
        /// Creates the shared instance on the first call and returns that same object on later
        /// calls. Creation runs in a fixed order: build the empty document, load the config file,
        /// then build and publish the proxy. Getters should be reached through this method, because
        /// it is the only path that loads the file.
        /// </summary>
        public static BidFileMakerSettingConfig BidFileMakerSettingConfigManager()
        {
            if (systemConfigInstance == null)
            {
                // The instance is stored before loading, so it stays cached even if loading
                // throws; later calls then return it without retrying the load.
                systemConfigInstance = new BidFileMakerSettingConfig();
                try
                {
                    // A missing config file is not an error. A malformed one throws here, is
                    // caught below, and also skips the proxy assignment on the next line.
                    systemConfigInstance.LoadConfigFile();
                    // GetWebProxy catches its own errors and returns null unless proxy type 1 or 2
                    // is configured, so in that case this assigns null to the shared
                    // Comm.Net.Base.Proxy.WebProxy, replacing any earlier value.
                    Comm.Net.Base.Proxy.WebProxy = systemConfigInstance.GetWebProxy();
                }
                catch (Exception ex)
                {
                    // Only the message is logged; the exception is swallowed and the instance is
                    // still returned to the caller.
                    LogHelper.WriteLog("获取投标文件制作工具配置项异常" + ex.Message);
                }
            }
            return systemConfigInstance;
        }

        /// <summary>
        /// 配置文件
        /// </summary>
        private XmlDocument xmlDocument { get; set; }

        /// <summary>
        /// 加载配置文件
        /// </summary>
        private void LoadConfigFile()
        {
            // The path is built from the folder of the assembly that defines this class, not from
            // the process's current directory: an assembly in folder D gives
            // D\Config\Setting.config.
            string cnfigfile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(this.GetType().Assembly.Location), "Config\\Setting.config");
            // When the file is absent, the document keeps only its declaration, so every getter
            // falls back to its default.
            if (System.IO.File.Exists(cnfigfile))
            {
                this.xmlDocument.Load(cnfigfile);
            }
        }

        /// <summary>
        /// 获取代理对象
        /// </summary>
        /// <returns></returns>
        private IWebProxy GetWebProxy()
        {
            // Builds the proxy from the separate proxy file read by GetProxyInfo, not from
            // Setting.config. Any exception raised while reading or using those values is caught
            // below and turns into a null result.
            try
            {
                Dictionary<string, string> dicProxyInfo = GetProxyInfo();


                if (dicProxyInfo == null) return null;

                // When the proxy file or its proxy-type element is missing, GetProxyInfo returns a
                // dictionary without this key, so the indexer throws KeyNotFoundException; the
                // catch below logs it and the method returns null.
                string strProxyType = dicProxyInfo[ProxyConst.KEY_PROXYTYPE];

                int proxyType = 0;
                // An empty or non-numeric type leaves proxyType at 0, which matches neither branch
                // and ends in null.
                int.TryParse(strProxyType, out proxyType);
                // Type 1 selects the current user's system proxy settings and type 2 an explicit
                // address with credentials; every other number, such as 0 or 3, means no proxy.
                if (proxyType == 1)
                {

                    return WebRequest.GetSystemWebProxy(); ;
                }
                else if (proxyType == 2)
                {
                    WebProxy wp2 = new WebProxy();
                    string proxytHost = dicProxyInfo[ProxyConst.KEY_HOST].Substring(0, dicProxyInfo[ProxyConst.KEY_HOST].Length - 1);
                    wp2.Address = new System.Uri(proxytHost + ":" + dicProxyInfo[ProxyConst.KEY_PORT]);
                    // Username and password are taken verbatim from the proxy file; if either key
                    // is missing the lookup throws, the exception is caught, and the result is
                    // null.
                    wp2.Credentials = new NetworkCredential(dicProxyInfo[ProxyConst.KEY_USERNAME], dicProxyInfo[ProxyConst.KEY_PASSWORD]);
                    return wp2;
                }
            }
            catch (Exception e)
            {
                // Logs the message and falls through to return null, so callers get no proxy
                // rather than an exception.
                Comm.Library.Log.LogHelper.WriteLog("没有初始化webProxy!" + e.Message);
            }
            return null;
        }

        /// <summary>
        /// 获取配置
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, string> GetProxyInfo()
        {
            // Collects the proxy settings into a dictionary keyed by the ProxyConst key names. It
            // returns an empty dictionary when the file or its /configuration/proxy element is
            // missing.
            Dictionary<string, string> dicProxyInfo = new Dictionary<string, string>();

            if (File.Exists(ProxyConst.CONFIG_FILE_PATH))
            {
                var xd = new XmlDocument();
                // As in the constructor, external resources are not resolved while the proxy file
                // loads.
                xd.XmlResolver = null;
                // A malformed proxy file throws from Load; nothing here catches it, so it reaches
                // the catch in GetWebProxy.
                xd.Load(ProxyConst.CONFIG_FILE_PATH);

                var proxy = xd.SelectSingleNode("/configuration/proxy");
                if (proxy == null) return dicProxyInfo;
                // Only children whose element name equals one of the five known keys are copied,
                // using their InnerText, and other children are ignored. Because Add is used, two
                // children with the same name throw ArgumentException, which GetWebProxy catches,
                // so no proxy is set.
                foreach (XmlNode childNode in proxy.ChildNodes)
                {
                    if (childNode.Name == ProxyConst.KEY_PROXYTYPE) dicProxyInfo.Add(ProxyConst.KEY_PROXYTYPE, childNode.InnerText);
                    if (childNode.Name == ProxyConst.KEY_HOST) dicProxyInfo.Add(ProxyConst.KEY_HOST, childNode.InnerText);
                    if (childNode.Name == ProxyConst.KEY_PORT) dicProxyInfo.Add(ProxyConst.KEY_PORT, childNode.InnerText);
                    if (childNode.Name == ProxyConst.KEY_USERNAME) dicProxyInfo.Add(ProxyConst.KEY_USERNAME, childNode.InnerText);
                    if (childNode.Name == ProxyConst.KEY_PASSWORD) dicProxyInfo.Add(ProxyConst.KEY_PASSWORD, childNode.InnerText);
                }
            }
            return dicProxyInfo;
        }

        #region 应用自定义标签

        /// <summary>
        /// 获取指定key的值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private string GetAppSettingsKeyValue(string key)
        {
            // Finds the add element with the given key under /configuration/appSettings and
            // returns its value attribute, or an empty string when no matching element exists.
            string returnValue = "";
            // The key is placed between single quotes inside the XPath, so it must not itself
            // contain a single quote; every caller in this class passes a fixed literal. If
            // several add elements share a key, SelectSingleNode returns the first in document
            // order.
            XmlNode appReglerNode = this.xmlDocument.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']");
            if (appReglerNode != null)
            {
                // A matching element without a value attribute makes Attributes["value"] null, and
                // reading Value then throws NullReferenceException.
                returnValue = appReglerNode.Attributes["value"].Value;
            }
            return returnValue;
        }

        /// <summary>
        /// 获取自定义节点appRegulers下的子节点,例如<appRegulers><CAName>加密锁</CAName></appRegulers>,nodeName=CAName返回CAName节点
        /// </summary>
        /// <param name="nodeName"></param>
        /// <returns></returns>
        private XmlNode GetAppRegulerNode(string nodeName)
        {
            // Returns the first child of /configuration/appRegulers with the given element name,
            // or null when that node is absent.
            return this.xmlDocument?.SelectSingleNode("/configuration/appRegulers/" + nodeName);
        }


        /// <summary>
        /// 获取影响文件选择器导入文件格式
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetImportFileFormat(string key)
        {
            // The comparison is exact and case-sensitive, and key must not be null. Only
            // "ZwrQuote" gets the fixed spreadsheet filter; any other key, such as "zwrquote",
            // gets the root filter.
            if (key.Equals("ZwrQuote"))//针对ZwrQuote键要另写处理
            {
                return "*.xls;*.xlsx;";
            }
            else
                return GetRootImportFileFilter();
        }

        /// <summary>
        /// 获取根导入文件格式
        /// </summary>
        public string GetRootImportFileFilter()
        {
            // The setting is a semicolon-separated list of wildcard patterns, in the same form as
            // the built-in default below.
            string result = this.GetAppSettingsKeyValue("ImportFileFilter");

            // An empty or missing ImportFileFilter setting falls back to a fixed list of PDF,
            // presentation, spreadsheet and image patterns.
            if (string.IsNullOrEmpty(result))
            {
                result = "*.pdf;*.ppt;*.pptx;*.xls;*.xlsx;*.png;*.jpg";
            }
            return result;
        }

        /// <summary>
        /// CA签章按钮字体设置
        /// </summary>
        public bool GetIsCustomCASignBtnColor()
        {
            string isCustomCASignBtnColor = this.GetAppSettingsKeyValue("IsCustomCASignBtnColor");
            // Flag pattern shared by most boolean getters below: the setting must be present and
            // equal "true" ignoring case. So "True" or "TRUE" give true, while "1", "yes" or a
            // missing key give false.
            return !string.IsNullOrEmpty(isCustomCASignBtnColor) && isCustomCASignBtnColor.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 获取税率
        /// </summary>
        /// <returns></returns>
        public string GetTaxRateValue()
        {
            // The rate is returned as raw text; any parsing is left to the caller, and a missing
            // key gives an empty string.
            return this.GetAppSettingsKeyValue("TaxRateValue");
        }

        public string GetKeepDecimalPlacesValue()
        {
            // Returned as raw text with no parsing; an empty string when the setting is absent.
            return this.GetAppSettingsKeyValue("KeepDecimalPlacesValue");
        }

        /// <summary>
        /// 获取CA签章按钮的背景色
        /// </summary>
        public string GetCASignBackColor()
        {
            // The colour text is returned as configured, with no validation; an empty string when
            // unset.
            return this.GetAppSettingsKeyValue("CASignBackColor");
        }

        /// <summary>
        /// 获取CA签章按钮的前景色
        /// </summary>
        public string GetCASignForeColor()
        {
            return this.GetAppSettingsKeyValue("CASignForeColor");
        }

        /// <summary>
        /// 标书库是否可以导入相同的子叶目录下的文件，默认false，强制限制相同文件
        /// </summary>
        /// <returns></returns>
        public bool GetIsCanImportSameFile()
        {
            string isCanImportSameFile = GetAppSettingsKeyValue("IsCanImportSameFile");

            if (String.IsNullOrEmpty(isCanImportSameFile))
            {
                return false;
            }
            else
            {
                // Unlike the other flags, this one compares against "01" exactly. "01" gives true,
                // while "true", "1" or "01 " with a trailing space give false.
                return isCanImportSameFile == "01";
            }
        }

        /// <summary>
        /// 获取IsQYS
        /// </summary>
        /// <returns></returns>
        public bool GetIsQYS()
        {
            string IsQYS = this.GetAppSettingsKeyValue("IsQYS");
            return !string.IsNullOrEmpty(IsQYS) && IsQYS.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 获取IsHideSignatureToolbar
        /// </summary>
        /// <returns></returns>
        public bool GetIsHideSignatureToolbar()
        {
            string IsHideSignatureToolbar = this.GetAppSettingsKeyValue("IsHideSignatureToolbar");
            return !string.IsNullOrEmpty(IsHideSignatureToolbar) && IsHideSignatureToolbar.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 获取IsWhoScanWhoEncNoShowCA
        /// </summary>
        /// <returns></returns>
        public bool GetIsWhoScanWhoEncNoShowCA()
        {
            string IsWhoScanWhoEncNoShowCA = this.GetAppSettingsKeyValue("IsWhoScanWhoEncNoShowCA");
            return !string.IsNullOrEmpty(IsWhoScanWhoEncNoShowCA) && IsWhoScanWhoEncNoShowCA.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 获取IsSignatureByCommonSealCount
        /// </summary>
        /// <returns></returns>
        public bool GetIsSignatureByCommonSealCount()
        {
            string IsSignatureByCommonSealCount = this.GetAppSettingsKeyValue("IsSignatureByCommonSealCount");
            return !string.IsNullOrEmpty(IsSignatureByCommonSealCount) && IsSignatureByCommonSealCount.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        public bool GetIsBidFileDataCheckV2()
        {
            string IsBidFileDataCheckV2 = this.GetAppSettingsKeyValue("IsBidFileDataCheckV2");
            return !string.IsNullOrEmpty(IsBidFileDataCheckV2) && IsBidFileDataCheckV2.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        public bool GetIsUseMakeTemplatePath()
        {
            string IsUseMakeTemplatePath = this.GetAppSettingsKeyValue("IsUseMakeTemplatePath");
            return !string.IsNullOrEmpty(IsUseMakeTemplatePath) && IsUseMakeTemplatePath.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否禁止在表格中手动添加行-全局字段
        /// </summary>
        /// <returns></returns>
        public bool GetIsAllowforbidAddNewRow()
        {
            string isAllowforbidAddNewRow = this.GetAppSettingsKeyValue("IsAllowforbidAddNewRow");
            return !string.IsNullOrEmpty(isAllowforbidAddNewRow) && isAllowforbidAddNewRow.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        public bool GetIsVALDABEXPlatform()
        {
            string IsVALDABEXPlatform = this.GetAppSettingsKeyValue("IsVALDABEXPlatform");
            return !string.IsNullOrEmpty(IsVALDABEXPlatform) && IsVALDABEXPlatform.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        public string GetBidLibraryFileSavePath()
        {
            // The optional suffix is appended to the folder name itself rather than added as a
            // sub-folder. With QuaSaveFolder "F" and suffix "_2" the path is WorkPath\F_2; with no
            // suffix it is WorkPath\F.
            string suffix = this.GetAppSettingsKeyValue("BidFileSavePathSuffix");
            if (string.IsNullOrEmpty(suffix))
            {
                // QuaSaveFolder is the static field set from the BaseLibrary platform type, and
                // the work path comes from the BaseLibrary SettingConfig singleton, so both must
                // be available here.
                return System.IO.Path.Combine(BaseLibrary.SettingConfig.SystemConfigManager().GetWorkPath(), QuaSaveFolder);
            }
            else
            {
                return System.IO.Path.Combine(BaseLibrary.SettingConfig.SystemConfigManager().GetWorkPath(), QuaSaveFolder + suffix);
            }
        }

        /// <summary>
        /// 工程量清单是否显示合计
        /// </summary>
        /// <returns></returns>
        public bool GetIsShowGoodsAmount()
        {
            string IsShowGoodsAmount = this.GetAppSettingsKeyValue("IsShowGoodsAmount");
            return !string.IsNullOrEmpty(IsShowGoodsAmount) && IsShowGoodsAmount.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 标书库是否需求验证登录
        /// </summary>
        /// <returns></returns>
        public bool GetBidLibraryIsLogin()
        {
            string BidLibraryIsLogin = this.GetAppSettingsKeyValue("BidLibraryIsLogin");
            return !string.IsNullOrEmpty(BidLibraryIsLogin) && BidLibraryIsLogin.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 招标文件里项目负责人是否限制只有一个
        /// </summary>
        /// <returns></returns>
        public bool GetIsOnlyOneProjectLeader()
        {
            string isOnlyOneProjectLeader = this.GetAppSettingsKeyValue("IsOnlyOneProjectLeader");
            return !string.IsNullOrEmpty(isOnlyOneProjectLeader) && isOnlyOneProjectLeader.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 投标人基本信息是否需要同招标方接口同步
        /// </summary>
        /// <returns></returns>
        public bool GetAddBidderBasicInfoByServer()
        {
            string addBidderBasicInfoByServer = this.GetAppSettingsKeyValue("AddBidderBasicInfoByServer");
            return !string.IsNullOrEmpty(addBidderBasicInfoByServer) && addBidderBasicInfoByServer.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否显示验收附件
        /// </summary>
        /// <returns></returns>
        public bool GetIsShowYanShouAttachment()
        {
            string IsShowYanShouAttachment = this.GetAppSettingsKeyValue("IsShowYanShouAttachment");
            return !string.IsNullOrEmpty(IsShowYanShouAttachment) && IsShowYanShouAttachment.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 赋值请修改父标题名称为xx
        /// </summary>
        /// <returns></returns>
        public string GetContractAttachmentTitle()
        {
            return this.GetAppSettingsKeyValue("ContractAttachmentTitle");
        }


        public bool GetIsUseDTProjectLeader()
        {
            string isUseDTProjectLeader = this.GetAppSettingsKeyValue("IsUseDTProjectLeader");
            return !string.IsNullOrEmpty(isUseDTProjectLeader) && isUseDTProjectLeader.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 投标人拟委任的项目经理是否需要检测填写
        /// </summary>
        /// <returns></returns>
        public bool GetIsCheckProjectManagerFill()
        {
            string isCheckProjectManagerFill = this.GetAppSettingsKeyValue("IsCheckProjectManagerFill");
            return !string.IsNullOrEmpty(isCheckProjectManagerFill) && isCheckProjectManagerFill.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否追加未响应的说明
        /// </summary>
        /// <returns></returns>
        public bool GetIsAppendNoResponse()
        {
            string isAppendNoResponse = this.GetAppSettingsKeyValue("IsAppendNoResponse");
            return !string.IsNullOrEmpty(isAppendNoResponse) && isAppendNoResponse.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 未响应的的资质文件说明标题名称
        /// </summary>
        /// <returns></returns>
        public string GetAppendNoResponseTitle()
        {
            string appendNoResponseTitle = this.GetAppSettingsKeyValue("AppendNoResponseTitle");
            // A missing or empty title falls back to the fixed Chinese caption shown.
            return string.IsNullOrEmpty(appendNoResponseTitle) ? "未响应的资质证明文件说明" : appendNoResponseTitle;
        }

        /// <summary>
        /// 未响应的说明内容
        /// </summary>
        /// <returns></returns>
        public string GetAppendNoResponseText()
        {
            string appendNoResponseText = this.GetAppSettingsKeyValue("AppendNoResponseText");
            // A missing or empty text falls back to the literal shown, which is returned
            // unchanged.
            return string.IsNullOrEmpty(appendNoResponseText) ? "|无" : appendNoResponseText;
        }

        /// <summary>
        /// 针对部分通过最终页生成投标文件需要替换的
        /// </summary>
        /// <returns></returns>
        public string GetPriceUnit()
        {
            // Returned as raw text; an empty string when unset.
            return GetAppSettingsKeyValue("PriceUnit");
        }

        public bool GetIsAttachedTableUseTemplateFile()
        {
            string value = GetAppSettingsKeyValue("IsAttachedTableUseTemplateFile");
            return !string.IsNullOrEmpty(value) && value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 商务标自定义总价是否在前
        /// </summary>
        /// <returns></returns>
        public bool GetMasterTotalPriceIsFront()
        {
            string value = GetAppSettingsKeyValue("MasterTotalPriceIsFront");
            return !string.IsNullOrEmpty(value) && value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 获取是否限制评标办法下的条款需回复才能本章节（响应文件格式检查）
        /// </summary>
        /// <returns></returns>
        public bool GetIsCheckEvalReplyByNextStep()
        {
            string IsCheckEvalReplyByNextStep = this.GetAppSettingsKeyValue("IsCheckEvalReplyByNextStep");
            return !string.IsNullOrEmpty(IsCheckEvalReplyByNextStep) && IsCheckEvalReplyByNextStep.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Excel多行编辑器是否可见
        /// </summary>
        /// <returns></returns>
        public bool GetIsVisibleMasterMulPriceGrid()
        {
            string value = GetAppSettingsKeyValue("IsVisibleMasterMulPriceGrid");
            return !string.IsNullOrEmpty(value) && value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 特殊导航XML--高速公路：一个附件下的table不从r:id=rId*开始的特殊格式(打开文件名, 标书上传完成后删除)
        /// </summary>
        /// <returns></returns>
        public string GetSpecialNaviXmlName()
        {
            string value = GetAppSettingsKeyValue("SpecialNaviXmlName");
            // GetAppSettingsKeyValue already gives an empty string for a missing key, so this
            // returns the configured name or an empty string.
            return string.IsNullOrEmpty(value) ? "" : value;
        }

        /// <summary>
        /// 无CA导航XML(打开文件名)
        /// </summary>
        /// <returns></returns>
        public string GetNoCANaviXmlName()
        {
            string value = GetAppSettingsKeyValue("NoCANaviXmlName");
            return string.IsNullOrEmpty(value) ? "" : value;
        }

        /// <summary>
        /// 发票核验
        /// </summary>
        /// <returns></returns>
        public string GetInvoiceVerificationName()
        {
            string value = GetAppSettingsKeyValue("InvoiceVerificationNaviXmlName");
            return string.IsNullOrEmpty(value) ? "" : value;
        }

        /// <summary>
        /// 发票核验查看
        /// </summary>
        /// <returns></returns>
        public string GetInvoiceVerificationViewName()
        {
            string value = GetAppSettingsKeyValue("InvoiceVerificationViewNaviXmlName");
            return string.IsNullOrEmpty(value) ? "" : value;
        }

        /// <summary>
        /// 是否兼容数字类型的单元格（部分客户没有做数字类型限制，导致或天工具读取标书而出现问题）
        /// </summary>
        /// <returns></returns>
        public bool GetIsCompatibleNumberCol()
        {
            string value = GetAppSettingsKeyValue("IsCompatibleNumberCol");
            return !string.IsNullOrEmpty(value) && value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 特殊查看XML
        /// </summary>
        /// <returns></returns>
        public string GetSpecialViewNaviXmlName()
        {
            string value = GetAppSettingsKeyValue("SpecialViewNaviXmlName");
            return string.IsNullOrEmpty(value) ? "" : value;
        }

        /// <summary>
        /// 兼容字符串类型的txt类型单元格（多个以,分隔，默认number）
        /// </summary>
        /// <returns></returns>
        public List<string> GetCompatibleNumberColStr()
        {
            // A new list is built on every call, so callers may change it without affecting later
            // calls.
            List<string> list = new List<string>();
            string value = GetAppSettingsKeyValue("CompatibleNumberColStr");
            if (!string.IsNullOrEmpty(value))
            {
                // Only the whole string is trimmed, not each item, and empty items are skipped. So
                // "number, text" gives "number" and " text" with its leading space, and ",," gives
                // an empty list rather than the default.
                string[] txtArr = value.Trim().Split(',');
                foreach (var txt in txtArr)
                {
                    if (!string.IsNullOrEmpty(txt))
                    {
                        list.Add(txt);
                    }
                }
                return list;
            }
            else
            {
                // Only a missing or empty setting produces the one-item default list holding
                // "number".
                list.Add("number");
                return list;//默认设置
            }
        }

        /// <summary>
        /// 根据招标人当前设置的评标办法隐藏对应的商务技术版章节
        /// </summary>
        /// <returns></returns>
        public string GetNoHaveScoreFactorsByEvalMethod()
        {
            // Returned as raw text; an empty string when unset.
            string value = GetAppSettingsKeyValue("NoHaveScoreFactorsByEvalMethod");
            return string.IsNullOrEmpty(value) ? "" : value;
        }

        /// <summary>
        /// 获取关键人员章节名称，若有两个章节名，用;分割
        /// </summary>
        /// <returns></returns>
        public string GetKeyPersonChapterName()
        {
            // Returned as one string, with any ';' that separates two chapter names left in place.
            return this.GetAppSettingsKeyValue("KeyPersonChapterName");
        }

        /// <summary>
        /// 工程量清单保存时更改为手动修改价格---默认，是
        /// </summary>
        /// <returns></returns>
        public bool GetIsSynchrodataChangePriceByUnit()
        {
            string value = GetAppSettingsKeyValue("IsSynchrodataChangePriceByUnit");
            // Default-true flag: a missing or empty setting gives true, and only a present value
            // other than "true" (ignoring case), such as "false" or "0", gives false.
            return string.IsNullOrEmpty(value) || value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 主体包含所需及可提供资质一览表--用于作用到主体定义，联合体将主体制作下且只读，联合体增加资质文件
        /// </summary>
        /// <returns></returns>
        public bool GetIsLeaderIncludeCertificateList()
        {
            string value = GetAppSettingsKeyValue("IsLeaderIncludeCertificateList");
            return !string.IsNullOrEmpty(value) && value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 工程量清单保存时追加单位（例如修改表格添加一行单位追加数据）--默认，是
        /// </summary>
        /// <returns></returns>
        public bool GetIsSynchrodataAppendUnit()
        {
            string value = GetAppSettingsKeyValue("IsSynchrodataAppendUnit");
            // Default true, as in GetIsSynchrodataChangePriceByUnit: only an explicit value other
            // than "true" turns it off.
            return string.IsNullOrEmpty(value) || value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 检查开标一览表总价和工程量清单是否相等
        /// </summary>
        /// <returns></returns>
        public bool GetIsCheckPriceSame()
        {
            string value = GetAppSettingsKeyValue("IsCheckPriceSame");
            return !string.IsNullOrEmpty(value) && value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 检查技术标中承诺总工期（日历天）和保证金金额（元）是否为空
        /// </summary>
        /// <returns></returns>
        public bool GetIsCheckDurationAndBidDepositEmpty()
        {
            string value = GetAppSettingsKeyValue("IsCheckDurationAndBidDepositEmpty");
            return !string.IsNullOrEmpty(value) && value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 根据关键资质条件过滤掉资格评审因素
        /// </summary>
        /// <returns></returns>
        public bool GetIsFilterEvalFactorByZJHG()
        {
            string value = GetAppSettingsKeyValue("IsFilterEvalFactorByZJHG");
            return !string.IsNullOrEmpty(value) && value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 根据关键资质条件过滤掉商务和技术因素
        /// </summary>
        /// <returns></returns>
        public bool GetIsFilterEvalFactorByBT()
        {
            string value = GetAppSettingsKeyValue("IsFilterEvalFactorByBT");
            return !string.IsNullOrEmpty(value) && value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否评审标准为空的情况下显示商务技术版 
        /// </summary>
        /// <returns></returns>
        public bool GetIsEvalFactorEmptyShowBT()
        {
            string value = GetAppSettingsKeyValue("IsEvalFactorEmptyShowBT");
            return !string.IsNullOrEmpty(value) && value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 制作完成文件检查 -未解除文档保护且存在空白内容
        /// </summary>
        /// <returns></returns>
        public bool GetIsCheckUnprotectNullOrEmpty()
        {
            string value = GetAppSettingsKeyValue("IsCheckUnprotectNullOrEmpty");
            return !string.IsNullOrEmpty(value) && value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 评审标准为qualitative、fuzzyEVAL和pneEVAL类型的FactorsBZB4列必须选；限制评标方法下的条款需要回复
        /// </summary>
        /// <returns></returns>
        public string MTSelectNoTips()
        {
            // Returned as raw text; an empty string when unset.
            string value = GetAppSettingsKeyValue("MTSelectNoTips");
            return string.IsNullOrEmpty(value) ? "" : value;
        }

        /// <summary>
        /// 当一览表定义是标书主体时是否启用单独签字
        /// </summary>
        /// <returns></returns>
        public bool GetIsCheckTableofGeneralIsMust()
        {
            string value = GetAppSettingsKeyValue("IsCheckTableofGeneralIsMust");
            return !string.IsNullOrEmpty(value) && value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 设备成套清单是否使用SN列，默认为true即需要检查
        /// </summary>
        /// <returns></returns>
        public bool GetIsEQUseSN()
        {
            string value = GetAppSettingsKeyValue("IsEQUseSN");
            // Default true: the check stays on unless the setting holds something other than
            // "true".
            return string.IsNullOrEmpty(value) || value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否设置商务技术价格汇总表 
        /// </summary>
        /// <returns></returns>
        public bool GetIsSetMTMargin()
        {
            string value = GetAppSettingsKeyValue("IsSetMTMargin");
            // Default true when the setting is missing or empty.
            return string.IsNullOrEmpty(value) || value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否是财务报表具备子表
        /// </summary>
        /// <returns></returns>
        public bool GetIsFinancetHasSublist()
        {
            string value = GetAppSettingsKeyValue("IsFinancetHasSublist");
            // Default true when the setting is missing or empty; for example "no" gives false.
            return string.IsNullOrEmpty(value) || value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 投标文件是否必须上传授权委托书
        /// </summary>
        /// <returns></returns>
        public bool GetIsBidHasAuthorFile()
        {
            string value = GetAppSettingsKeyValue("IsBidHasAuthorFile");
            return !string.IsNullOrEmpty(value) && value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 获取结构化自动赋值的目录类型
        /// </summary>
        /// <returns></returns>
        public string GetStructAutoValueChapterType()
        {
            string value = GetAppSettingsKeyValue("StructAutoValueChapterType");
            // Returns the raw '|'-separated text; StructAutoChapterTypeList splits it and caches
            // the pieces.
            return string.IsNullOrEmpty(value) ? "" : value;
        }

        /// <summary>
        /// 响应项名称是否使用因素名称
        /// </summary>
        /// <returns></returns>
        public bool GetIsRespItemNameUseFactorName()
        {
            string value = GetAppSettingsKeyValue("IsRespItemNameUseFactorName");
            return !string.IsNullOrEmpty(value) && value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否自动生成联合体名称
        /// </summary>
        /// <returns></returns>
        public bool GetIsAutoCreateConsortiumName()
        {
            string value = GetAppSettingsKeyValue("IsAutoCreateConsortiumName");
            return !string.IsNullOrEmpty(value) && value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 无内容时的显示格式，默认"无{0}"
        /// </summary>
        /// <returns></returns>
        public string GetMTNoContentFormat()
        {
            string value = GetAppSettingsKeyValue("MTNoContentFormat");
            // A missing or empty value falls back to a format with one {0} placeholder.
            if (string.IsNullOrEmpty(value))
            {
                value = "无{0}";
            }
            return value;
        }

        /// <summary>
        /// Static, so the cached list is shared by every instance and lasts for the whole process;
        /// it starts out empty.
        /// </summary>
        private static List<string>  structAutoChapterTypeList=new List<string>();
        public List<string> StructAutoChapterTypeList { 
            get 
            {
                // Once the list holds entries, it is returned as is and the setting is not read
                // again. While it is empty, for example because the setting is blank, every read
                // runs the split below again.
                if (structAutoChapterTypeList?.Count >0)
                {
                    return structAutoChapterTypeList;
                }
                else
                {
                    // Splitting on '|' keeps empty pieces, so "A|" gives "A" and an empty entry,
                    // and both are added.
                    var structList = GetStructAutoValueChapterType().Split('|');
                    // An empty value counts as nothing, e.g. "" gives an empty list, "A" gives one
                    // entry and "A|B" gives two entries.
                    if (structList.Length>1 || !string.IsNullOrEmpty(structList[0]))
                    {
                        foreach (var item in structList)
                        {
                            structAutoChapterTypeList.Add(item);
                        }
                    }
                    // The same shared list object is returned, so changes a caller makes to it are
                    // seen by every later reader.
                    return structAutoChapterTypeList;
                }

            }
            set
            {
                // Replaces the shared list for all instances; a non-empty replacement is then
                // returned by later reads without consulting the setting.
                structAutoChapterTypeList = value;
            }
        }

        /// <summary>
        /// 获取厂家推荐隐藏
        /// </summary>
        /// <returns></returns>
        public bool GetIsHidePlantRefrence()
        {
            string value = GetAppSettingsKeyValue("IsHidePlantRefrence");
            return !string.IsNullOrEmpty(value) && value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 检查无CA加密是否需要查看密码
        /// </summary>
        /// <returns></returns>
        public bool GetIsNoCAAndNoViewEncrypt()
        {
            string value = GetAppSettingsKeyValue("IsNoCAAndNoViewEncrypt");
            return !string.IsNullOrEmpty(value) && value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 无CA盖章是否后缀文件名
        /// </summary>
        /// <returns></returns>
        public bool GetIsNoCAAndNoSuffix()
        {
            string value = GetAppSettingsKeyValue("IsNoCAAndNoSuffix");
            return !string.IsNullOrEmpty(value) && value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 无CA盖章的类型限制 :仅签名，仅盖章
        /// </summary>
        /// <returns></returns>
        public string GetNoCASignLimitType()
        {
            // Returned as raw text; an empty string when unset.
            return GetAppSettingsKeyValue("NoCASignLimitType");
        }

        /// <summary>
        /// 限制文件生成数量
        /// </summary>
        /// <returns></returns>
        public int GetGenerateFileCountLimit()
        {
            // The cap defaults to 2000 when the setting is missing or empty.
            int limit = 2000;
            string value = GetAppSettingsKeyValue("GenerateFileCountLimit");
            // Any value that parses as an integer is used as it is, including 0 or negative
            // numbers such as "-5".
            if (!string.IsNullOrEmpty(value))
            {
                // On a non-numeric value the default 2000 is kept.
                if (!int.TryParse(value, out limit)) limit = 2000;
            }
            return limit;
        }

        /// <summary>
        /// 是否关闭工程量和主体自动定义费率，如果是的话则不是赋值最大值
        /// </summary>
        /// <returns></returns>
        public bool GetIsCloseBill()
        {
            string value = GetAppSettingsKeyValue("IsCloseBill");
            return !string.IsNullOrEmpty(value) && value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        public string GetIpContentUrl()
        {
            // The URL text is returned as configured, with no validation; an empty string when
            // unset.
            return GetAppSettingsKeyValue("IpContentUrl");
        }

        /// <summary>
        /// 获取导入文件检查签署状态，例如FormatCheckEntry标签所填的值
        /// </summary>
        /// <returns></returns>
        public string GetImportFileNoCheckSignByChapterTypes()
        {
            // Returned as raw text; an empty string when unset.
            string value = GetAppSettingsKeyValue("ImportFileNoCheckSignByChapterTypes");
            return string.IsNullOrEmpty(value) ? "" : value;
        }

        public string GetCAName()
        {
            // Returned as raw text; an empty string when unset.
            string value = GetAppSettingsKeyValue("CAName");
            return string.IsNullOrEmpty(value) ? "" : value;
        }

        public string GetQRCodeName()
        {
            string value = GetAppSettingsKeyValue("QRCodeName");
            return string.IsNullOrEmpty(value) ? "" : value;
        }

        /// <summary>
        /// 是否使用固定的外语单价格式控制和PreferenceHelper保持一致
        /// </summary>
        public bool GetIsUseConfigOnForeignBidPrice()
        {
            string value = GetAppSettingsKeyValue("IsUseConfigOnForeignBidPrice");
            // Same true-only-when-"true" flag pattern as the getters above.
            return !string.IsNullOrEmpty(value) && value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 全局设置外语单价保留小数位数
        /// </summary>
        /// <returns></returns>
        public string GetForeignNumberAfterPoint()
        {
            // Returned as raw text with no numeric parsing; an empty string when unset.
            return this.GetAppSettingsKeyValue("ForeignNumberAfterPoint");
        }

        #endregion

        /// <summary>
        /// 获取招标文件中全部文件的大小，全局设置
        /// </summary>
        /// <returns></returns>
        public int GetTotalFileSizeLimit()
        {
            // Reads /configuration/tender/totalFilesize rather than an appSettings key. Only a
            // positive integer is returned; "0", "-3", "abc" or a missing element fall through to
            // the default below.
            int size;
            XmlNode totalFilesizeNode = xmlDocument.SelectSingleNode("/configuration/tender/totalFilesize");
            if (totalFilesizeNode != null)
            {
                string temp = totalFilesizeNode.InnerText.Trim();
                if (!string.IsNullOrEmpty(temp)
                    && int.TryParse(temp, out size) && size > 0)
                {
                    return size;
                }
            }

            //默认为-1，没有限制
            return -1;
        }

        /// <summary>
        /// 获取招标文件指定格式的文件的大小，全局设置
        /// </summary>
        /// <param name="ext"></param>
        /// <returns></returns>
        public int GetFileSizeLimitByExt(string ext)
        {
            //ext可能是带句点的
            if (!string.IsNullOrEmpty(ext)
                && ext[0] == '.')
                ext = ext.Remove(0, 1);

            // One leading dot has been removed above, so ".pdf" and "pdf" both read
            // /configuration/tender/pdfFilesize. The extension goes into the element name
            // unchanged, so "PDF" reads PDFFilesize instead.
            int size;
            XmlNode limitNode = xmlDocument.SelectSingleNode("/configuration/tender/" + ext + "Filesize");
            if (limitNode != null)
            {
                string temp = limitNode.InnerText.Trim();
                if (!string.IsNullOrEmpty(temp)
                    && int.TryParse(temp, out size) && size > 0)
                {
                    return size;
                }
            }

            //默认为-1，没有限制
            return -1;
        }

        /// <summary>
        /// 同一个文件大小的限制，所有文件类型一刀切
        /// </summary>
        /// <returns></returns>
        public int GetFileSizeLimit()
        {
            // Parses /configuration/tender/filesize the same way as GetTotalFileSizeLimit, but
            // falls back to 100 instead of -1, so this getter never reports "no limit".
            int size;
            XmlNode limitNode = xmlDocument.SelectSingleNode("/configuration/tender/filesize");
            if (limitNode != null)
            {
                string temp = limitNode.InnerText.Trim();
                if (!string.IsNullOrEmpty(temp)
                    && int.TryParse(temp, out size) && size > 0)
                {
                    return size;
                }
            }

            return 100;
        }

        /// <summary>
        /// Public static field set once, before its first use, from the BaseLibrary platform type;
        /// it names the folder used by GetBidLibraryFileSavePath. It is not readonly, so any code
        /// can reassign it, and an exception thrown while setting it surfaces as a
        /// TypeInitializationException.
        /// </summary>
        public static string QuaSaveFolder = BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsPlatformType();

        /// <summary>
        /// 表格类型约束编辑，高速公路
        /// </summary>
        /// <returns></returns>
        public string GetConstraintsEditType()
        {
            // There is no default here: an empty string is returned when unset.
            string value = GetAppSettingsKeyValue("ConstraintsEditType");

            return value;
        }

        public bool GetIsUseMultiLevelTree()
        {
            string value = GetAppSettingsKeyValue("IsUseMultiLevelTree");
            // Same true-only-when-"true" flag pattern as the getters above.
            return !string.IsNullOrEmpty(value) && value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否显示技术部分工程量清单的基本信息列表
        /// </summary>
        /// <returns></returns>
        public bool GetListBasicInformation()
        {
            string value = GetAppSettingsKeyValue("IsListBasicInformation");
            return !string.IsNullOrEmpty(value) && value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 单价汇总表中是否按照编码号进行排序
        /// </summary>
        /// <returns></returns>
        public bool GetSinglePriceBySortNo()
        {
            string value = GetAppSettingsKeyValue("SinglePriceBySortNo");
            return !string.IsNullOrEmpty(value) && value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 有CA是否投标报价也生成PDF
        /// </summary>
        /// <returns></returns>
        public bool GetIsBidPriceGeneratePDFInNoCA()
        {
            string value = GetAppSettingsKeyValue("IsBidPriceGeneratePDFInNoCA");
            // Default true when the setting is missing or empty.
            return string.IsNullOrEmpty(value) || value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 文件导入成功提示签字取消文件
        /// </summary>
        /// <returns></returns>
        public bool GetIsImportFileTip()
        {
            string value = GetAppSettingsKeyValue("IsImportFileTip");
            return !string.IsNullOrEmpty(value) && value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否预览PDF生成前校验标书是否所有目录都签署--要求所有目录都签署后才能 预览PDF
        /// </summary>
        /// <returns></returns>
        public bool IsUsePDFPreviewCheckSign()
        {
            string value = GetAppSettingsKeyValue("IsUsePDFPreviewCheckSign");

            // Same true-only-when-"true" flag pattern as the getters above.
            return !string.IsNullOrEmpty(value) && value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 插入分页符--完成时
        /// </summary>
        /// <returns></returns>
        public bool GetIsInsertPageBreak()
        {
            string value = GetAppSettingsKeyValue("IsInsertPageBreak");

            return !string.IsNullOrEmpty(value) && value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 完成生成是否添加页脚页码顺序自增长
        /// </summary>
        /// <returns></returns>
        public bool GetIsGenerateSerial()
        {
            string value = GetAppSettingsKeyValue("IsGenerateSerial");

            return !string.IsNullOrEmpty(value) && value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 使用制作书签还原方式不使用检查章节书签是否存在的方式
        /// </summary>
        /// <returns></returns>
        public bool GetIsUseFileOriginalBookMark()
        {
            string value = GetAppSettingsKeyValue("IsUseFileOriginalBookMark");

            // Returns true when the value is missing or "true".
            return string.IsNullOrEmpty(value) || value.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 绑定因素的提示
        /// </summary>
        /// <returns></returns>
        public string GetBindFactorTips()
        {
            string value = GetAppSettingsKeyValue("BindFactorTips");

            // When unset, returns the fixed three-point hint with \r separators. A configured
            // value instead has every uppercase "H" replaced by Environment.NewLine, so "aHb"
            // becomes "a", a new line, then "b"; an H inside a word is replaced too.
            return string.IsNullOrEmpty(value) ? "2.1. 可以根据招标文件的要求和项目的实际情况去绑定。（软件没有强制性限制）\r 2.2.制作商务标时技术指标可选择绑定。\r 2.3.制作技术标时商务指标可选择绑定。" : value.Replace("H", Environment.NewLine);
        }
    }
}
