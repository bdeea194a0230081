/*
 * Reads the bid file maker's settings from Config\Setting.config next to the assembly into one
 * lazily created, process-wide instance. On that first creation it also builds a web proxy from a
 * separate proxy file and assigns it to Proxy.WebProxy. Most getters pass a key to
 * GetAppSettingsKeyValue, which returns the value attribute of the matching add element under
 * configuration/appSettings or an empty string, and then apply their own default. Most boolean
 * flags are on only for true in any letter case, a few are on unless set to something else, and
 * one needs the exact text 01. File size limits come instead from elements under
 * configuration/tender, and the instance is reachable only through
 * BidFileMakerSettingConfigManager.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using WELRITEC.BaseLibrary;
using Comm.Library.Log;
using System.Net;
using WELRITEC.BaseHelper;
using Comm.Net.Base;


namespace WELRITEC.BaseHelper
{
    public class BidFileMakerSettingConfig
    {
        /// <summary>
        /// The constructor is private, so the only instance comes from
        /// BidFileMakerSettingConfigManager. Adding the declaration up front means the document
        /// exists even when no file is loaded, so every XPath lookup just finds nothing and the
        /// getters return their defaults.
        /// </summary>
        private BidFileMakerSettingConfig()
        {
            xmlDocument = new XmlDocument();
            xmlDocument.AppendChild(xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", "yes"));
        }

        /// <summary>
        /// Set on the first manager call and never cleared, so edits to the settings file while the
        /// process runs are not picked up.
        /// </summary>
        private static BidFileMakerSettingConfig systemConfigInstance { get; set; }

        private XmlDocument xmlDocument { get; set; }
        public static BidFileMakerSettingConfig BidFileMakerSettingConfigManager()
        {
            // The instance is cached before loading, so if LoadConfigFile or the proxy setup
            // throws, the error is only logged and later calls return this same instance without
            // trying to load again.
            if (systemConfigInstance == null)
            {
                systemConfigInstance = new BidFileMakerSettingConfig();

                try
                {
                    // Loading comes first; when it throws, the proxy assignment below is skipped,
                    // so Proxy.WebProxy is not assigned here at all.
                    systemConfigInstance.LoadConfigFile();
                    //加载代理的配置信息
                    Proxy.WebProxy = systemConfigInstance.GetWebProxy();
                }
                catch (Exception e)
                {
                    // Only the exception message is logged, not its stack trace, and the exception
                    // is not rethrown.
                    LogHelper.WriteLog("获取投标文件制作工具配置项异常" + e.Message);
                }
            }

            return systemConfigInstance;
        }

        private void LoadConfigFile()
        {
            // The path is resolved from the folder of the assembly containing this class, not the
            // current working directory: for an assembly in folder D the file read is
            // D\Config\Setting.config.
            string configPath = Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "Config\\Setting.config");
            // A missing file raises no error; the document keeps only its declaration and each
            // setting falls back to its default.
            if (File.Exists(configPath))
                xmlDocument.Load(configPath);
        }

        //添加代理的配置信息
        private IWebProxy GetWebProxy()
        {
            try
            {
                // GetProxyInfo returns an empty dictionary when the proxy file or its proxy
                // section is absent. The lookup on the next line then throws KeyNotFoundException,
                // which the catch logs before null is returned.
                var proxyDic = GetProxyInfo();
                if (proxyDic == null) return null;

                var paramType = proxyDic[ProxyConst.KEY_PROXYTYPE];
                int proxyType;
                // A non-numeric proxy type parses as 0, which matches neither branch, so no proxy
                // is returned. A value of 1 selects the system proxy and 2 an explicitly
                // configured one.
                int.TryParse(paramType, out proxyType);
                if (proxyType == 1)
                {
                    // Uses the proxy from the system settings; the username and password from the
                    // proxy file are not applied in this case.
                    return WebRequest.GetSystemWebProxy();
                }
                else if (proxyType == 2)
                {
                    // Type 2 needs host, port, username and password entries. If any of them is
                    // missing, the dictionary indexer throws and the method returns null through
                    // the catch, as it also does when the Uri constructor rejects the combined
                    // host and port.
                    var proxy = new WebProxy();
                    var host = proxyDic[ProxyConst.KEY_HOST].Substring(0, proxyDic[ProxyConst.KEY_HOST].Length-1);
                    proxy.Address = new Uri(host + ":" + proxyDic[ProxyConst.KEY_PORT]);
                    proxy.Credentials = new NetworkCredential(proxyDic[ProxyConst.KEY_USERNAME], proxyDic[ProxyConst.KEY_PASSWORD]);
                    return proxy;
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("没有初始化webProxy!" + e.Message);
            }
            // Reached for any proxy type other than 1 or 2 and after any caught exception; the
            // manager assigns this null to Proxy.WebProxy.
            return null;
        }

        /// <summary>
        /// Reads ProxyConst.CONFIG_FILE_PATH, a file separate from Setting.config, and collects the
        /// text of the five recognised child elements under configuration/proxy, ignoring elements
        /// with other names and comment nodes. A repeated element name makes Add throw
        /// ArgumentException, and a malformed file makes Load throw. Neither is caught here, so
        /// both end in the catch of GetWebProxy.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> GetProxyInfo()
        {
            var result = new System.Collections.Generic.Dictionary<string, string>();

            if (File.Exists(ProxyConst.CONFIG_FILE_PATH))
            {
                // This is a local document, so loading the proxy file leaves the settings document
                // held in the xmlDocument property untouched.
                var xmlDocument = new XmlDocument();
                xmlDocument.Load(ProxyConst.CONFIG_FILE_PATH);

                var appNode = xmlDocument.SelectSingleNode("/configuration/proxy");
                if (appNode == null)
                    return result;

                foreach (XmlNode childNode in appNode.ChildNodes)
                {
                    if (childNode.Name == ProxyConst.KEY_PROXYTYPE)
                        result.Add(ProxyConst.KEY_PROXYTYPE, childNode.InnerText);

                    if (childNode.Name == ProxyConst.KEY_HOST)
                        result.Add(ProxyConst.KEY_HOST, childNode.InnerText);

                    if (childNode.Name == ProxyConst.KEY_PORT)
                        result.Add(ProxyConst.KEY_PORT, childNode.InnerText);

                    if (childNode.Name == ProxyConst.KEY_USERNAME)
                        result.Add(ProxyConst.KEY_USERNAME, childNode.InnerText);

                    if (childNode.Name == ProxyConst.KEY_PASSWORD)
                        result.Add(ProxyConst.KEY_PASSWORD, childNode.InnerText);

                }
            }
            // Never null: an absent file or section gives an empty dictionary.
            return result;
        }

        /// <summary>
        /// Returns the value attribute of the first add element under configuration/appSettings
        /// whose key attribute equals key, or an empty string when there is none; with duplicate
        /// keys, the one earliest in the file wins. The key is placed between single quotes in the
        /// XPath, so it must not contain a single quote. A matching element must also carry a value
        /// attribute, since otherwise Attributes["value"] is null and reading Value throws.
        /// </summary>
        private string GetAppSettingsKeyValue(string key)
        {
            string result = "";
            XmlNode appNode = xmlDocument.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']");
            if (appNode != null)
            {
                result = appNode.Attributes["value"].Value;
            }
            return result;
        }

        //配置在 appRegulers节点下
        private XmlNode GetAppRegulerNode(string nodeName)
        {
            return xmlDocument?.SelectSingleNode($"/configuration/appRegulers/{nodeName}");
        }


        public string GetImportFileFormat(string key)
        {
            return GetRootImportFileFilter();
        }

        /// <summary>
        /// 上传文件的格式限制
        /// 默认共7种，分别是.pdf|.ppt|.pptx|.xls|.xlsx|.png|.jpg
        /// 从配置的ImportFileFilter中读取该标识，便于个性化开发
        /// </summary>
        /// <returns></returns>
        public string GetRootImportFileFilter()
        {
            // A configured value is returned as written, with no validation; the default is a
            // semicolon-separated list of wildcard patterns in the form OpenFileDialog filters
            // use.
            var fileExts = GetAppSettingsKeyValue("ImportFileFilter");
            if (string.IsNullOrEmpty(fileExts))
            {
                fileExts = "*.pdf;*.ppt;*.pptx;*.xls;*.xlsx;*.png;*.jpg";
            }
            return fileExts;

        }


        /// <summary>
        /// For example, True or TRUE enable this flag, while 1, yes, an empty value or a missing
        /// key leave it off.
        /// </summary>
        public bool GetIsCustomCASignBtnColor()
        {
            string isSetCustomCASignBtnColorStr = GetAppSettingsKeyValue("IsCustomCASignBtnColor");
            return !string.IsNullOrEmpty(isSetCustomCASignBtnColorStr) && isSetCustomCASignBtnColorStr.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Returned as raw text, or an empty string when unset; any numeric parsing is left to the
        /// caller.
        /// </summary>
        public string GetTaxRateValue()
        {
            return GetAppSettingsKeyValue("TaxRateValue");
        }

        /// <summary>
        /// Also raw text and empty when unset, so the caller decides what an empty value means.
        /// </summary>
        public string GetKeepDecimalPlacesValue()
        {
            return GetAppSettingsKeyValue("KeepDecimalPlacesValue");
        }

        /// <summary>
        /// 自定义CA盖章的颜色
        /// 说明：指CA盖章的背景颜色
        /// </summary>
        /// <returns></returns>
        public string GetCASignBackColor()
        {
            // Raw text with no colour parsing here; empty when the key is absent.
            return GetAppSettingsKeyValue("CASignBackColor");
        }

        /// <summary>
        /// 自定义CA盖章的颜色
        /// 说明：指CA盖章中文本的颜色
        /// </summary>
        /// <returns></returns>
        public string GetCASignForeColor()
        {
            return GetAppSettingsKeyValue("CASignForeColor");
        }

        public bool GetIsCanImportSameFile()
        {
            string IsCanImportSameFile = GetAppSettingsKeyValue("IsCanImportSameFile");//可导入相同文件
            if (string.IsNullOrEmpty(IsCanImportSameFile))
            {
                return false;
            }
            // Only the exact text 01 enables this; 1, true, or 01 with spaces around it all give
            // false.
            return IsCanImportSameFile == "01";
        }

        /// <summary>
        /// 配置 IsQYS为true才获取证书列表，默认false
        /// </summary>
        /// <returns></returns>
        public bool GetIsQYS()
        {
            string isqys = GetAppSettingsKeyValue("IsQYS");
            return !string.IsNullOrEmpty(isqys) && isqys.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }
        public bool GetIsHideSignatureToolbar()
        {
            string isHideSignatureToolbar = GetAppSettingsKeyValue("IsHideSignatureToolbar");
            return !string.IsNullOrEmpty(isHideSignatureToolbar) && isHideSignatureToolbar.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        public bool GetIsWhoScanWhoEncNoShowCA()
        {
            string IsWhoScanWhoEncNoShowCA = GetAppSettingsKeyValue("IsWhoScanWhoEncNoShowCA");
            return !string.IsNullOrEmpty(IsWhoScanWhoEncNoShowCA) && IsWhoScanWhoEncNoShowCA.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        public bool GetIsSignatureByCommonSealCount()
        {
            //通用章计数是否允许超过3次，默认false，允许超过3次
            string IsSignatureByCommonSealCount = GetAppSettingsKeyValue("IsSignatureByCommonSealCount");
            return !string.IsNullOrEmpty(IsSignatureByCommonSealCount) && IsSignatureByCommonSealCount.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// IsBidFileDataCheckV2，使用特殊的提交接口
        /// </summary>
        /// <returns></returns>
        public bool GetIsBidFileDataCheckV2()
        {
            var isSetBidFileDataCheckV2 = GetAppSettingsKeyValue("IsBidFileDataCheckV2");
            return !string.IsNullOrEmpty(isSetBidFileDataCheckV2) && isSetBidFileDataCheckV2.Equals("true",
                       StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 制作投标文件的产生的文件保存路径
        /// IsUseMakeTemplatePath，使用特殊的保存路径,登录人\临时投标文件
        /// </summary>
        /// <returns></returns>
        public bool GetIsUseMakeTemplatePath()
        {
            var isUseMakeTemplatePath = GetAppSettingsKeyValue("IsUseMakeTemplatePath");
            return !string.IsNullOrEmpty(isUseMakeTemplatePath) && isUseMakeTemplatePath.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// IsAllowforbidAddNewRow增加配置项处理：
        /// true为不允许添加行，默认允许添加
        /// </summary>
        /// <returns></returns>
        public bool GetIsAllowforbidAddNewRow()
        {
            var isSetNewRow = GetAppSettingsKeyValue("IsAllowforbidAddNewRow");
            return !string.IsNullOrEmpty(isSetNewRow) && isSetNewRow.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }


        /// <summary>
        /// The suffix is appended directly to the folder name with no separator. With a platform
        /// folder X and suffix _2, the result is the work path joined with X_2; without a suffix,
        /// it is the work path joined with X.
        /// </summary>
        public string GetBidLibraryFileSavePath()
        {
            string bidFileSavePathSuffix = GetAppSettingsKeyValue("BidFileSavePathSuffix");
            if (string.IsNullOrEmpty(bidFileSavePathSuffix))
            {
                return Path.Combine(SettingConfig.SystemConfigManager().GetWorkPath(), QuaSaveFolder);
            }
            return Path.Combine(SettingConfig.SystemConfigManager().GetWorkPath(), QuaSaveFolder + bidFileSavePathSuffix);
        }


        /// <summary>
        /// Evaluated once, when the type's static fields are initialised, from the platform type in
        /// the general SettingConfig. Because it is public and static, any code can reassign it and
        /// so change every later GetBidLibraryFileSavePath result.
        /// </summary>
        public static string QuaSaveFolder = SettingConfig.SystemConfigManager().GetAppSettingsPlatformType();

        public bool GetIsShowGoodsAmount()
        {
            string isShowGoodsAmount = GetAppSettingsKeyValue("IsShowGoodsAmount");
            return !string.IsNullOrEmpty(isShowGoodsAmount) && isShowGoodsAmount.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        public bool GetBidLibraryIsLogin()
        {
            string isLogin = GetAppSettingsKeyValue("BidLibraryIsLogin");
            return !string.IsNullOrEmpty(isLogin) && isLogin.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        public bool GetIsOnlyOneProjectLeader()
        {
            string isOnlyOneProjectLeader = GetAppSettingsKeyValue("IsOnlyOneProjectLeader");
            return !string.IsNullOrEmpty(isOnlyOneProjectLeader) && isOnlyOneProjectLeader.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }


        /// <summary>
        /// 是否根据项目序列号读取服务端的单位报名信息，不使用本地组织机构代码文件
        /// </summary>
        /// <returns></returns>
        public bool GetAddBidderBasicInfoByServer()
        {
            string AddBidderBasicInfoByServer = GetAppSettingsKeyValue("AddBidderBasicInfoByServer");
            return !string.IsNullOrEmpty(AddBidderBasicInfoByServer) && AddBidderBasicInfoByServer.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }
        /// <summary>
        /// 是否支持验收附件
        /// </summary>
        /// <returns></returns>
        public bool GetIsShowYanShouAttachment()
        {
            string IsShowYanShouAttachment = GetAppSettingsKeyValue("IsShowYanShouAttachment");
            return !string.IsNullOrEmpty(IsShowYanShouAttachment) && IsShowYanShouAttachment.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否按单投使用经理库信息
        /// </summary>
        /// <returns></returns>
        public bool GetIsUseDTProjectLeader()
        {
            string IsUseDTProjectLeader = GetAppSettingsKeyValue("IsUseDTProjectLeader");
            return !string.IsNullOrEmpty(IsUseDTProjectLeader) && IsUseDTProjectLeader.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        public bool GetIsCheckProjectManagerFill()
        {
            //项目经理必填检查
            string IsCheckProjectManagerFill = GetAppSettingsKeyValue("IsCheckProjectManagerFill");
            return !string.IsNullOrEmpty(IsCheckProjectManagerFill) && IsCheckProjectManagerFill.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否添加未响应的信息
        /// </summary>
        /// <returns></returns>
        public bool GetIsAppendNoResponse()
        {
            string IsAppendNoResponse = GetAppSettingsKeyValue("IsAppendNoResponse");
            return !string.IsNullOrEmpty(IsAppendNoResponse) && IsAppendNoResponse.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        public string GetAppendNoResponseTitle()
        {
            var appendNoResponseTitle = GetAppSettingsKeyValue("AppendNoResponseTitle");
            // The configured title and text replace the defaults only when non-empty;
            // whitespace-only values are kept as they are.
            return string.IsNullOrEmpty(appendNoResponseTitle) ? "未响应的资质证明文件说明" : appendNoResponseTitle;
        }
        public string GetAppendNoResponseText()
        {
            var appendNoResponseText = GetAppSettingsKeyValue("AppendNoResponseText");
            return string.IsNullOrEmpty(appendNoResponseText) ? "|无" : appendNoResponseText;
        }

        /// <summary>
        /// 获取价格单位配置项
        /// </summary>
        /// <returns></returns>
        public string GetPriceUnit()
        {
            // Empty string when unset; there is no default unit here.
            var priceUnit = GetAppSettingsKeyValue("PriceUnit");
            return priceUnit;
        }

        public bool GetIsAttachedTableUseTemplateFile()
        {
            var AttachedTableUseTemplateFileType = GetAppSettingsKeyValue("IsAttachedTableUseTemplateFile");
            return !string.IsNullOrEmpty(AttachedTableUseTemplateFileType) && AttachedTableUseTemplateFileType.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        public bool GetMasterTotalPriceIsFront()
        {
            var masterTotalPriceIsFront = GetAppSettingsKeyValue("MasterTotalPriceIsFront");
            return !string.IsNullOrEmpty(masterTotalPriceIsFront) && masterTotalPriceIsFront.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        public bool GetIsCheckEvalReplyByNextStep()
        {
            var isCheckEvalReplyByNextStep = GetAppSettingsKeyValue("IsCheckEvalReplyByNextStep");
            return !string.IsNullOrEmpty(isCheckEvalReplyByNextStep) && isCheckEvalReplyByNextStep.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 多币种的总计表展示
        /// true：总计表展示为多币种表格
        /// false：总计表展示为外币列（按当前所选币种）
        /// </summary>
        /// <returns></returns>
        public bool GetIsVisibleMasterMulPriceGrid()
        {
            var isVisibleMulPriceGrid = GetAppSettingsKeyValue("IsVisibleMasterMulPriceGrid");
            return !string.IsNullOrEmpty(isVisibleMulPriceGrid) && isVisibleMulPriceGrid.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 获取制作工具适用于电子开标的特殊导航菜单
        /// 返回值为string.Empty代表不需要支持特殊导航菜单；
        /// 反之则返回文件名，工具根据该文件名读取本地文件,作为友好导航菜单的来源
        /// </summary>
        /// <returns></returns>
        public string GetSpecialNaviXmlName()
        {
            var navidTypeName = GetAppSettingsKeyValue("SpecialNaviXmlName");
            // GetAppSettingsKeyValue already yields an empty string for a missing key, so an unset
            // key and an empty value both give string.Empty here.
            return string.IsNullOrEmpty(navidTypeName) ? string.Empty : navidTypeName;
        }

        /// <summary>
        /// 获取无ca开标的导航菜单
        /// 返回值为string.Empty代表不需要支持无ca开标的导航菜单；
        /// 反之则返回文件名，工具根据该文件名读取本地文件,作为友好导航菜单的来源
        /// </summary>
        /// <returns></returns>
        public string GetNoCANaviXmlName()
        {
            var navidTypeName = GetAppSettingsKeyValue("NoCANaviXmlName"); //无ca开标改造
            
            return string.IsNullOrEmpty(navidTypeName) ? string.Empty : navidTypeName;
        }

        /// <summary>
        /// IsCompatibleNumberCol给定义的没有数据类型的表格提供兼容处理
        /// 当打开表格时，检查表格并调用此处理,然后重新保存更新数据
        /// </summary>
        /// <returns></returns>
        public bool GetIsCompatibleNumberCol()
        {
            var isCompatibleNumberCol = GetAppSettingsKeyValue("IsCompatibleNumberCol");
            return !string.IsNullOrEmpty(isCompatibleNumberCol) &&
                   isCompatibleNumberCol.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 友好查看模式下的导航菜单
        /// 返回值为string.Empty代表不需要支持友好查看模式下的导航菜单；
        /// 反之则返回文件名，工具根据该文件名读取本地文件,作为友好导航菜单的来源
        /// </summary>
        /// <returns></returns>
        public string GetSpecialViewNaviXmlName()
        {
            var navidTypeName = GetAppSettingsKeyValue("SpecialViewNaviXmlName"); 

            return string.IsNullOrEmpty(navidTypeName) ? string.Empty : navidTypeName;
        }

        /// <summary>
        /// Splits the configured value on commas after trimming only the whole string, so "number,
        /// text" yields number and " text" with its leading space; empty segments are dropped.
        /// </summary>
        public List<string> GetCompatibleNumberColStr()
        {
            var result = new List<string>();
            var readStr = GetAppSettingsKeyValue("CompatibleNumberColStr");
            if (!string.IsNullOrEmpty(readStr))
            {
                var tmpStrList = readStr.Trim().Split(',');
                foreach (var item in tmpStrList)
                {
                    if (!string.IsNullOrEmpty(item))
                    {
                        result.Add(item);
                    }
                } 
                // Returned even when every segment was empty, so a value of just a comma gives an
                // empty list rather than the default.
                return result;
            }

            // Only a missing or empty setting falls back to the single default entry number.
            result.Add("number");
            return result;
        }

        /// <summary>
        /// 返回没有评标办法得分的评标办法的生成的因素内容(分值)：
        /// 例如：综合评分法|A、资信标|看明细按钮|无
        /// </summary>
        /// <returns></returns>
        public string GetNoHaveScoreFactorsByEvalMethod()
        {
            var noHaveScoreFactorsByEvalMethod = GetAppSettingsKeyValue("NoHaveScoreFactorsByEvalMethod");
            return string.IsNullOrEmpty(noHaveScoreFactorsByEvalMethod) ? string.Empty : noHaveScoreFactorsByEvalMethod;
        }

        /// <summary>
        /// 在投标文件中，获取项目管理机构章节名称
        /// </summary>
        /// <returns></returns>
        public string GetKeyPersonChapterName()
        {
            // Empty string when unset; no default chapter name is supplied.
            string result = GetAppSettingsKeyValue("KeyPersonChapterName");
            return result;
        }

        /// <summary>
        /// 标段税率为空的时候，是否使用项目税率自动同步，默认使用项目税率同步税率。
        /// ture：全部同步为项目税率（到导入xml响应文件时生效）
        /// false：表示单价与标段下的响应文件一致，改变外币，改变币种，改变汇率时触发税率的变化
        /// </summary>
        /// <returns></returns>
        public bool GetIsSynchrodataChangePriceByUnit()
        {
            string synchrodataChangePriceByUnit = GetAppSettingsKeyValue("IsSynchrodataChangePriceByUnit");
            // One of the default-true flags: a missing or empty value gives true, while false, 0
            // or any other text gives false.
            return string.IsNullOrEmpty(synchrodataChangePriceByUnit) || synchrodataChangePriceByUnit.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        public bool GetIsLeaderIncludeCertificateList()
        {
            //代表项目负责人和技术负责人是否需要包含持证情况表中的内容
            string isTrue = GetAppSettingsKeyValue("IsLeaderIncludeCertificateList");
            return !string.IsNullOrEmpty(isTrue) && isTrue.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        public bool GetIsSynchrodataAppendUnit()
        {
            //当填写币种值，无数据,自动追加单位后缀标识  配置IsSynchrodataAppendUnit标识，默认为true
            string isSynchrodataAppendUnit = GetAppSettingsKeyValue("IsSynchrodataAppendUnit");
            // Also defaults to true when unset; only a non-empty value other than true turns it
            // off.
            return string.IsNullOrEmpty(isSynchrodataAppendUnit) || isSynchrodataAppendUnit.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 同价格时，是否提示“请重新输入投标总报价,和恢复数据时报价金额一致”,满足一致则不弹窗提示
        /// </summary>
        public bool GetIsCheckPriceSame()
        {
            string isCheckPriceSame = GetAppSettingsKeyValue("IsCheckPriceSame");
            return !string.IsNullOrEmpty(isCheckPriceSame) && isCheckPriceSame.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否检查为空
        /// </summary>
        /// <returns></returns>
        public bool GetIsCheckDurationAndBidDepositEmpty()
        {
            string isCheckEmpty = GetAppSettingsKeyValue("IsCheckDurationAndBidDepositEmpty");
            return !string.IsNullOrEmpty(isCheckEmpty) && isCheckEmpty.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        public bool GetIsFilterEvalFactorByZJHG()
        {
            string isFilterEvalFactorByZJHG = GetAppSettingsKeyValue("IsFilterEvalFactorByZJHG");
            return !string.IsNullOrEmpty(isFilterEvalFactorByZJHG) && isFilterEvalFactorByZJHG.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        public bool GetIsCheckUnprotectNullOrEmpty()
        {
            string isCheckUnprotectNullOrEmpty = GetAppSettingsKeyValue("IsCheckUnprotectNullOrEmpty");
            return !string.IsNullOrEmpty(isCheckUnprotectNullOrEmpty) && isCheckUnprotectNullOrEmpty.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 无撤回原因时，默认提示文案
        /// </summary>
        /// <returns></returns>
        public string MTSelectNoTips()
        {
            var mtSelectNoTips = GetAppSettingsKeyValue("MTSelectNoTips");
            // Empty when unset, so there is no built-in default text.
            return string.IsNullOrEmpty(mtSelectNoTips) ? string.Empty : mtSelectNoTips;
        }

        /// <summary>
        /// 当投标文件生成时，判断是否检测目录页面是否会生成
        /// </summary>
        /// <returns></returns>
        public bool GetIsCheckTableofGeneralIsMust()
        {
            string isCheckTableofGeneralIsMust = GetAppSettingsKeyValue("IsCheckTableofGeneralIsMust");
            return !string.IsNullOrEmpty(isCheckTableofGeneralIsMust) && isCheckTableofGeneralIsMust.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 设备清单序号是否可修改
        /// </summary>
        /// <returns></returns>
        public bool GetIsEQUseSN()
        {
            string isEQUseSN = GetAppSettingsKeyValue("IsEQUseSN");
            // Same default-true rule: unset means true.
            return string.IsNullOrEmpty(isEQUseSN) || isEQUseSN.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 设置最低投标价的边框，
        /// </summary>
        /// <returns></returns>
        public bool GetIsSetMTMargin()
        {
            string isSetMT = GetAppSettingsKeyValue("IsSetMTMargin");
            // Defaults to true when unset.
            return string.IsNullOrEmpty(isSetMT) || isSetMT.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 金融结构设计人员表格是否有分包项目
        /// </summary>
        /// <returns></returns>
        public bool GetIsFinancetHasSublist()
        {
            string isSetMT = GetAppSettingsKeyValue("IsFinancetHasSublist");
            // Also defaults to true when unset; the local name isSetMT is reused here but reads
            // its own key.
            return string.IsNullOrEmpty(isSetMT) || isSetMT.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 投标文件是否含有授权委托文件
        /// </summary>
        /// <returns></returns>
        public bool GetIsBidHasAuthorFile()
        {
            var isSetHasAuthorFile = GetAppSettingsKeyValue("IsBidHasAuthorFile");
            return !string.IsNullOrEmpty(isSetHasAuthorFile) && isSetHasAuthorFile.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 结构化编辑时，针对章节类型的自动赋值
        /// </summary>
        /// <returns></returns>
        public string GetStructAutoValueChapterType()
        {
            string readcontent = GetAppSettingsKeyValue("StructAutoValueChapterType");
            return string.IsNullOrEmpty(readcontent) ? string.Empty : readcontent;
        }

        public bool GetIsRespItemNameUseFactorName()
        {
            string result = GetAppSettingsKeyValue("IsRespItemNameUseFactorName");
            return !string.IsNullOrEmpty(result) && result.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        public bool GetIsAutoCreateConsortiumName()
        {
            string result = GetAppSettingsKeyValue("IsAutoCreateConsortiumName");
            return !string.IsNullOrEmpty(result) && result.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        public string GetMTNoContentFormat()
        {
            var mtNoContentFormat = GetAppSettingsKeyValue("MTNoContentFormat");
            if (string.IsNullOrEmpty(mtNoContentFormat))
            {
                // The default text contains one {0} composite-format placeholder for a single
                // argument.
                mtNoContentFormat = "无{0}";
            }
            return mtNoContentFormat;
        }

        /// <summary>
        /// This list is static, so the cached chapter types are shared by everything in the
        /// process; the class itself only ever creates one instance, through its manager.
        /// </summary>
        private static List<string> structAutoChapterTypeList = new List<string>();

        public List<string> StructAutoChapterTypeList
        {
            get
            {
                // Once the cache holds an entry, it is returned without rereading the setting, so
                // the configuration is consulted only until the first non-empty result.
                if (structAutoChapterTypeList?.Count > 0)
                {
                    return structAutoChapterTypeList;
                }

                // An empty value leaves the list empty, so the split is repeated on every get.
                // "A" caches ["A"] and "A|B" caches ["A","B"].
                var chapterTypeList = GetStructAutoValueChapterType().Split('|');
                // Empty segments are kept: A||B caches A, an empty string and B, and A| caches A
                // and an empty string, because the test only skips the case of a single empty
                // piece.
                if (chapterTypeList.Length > 1 || !string.IsNullOrEmpty(chapterTypeList[0]))
                {
                    foreach (var itemChapter in chapterTypeList)
                    {
                        structAutoChapterTypeList.Add(itemChapter);
                    }
                }

                return structAutoChapterTypeList;
            }
            // Replaces the cache; a non-empty list assigned here is returned as is by later gets,
            // without consulting the configuration.
            set => structAutoChapterTypeList = value;
        }

        /// <summary>
        /// 隐藏或者显示植入项参考内容
        /// </summary>
        /// <returns></returns>
        public bool GetIsHidePlantRefrence()
        {
            string result = GetAppSettingsKeyValue("IsHidePlantRefrence");
            return !string.IsNullOrEmpty(result) && result.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 投标文件制作时无CA打开时，无需查看加密设置
        /// </summary>
        /// <returns></returns>
        public bool GetIsNoCAAndNoViewEncrypt()
        {
            string result = GetAppSettingsKeyValue("IsNoCAAndNoViewEncrypt");
            return !string.IsNullOrEmpty(result) && result.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        public bool GetIsNoCAAndNoSuffix()
        {
            string result = GetAppSettingsKeyValue("IsNoCAAndNoSuffix");
            return !string.IsNullOrEmpty(result) && result.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 设置无ca有通用盖章，脱密文件的签章类型管理
        /// </summary>
        /// <returns></returns>
        public string GetNoCASignLimitType()
        {
            return GetAppSettingsKeyValue("NoCASignLimitType");
        }

        /// <summary>
        /// 设置文件生成时文件生成数量的上限值(做文件控制兜底防呆)，默认 2000
        /// </summary>
        /// <returns></returns>
        public int GetGenerateFileCountLimit()
        {
            int result = 2000;
            // A non-numeric value keeps 2000. Negative numbers pass through unchanged.
            string countlimit = GetAppSettingsKeyValue("GenerateFileCountLimit");
            // int.TryParse sets result to 0 when it fails, which is why 2000 is assigned again. A
            // missing key never reaches TryParse, so the initial 2000 stands.
            if (!string.IsNullOrEmpty(countlimit) && !int.TryParse(countlimit, out result))
                result = 2000;

            return result;
        }

        /// <summary>
        /// 是否关闭工具自动检查投标函，默认打开检查投标函。
        /// </summary>
        /// <returns></returns>
        public bool GetIsCloseBill()
        {
            string isCloseBill = GetAppSettingsKeyValue("IsCloseBill");
            return !string.IsNullOrEmpty(isCloseBill) && isCloseBill.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        //内容领取地址
        public string GetIpContentUrl()
        {
            // Raw text; no URL validation happens here.
            return GetAppSettingsKeyValue("IpContentUrl");
        }

        //不需要验证印章的章节标识
        public string GetImportFileNoCheckSignByChapterTypes()
        {
            string result = GetAppSettingsKeyValue("ImportFileNoCheckSignByChapterTypes");
            // Empty string when unset; the value is returned unsplit, leaving any list format to
            // the caller.
            return string.IsNullOrEmpty(result) ? "" : result;
        }

        public string GetCAName()
        {
            string caName = GetAppSettingsKeyValue("CAName");
            return string.IsNullOrEmpty(caName) ? "" : caName;
        }

        public string GetQRCodeName()
        {
            string qrcodeName = GetAppSettingsKeyValue("QRCodeName");
            return string.IsNullOrEmpty(qrcodeName) ? "" : qrcodeName;
        }

        public bool GetIsUseConfigOnForeignBidPrice()
        {
            string isUseConfigOnForeignBidPrice = GetAppSettingsKeyValue("IsUseConfigOnForeignBidPrice");
            return !string.IsNullOrEmpty(isUseConfigOnForeignBidPrice) &&
                   isUseConfigOnForeignBidPrice.Equals("true",
                       StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 投标人输入外币报价的小数点位数
        /// 不和工具的“可输入小数点位数控制”一致,所以独立使用配置控制
        /// </summary>
        /// <returns></returns>
        public string GetForeignNumberAfterPoint()
        {
            // Raw text with no parsing or default, so the caller must handle an empty or
            // non-numeric value.
            return GetAppSettingsKeyValue("ForeignNumberAfterPoint");
        }

        //获取文件生成限制大小——与后台设置的大小一致，优先级最高
        public int GetTotalFileSizeLimit()
        {
            // Read from the tender section rather than appSettings. Only a positive integer is
            // returned; a missing element, empty text, zero, a negative number or a non-numeric
            // value all give -1.
            XmlNode appNode = xmlDocument.SelectSingleNode("/configuration/tender/totalFilesize");
            if (appNode != null)
            {
                string sizeLimit = appNode.InnerText.Trim();
                if (!string.IsNullOrEmpty(sizeLimit) && int.TryParse(sizeLimit, out int sizeLimitTemp) && sizeLimitTemp > 0)
                {
                    return sizeLimitTemp;
                }
            }
            return -1;
        }

        /// <summary>
        /// 获取不同格式文件大小限制
        /// <param name="ext">文件格式，有无"."均可</param>
        /// </summary>
        public int GetFileSizeLimitByExt(string ext)
        {
            // A single leading dot is stripped, so .pdf and pdf both look up the element
            // pdfFilesize under configuration/tender. The element name is case-sensitive, so .PDF
            // looks for PDFFilesize instead. An empty extension looks for Filesize, which differs
            // from the filesize element read by GetFileSizeLimit.
            if (!string.IsNullOrEmpty(ext) && ext[0] == '.') ext = ext.Remove(0,1);
            XmlNode appNode = xmlDocument.SelectSingleNode($"/configuration/tender/{ext}Filesize");
            if (appNode != null)
            {
                string sizeLimit = appNode.InnerText.Trim();
                // Same validation as the total limit: anything but a positive integer falls
                // through to -1.
                if (!string.IsNullOrEmpty(sizeLimit) && int.TryParse(sizeLimit, out int sizeLimitTemp) && sizeLimitTemp > 0)
                {
                    return sizeLimitTemp;
                }
            }
            return -1;

        }

        /// <summary>
        /// 获取文件大小限制，默认100M
        /// </summary>
        public int GetFileSizeLimit()
        {
            XmlNode appNode = xmlDocument.SelectSingleNode("/configuration/tender/filesize");
            if (appNode != null)
            {
                string sizeLimit = appNode.InnerText.Trim();
                if (!string.IsNullOrEmpty(sizeLimit) && int.TryParse(sizeLimit, out int sizeLimitTemp) && sizeLimitTemp > 0)
                {
                    return sizeLimitTemp;
                }
            }
            // Falls back to 100 for a missing, empty, non-positive or non-numeric value;
            // CheckFileIsExceedLimit treats the number as megabytes.
            return 100;
        }

        /// <summary>
        /// 制约的按钮 Excel约束模式(点击“表格”按钮),打开表格时左侧下侧均没有编辑功能，仅有新增行（或者非Excel约束模式）
        /// </summary>
        /// <returns></returns>
        public string GetConstraintsEditType()
        {
            string isConstrants = GetAppSettingsKeyValue("ConstraintsEditType");
            return isConstrants;
        }

        /// <summary>
        /// 初评阶段-供应商展示模式区分左侧右侧菜单
        /// 默认为false，兼容处理不影响开标响应文件制作
        /// </summary>
        /// <returns></returns>
        public bool GetIsUseMultiLevelTree()
        {
            string isUseMultiLevelTree = GetAppSettingsKeyValue("IsUseMultiLevelTree");
            return !string.IsNullOrEmpty(isUseMultiLevelTree) && isUseMultiLevelTree.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 招标文件是否封装为pla直接读取基本信息
        /// </summary>
        /// <returns></returns>
        public bool GetListBasicInformation()
        {
            string isListBasicInformation = GetAppSettingsKeyValue("IsListBasicInformation");
            return !string.IsNullOrEmpty(isListBasicInformation) && isListBasicInformation.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 顺序号与单价补充服是否相同(单价不基于明细生成，主要用于单价补充服与表格相一致)
        /// </summary>
        /// <returns></returns>
        public bool GetSinglePriceBySortNo()
        {
            string singlePriceBySortNo = GetAppSettingsKeyValue("SinglePriceBySortNo");
            return !string.IsNullOrEmpty(singlePriceBySortNo) && singlePriceBySortNo.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 电子开标的时候（无CA模式下）单价表是否可以生成pdf，默认可以
        /// </summary>
        /// <returns></returns>
        public bool GetIsBidPriceGeneratePDFInNoCA()
        {
            var isBidPriceGeneratePDF = GetAppSettingsKeyValue("IsBidPriceGeneratePDFInNoCA");
            // Defaults to true when unset, like the other default-true flags.
            return string.IsNullOrEmpty(isBidPriceGeneratePDF) || isBidPriceGeneratePDF.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

    }
}
