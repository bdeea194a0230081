/*
 * Holds the application's XML settings document in one shared instance and turns its elements into
 * typed values: flags, limits, work paths, proxy settings and service URLs. SystemConfigManager
 * creates the instance on first use, loads the document and installs the web proxy, and
 * ReCreateSystemConfigManager replaces it with a freshly loaded one. Many getters read appSettings
 * add entries through GetAppSettingsKeyValue or fixed element paths, and fall back to a default
 * when the entry is absent or empty. URL getters pass a service element name and an item path to
 * GetServiceUrlByXPath, which joins the host built by GetServiceMainUrl, or CurrentServiceUrl when
 * that is set, with the item's relative path. Setters of document entries change the in-memory
 * document and save it to the settings file. Work-path markers live in small text files under the
 * common application data folder, and the proxy, address-list and update-file methods load and
 * save their own separate documents.
 */
using Comm.Library.Log;
using Comm.Net.Base;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using WELRITEC.BaseModel;
using WELRITEC.BaseLibrary.Common;

namespace WELRITEC.BaseLibrary
{
    /// <summary>
    /// 投标管家系统配置项类
    /// </summary>
    public partial class SettingConfig
    {
        /// <summary>
        /// Shared instance behind SystemConfigManager. ReCreateSystemConfigManager overwrites it,
        /// so a reference taken earlier keeps pointing at the old object and its old document.
        /// </summary>
        private static SettingConfig systemConfigInstance;

        /// <summary>
        /// 最大文件传输线程数
        /// </summary>
        private const int defMaxFileTransferThreadCount = 5;

        /// <summary>
        /// 文件传输如果出现异常的情况下，重试次数
        /// </summary>
        private const int defFileTransferExceptionRetryTimes = 9;

        /// <summary>
        /// XML文档对象
        /// </summary>
        XmlDocument xmlDocument = null;

        /// <summary>
        /// 当前服务器地址
        /// </summary>
        private string currentServiceUrl = string.Empty;

        /// <summary>
        /// 获取当前投标平台（采购招标）
        /// </summary>
        private string serviceNodeName
        {
            get
            {
                // Chooses which child of the services element the tender URL getters read:
                // platform type "01" selects the purchase service element and any other value
                // selects the element named service. The check runs on every call, so a change to
                // PlatFormInfo.PlatFormType takes effect on the next URL lookup without a reload.
                if (PlatFormInfo.PlatFormType == "01")
                {
                    return purchaseServiceNodeName;
                }
                else
                    return "service";
            }
        }

        /// <summary>
        /// 获取当前扫码平台
        /// </summary>
        private string QRCodeServiceNodeName
        {
            get
            {
                // Same switch for the scan-login lookups, driven by
                // PlatFormInfo.QRCodeBaseServiceType: "01" selects the QR code service element and
                // anything else selects the service element.
                if (PlatFormInfo.QRCodeBaseServiceType == "01")
                {
                    return qRCodeServiceNodeName;
                }
                else
                    return "service";
            }
        }

        /// <summary>
        /// 获取登录允许的时间差
        /// </summary>
        /// <returns></returns>
        public string GetLoginTimeOver()
        {
            // GetAppSettingsKeyValue already returns "" for a missing entry, so both branches
            // yield either the raw configured text or an empty string. The caller has to parse the
            // time difference itself.
            string temp = GetAppSettingsKeyValue("AllowDTimeForLogin");
            if (!string.IsNullOrEmpty(temp))
                return temp;
            else
                return "";
        }

        /// <summary>
        /// 获取报名URL
        /// </summary>
        /// <returns></returns>
        public string GetApplyUrl()
        {
            // Built by GetServiceUrlByXPath under the element chosen by serviceNodeName, so the
            // host part follows CurrentServiceUrl when that is set. A missing or empty signupUrl
            // item throws instead of returning null.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/signupUrl");
        }

        /// <summary>
        /// 获取是否显示增值服务
        /// </summary>
        /// <returns></returns>
        public string GetIsShowValueAddedServices()
        {
            // Raw text with no parsing. A missing entry gives "" rather than null, so callers
            // treat an absent entry and an empty one alike.
            return GetAppSettingsKeyValue("isShowValueAddedServices");
        }

        /// <summary>
        /// 获取服务器时间URL
        /// </summary>
        /// <returns></returns>
        public string GetServiceTimeUrl()
        {
            // Absolute URL for the serviceTimeUrl item. An item that already starts with http is
            // returned untouched; otherwise it is appended to the service base.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/serviceTimeUrl");
        }

        /// <summary>
        /// 按部门角色名称获取用户列表URL
        /// </summary>
        /// <returns></returns>
        public string GetListUserByDepartRoleNameUrl()
        {
            // The item path is resolved relative to the chosen service element, not to the
            // document root, so the same item name can differ between the tender and purchase
            // elements.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/listUserByDepartRoleNameUrl");
        }

        /// <summary>
        /// 当前服务器地址（以/结尾）
        /// </summary>
        public string CurrentServiceUrl
        {
            get
            {
                // Holds "" until it is set. While it is empty, GetServiceUrlByXPath uses the host
                // built from the settings file.
                return currentServiceUrl;
            }
            set
            {
                if (!value.EndsWith('/'.ToString()))
                {
                    value = value + '/'.ToString();
                }
                currentServiceUrl = value;
            }
        }

        /// <summary>
        /// 获取类似标的物URL
        /// </summary>
        /// <returns></returns>
        public string GetSimilarSubjectMetterUrl()
        {
            // XPath element names must match the settings file exactly, spelling included, so the
            // similarSubjectMetterUrl item has to be written the same way in the file.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/similarSubjectMetterUrl");
        }

        /// <summary>
        /// 获取类似标的物详情URL
        /// </summary>
        /// <returns></returns>
        public string GetSimilarSubjectMetterDetailUrl()
        {
            // Read from its own item, so the detail URL can point at a different host than the
            // list URL when either item holds an absolute address.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/similarSubjectMetterDetailUrl");
        }

        /// <summary>
        /// 获取参与项目URL
        /// </summary>
        /// <returns></returns>
        public string GetJoinProjectUrl()
        {
            // Reads joinProjectUrl under the current platform's service element. Switching
            // PlatFormInfo.PlatFormType changes which element this reads on the next call.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/joinProjectUrl");
        }

        /// <summary>
        /// 采购服务节点
        /// </summary>
        private string purchaseServiceNodeName = "purchaseService";
        /// <summary>
        /// 扫码服务节点
        /// </summary>
        private string qRCodeServiceNodeName = "QRCodeService";

        /// <summary>
        /// 工具服务端的节点
        /// </summary>
        private string toolServiceNodeName = "toolService";

        /// <summary>
        /// 当前系统启动文件夹路径
        /// </summary>
        private string CurrentStartupPath = Application.StartupPath;

        /// <summary>
        /// 构造函数（创建XML文档对象和声明段）
        /// </summary>
        private SettingConfig()
        {
            // 创建XML文档
            xmlDocument = new XmlDocument();
            // With no resolver, loading the settings file cannot fetch external DTDs or entities.
            xmlDocument.XmlResolver = null;

            // 创建XML声明段
            XmlDeclaration xmldecl = xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", "yes");

            // 附加到XML文档
            xmlDocument.AppendChild(xmldecl);
        }

        /// <summary>
        /// 投标管家系统配置项管理手册对象的创建
        /// </summary>
        /// <returns>配置项对象</returns>
        public static SettingConfig SystemConfigManager()
        {
            // Lazy creation. The instance is stored before LoadConfigFile runs because
            // LoadConfigFile calls back into SystemConfigManager to read the application name.
            // Without the stored instance, that call would find no instance and begin creating
            // another one.
            if (systemConfigInstance == null)
            {
                systemConfigInstance = new SettingConfig();
                try
                {
                    // A load failure is logged and swallowed. The caller still gets the instance,
                    // whose document then holds only the XML declaration: element lookups find
                    // nothing, getters fall back to their defaults, and the URL builders throw
                    // because no service element exists.
                    systemConfigInstance.LoadConfigFile();
                    // The proxy is installed once per creation. Proxy settings saved to disk later
                    // reach Proxy.WebProxy only through another creation.
                    Proxy.WebProxy = systemConfigInstance.GetWebProxy();
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("异常", ex);
                }
            }

            // Returned even when loading failed, so this factory never hands back null.
            return systemConfigInstance;
        }

        /// <summary>
        /// 当系统为XP系统时返回True
        /// </summary>
        /// <returns></returns>
        public bool IsXPOS()
        {
            // Environment.OSVersion reports the NT kernel version. XP reports 5.1, so 5.0 and 5.2
            // systems fall through to false.
            OperatingSystem osVersionInfo = Environment.OSVersion;
            if (osVersionInfo.Platform == PlatformID.Win32NT && osVersionInfo.Version.Major == 5 && osVersionInfo.Version.Minor == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 投标管家系统配置项管理手册对象的创建
        /// </summary>
        /// <returns>配置项对象</returns>
        public static SettingConfig ReCreateSystemConfigManager()
        {
            // Replaces the shared instance unconditionally and drops unsaved in-memory changes. As
            // in SystemConfigManager, the new object is stored before loading so that the callback
            // inside LoadConfigFile reaches it.
            systemConfigInstance = new SettingConfig();
            try
            {
                systemConfigInstance.LoadConfigFile();
                // Reinstalls the proxy from the proxy settings currently on disk.
                Proxy.WebProxy = systemConfigInstance.GetWebProxy();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
            }

            // Callers should keep this returned object. References obtained before this call still
            // hold the previous document.
            return systemConfigInstance;
        }

        /// <summary>
        /// 载入系统配置项文件
        /// </summary>
        private void LoadConfigFile()
        {
            // XmlDocument.Load clears existing nodes first, so the declaration added by the
            // constructor is replaced by the file's own content. An unreadable or malformed file
            // throws to the factory method, which logs it.
            xmlDocument.Load(ApplicationConsts.GetConfigFile());
            // Runs after the document is loaded, so GetAppSettingsAppName reads the new file. It
            // reaches this same object through SystemConfigManager because the factory has already
            // stored it.
            Application.ApplicationName = SystemConfigManager().GetAppSettingsAppName();//投标人工具需要通过配置文件指定的名称进行重命名
        }

        /// <summary>
        /// 保存系统配置项文件
        /// </summary>
        public void SaveConfigFile()
        {
            // Writes the whole in-memory document back to the path from ApplicationConsts and
            // replaces the file. Every setter here that finds its entry ends by calling this.
            xmlDocument.Save(ApplicationConsts.GetConfigFile());
        }

        #region 报名提交文件限制

        /// <summary>
        /// 获取报名是否必须上传文件
        /// </summary>
        /// <returns></returns>
        public bool GetApplyFileIsMust()
        {
            // Only the exact lowercase text "true" after trimming counts. "True", "TRUE" and a
            // missing element all give false.
            XmlNode limitItem = xmlDocument.SelectSingleNode("/configuration/applySettings/isMustApplyFile");
            if (limitItem != null)
            {
                string txt = limitItem.InnerText.Trim();
                return txt == "true";
            }
            return false;
        }

        /// <summary>
        /// 获取报名文件总大小限制(单位M)
        /// </summary>
        /// <returns></returns>
        public int GetApplyTotalFileSizeLimit()
        {
            // -1 marks "not limited". It is returned for a missing element, blank text,
            // non-numeric text and any value of zero or less. "50" gives 50, "-3" gives -1.
            int limit;
            XmlNode limitItem = xmlDocument.SelectSingleNode("/configuration/applySettings/totalFilesize");
            if (limitItem != null)
            {
                string txt = limitItem.InnerText.Trim();
                if (!string.IsNullOrEmpty(txt) && int.TryParse(txt, out limit) && limit > 0)
                {
                    return limit;
                }
            }
            return -1;
        }

        /// <summary>
        /// 获取报名文件数量限制
        /// </summary>
        /// <returns></returns>
        public int GetApplyFileCountLimit()
        {
            // fileCount follows the same positive-integer rule, so a caller must read any negative
            // result as "no cap on the number of files".
            int limit;
            XmlNode limitItem = xmlDocument.SelectSingleNode("/configuration/applySettings/fileCount");
            if (limitItem != null)
            {
                string txt = limitItem.InnerText.Trim();
                if (!string.IsNullOrEmpty(txt) && int.TryParse(txt, out limit) && limit > 0)
                {
                    return limit;
                }
            }
            return -1;
        }

        /// <summary>
        /// 获取报名文件类型限制
        /// </summary>
        /// <returns></returns>
        public string GetApplyFileTypeLimit()
        {
            // Any present element wins, even an empty one, which returns "". Only a missing
            // element gives the default, which has the description|pattern shape of a file-dialog
            // filter.
            XmlNode limitItem = xmlDocument.SelectSingleNode("/configuration/applySettings/fileType");
            if (limitItem != null)
            {
                string txt = limitItem.InnerText.Trim();
                return txt;
            }
            return "所有文件|*.*";
        }
        #endregion

        #region 澄清提交文件控制

        /// <summary>
        /// 获取该项目允许上传文件类型
        /// </summary>
        /// <returns></returns>
        public string GetAttachmentType()
        {
            // clarificationType is returned trimmed and unparsed. A present but empty element
            // gives "", not the all-files filter that is returned only when the element is
            // missing.
            XmlNode limitItem = xmlDocument.SelectSingleNode("/configuration/clarification/clarificationType");
            if (limitItem != null)
            {
                string txt = limitItem.InnerText.Trim();
                return txt;
            }
            return "所有文件|*.*";
        }

        /// <summary>
        /// 获取该项目允许附加文件的个数
        /// </summary>
        /// <returns></returns>
        public int GetAttachmentFileCount()
        {
            int limit;
            // Positive integers only: "3" returns 3, while "three" or "0" return -1, the same
            // value as a missing element.
            XmlNode limitItem = xmlDocument.SelectSingleNode("/configuration/clarification/clarificationFileCount");
            if (limitItem != null)
            {
                string txt = limitItem.InnerText.Trim();
                if (!string.IsNullOrEmpty(txt) && int.TryParse(txt, out limit) && limit > 0)
                {
                    return limit;
                }
            }
            return -1;
        }

        /// <summary>
        /// 获取该项目允许上传的文件大小的值
        /// </summary>
        /// <returns></returns>
        public int GetAttachmentFileSize()
        {
            int limit;
            // The unit is whatever the file states. The method only checks that
            // clarificationFileSize is a positive integer.
            XmlNode limitItem = xmlDocument.SelectSingleNode("/configuration/clarification/clarificationFileSize");
            if (limitItem != null)
            {
                string txt = limitItem.InnerText.Trim();
                if (!string.IsNullOrEmpty(txt) && int.TryParse(txt, out limit) && limit > 0)
                {
                    return limit;
                }
            }
            return -1;
        }

        #endregion

        #region 缴纳保证金费用时的参数

        /// <summary>
        /// 保证金附件文件类型
        /// </summary>
        /// <returns></returns>
        public string GetBondFileType()
        {
            // Falls back to an image-only filter when bidBondFileType is missing. A present empty
            // element yields "" instead.
            XmlNode limitItem = xmlDocument.SelectSingleNode("/configuration/bidBondFile/bidBondFileType");
            if (limitItem != null)
            {
                string txt = limitItem.InnerText.Trim();
                return txt;
            }
            return "图片|*.jpg;*.bmp;*.png";
        }

        /// <summary>
        /// 保证金附件文件限制数量
        /// </summary>
        /// <returns></returns>
        public int GetBondFileCount()
        {
            int limit;
            // -1 unless the trimmed text parses to a positive int. A number too large for int,
            // such as "99999999999", also fails TryParse and gives -1.
            XmlNode limitItem = xmlDocument.SelectSingleNode("/configuration/bidBondFile/bidBondFileCount");
            if (limitItem != null)
            {
                string txt = limitItem.InnerText.Trim();
                if (!string.IsNullOrEmpty(txt) && int.TryParse(txt, out limit) && limit > 0)
                {
                    return limit;
                }
            }
            return -1;
        }

        /// <summary>
        /// 保证金附件限制大小（M）（总文件大小在GetApplyTotalFileSizeLimit）
        /// </summary>
        /// <returns></returns>
        public int GetBondFileSize()
        {
            int limit;
            // Reads only bidBondFileSize under bidBondFile. Zero, negative, blank or missing
            // values are all reported as -1.
            XmlNode limitItem = xmlDocument.SelectSingleNode("/configuration/bidBondFile/bidBondFileSize");
            if (limitItem != null)
            {
                string txt = limitItem.InnerText.Trim();
                if (!string.IsNullOrEmpty(txt) && int.TryParse(txt, out limit) && limit > 0)
                {
                    return limit;
                }
            }
            return -1;
        }

        #endregion 缴纳保证金费用时的参数

        /// <summary>
        /// 获取保证金充值(代理保证金缴纳)URL
        /// </summary>
        /// <returns></returns>
        public string GetMarginRechargeUrl()
        {
            // When the marginRechargeUrl item holds a full http address, both the service host and
            // CurrentServiceUrl are ignored.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/marginRechargeUrl");
        }

        /// <summary>
        /// 获取交易凭证URL
        /// </summary>
        /// <returns></returns>
        public string GetSubmitBillUrl()
        {
            // Throws when submitBillUrl is missing or empty; it never returns null.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/submitBillUrl");
        }

        /// <summary>
        /// 查询资金池余额URL
        /// </summary>
        /// <returns></returns>
        public string GetQueriesCapitalPoolBalance()
        {
            // Reads queriesCapitalPoolBalanceUrl; the method name drops the Url suffix but the
            // item keeps it.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/queriesCapitalPoolBalanceUrl");
        }

        /// <summary>
        /// 提交投标文件确认框的超时
        /// </summary>
        /// <returns></returns>
        public int GetTenderTimeOut()
        {
            // Three defaults apply: a missing timeout element gives 300, an empty one gives 100,
            // and a number is clamped into 100..1800. "50" gives 100, "600" gives 600, "5000"
            // gives 1800.
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/tender/timeout");
            if (itemNode != null)
            {
                string txt = itemNode.InnerText;
                if (string.IsNullOrEmpty(txt))
                {
                    return 100;
                }
                else
                {
                    // Whitespace-only or non-numeric text passes the empty check above and makes
                    // int.Parse throw a FormatException, which this method does not catch.
                    int timeout = int.Parse(txt.Trim());
                    if (timeout <= 100)
                        return timeout = 100;
                    else if (timeout > 100 && timeout <= 1800)
                        return timeout;
                    else
                        return 1800;
                }
            }
            return 300;
        }

        public bool GetIsShowAlreadyPay()
        {
            // Compared after ToLower, so "TRUE" and "True" also count. A missing entry is false.
            string IsShowAlreadyPay = GetAppSettingsKeyValue("IsShowAlreadyPay");
            if (!string.IsNullOrEmpty(IsShowAlreadyPay) && IsShowAlreadyPay.ToLower() == "true")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 获取文件大小限制
        /// </summary>
        /// <returns></returns>
        public int GetTotalFileSizeLimit()
        {
            int limit;
            // Tender total size cap from the tender section. It is separate from the apply
            // section's element of the same name, and -1 means not configured or not a positive
            // integer.
            XmlNode limitItem = xmlDocument.SelectSingleNode("/configuration/tender/totalFilesize");
            if (limitItem != null)
            {
                string txt = limitItem.InnerText.Trim();
                if (!string.IsNullOrEmpty(txt) && int.TryParse(txt, out limit) && limit > 0)
                {
                    return limit;
                }
            }
            return -1;
        }

        /// <summary>
        /// 取得文件扩展名的限制大小
        /// </summary>
        /// <param name="ext"></param>
        /// <returns></returns>
        public int GetFileSizeLimitByExt(string ext)
        {
            // Accepts ".pdf" or "pdf". The leading dot is removed so both look up the same
            // element.
            if (!string.IsNullOrEmpty(ext) && ext[0] == '.')
                ext = ext.Remove(0, 1);

            int limit;
            // The element name is the extension followed by "Filesize": "pdf" reads
            // /configuration/tender/pdfFilesize. An empty extension reads "Filesize", which is a
            // different element from the lowercase filesize read by GetFileSizeLimit because XPath
            // names are case-sensitive.
            XmlNode limitItem = xmlDocument.SelectSingleNode(string.Format("/configuration/tender/{0}Filesize", ext));
            if (limitItem != null)
            {
                string txt = limitItem.InnerText.Trim();
                if (!string.IsNullOrEmpty(txt) && int.TryParse(txt, out limit) && limit > 0)
                {
                    return limit;
                }
            }
            return -1;
        }

        /// <summary>
        /// 取得文件的限制大小
        /// </summary>
        /// <returns></returns>
        public int GetFileSizeLimit()
        {
            int limit;
            // Unlike the other size getters, a missing or unusable value falls back to 100 instead
            // of -1, so callers always get a positive limit.
            XmlNode limitItem = xmlDocument.SelectSingleNode("/configuration/tender/filesize");
            if (limitItem != null)
            {
                string txt = limitItem.InnerText.Trim();
                if (!string.IsNullOrEmpty(txt) && int.TryParse(txt, out limit) && limit > 0)
                {
                    return limit;
                }
            }
            return 100;
        }

        #region 离线升级处理相关

        /// <summary>
        /// 是否启动离线模式
        /// </summary>
        /// <returns></returns>
        public bool GetIsOffLine()
        {
            // Exact, case-sensitive match on "true". SaveIsOffLine writes lowercase text so the
            // two stay compatible.
            XmlNode nodeOffLine = xmlDocument.SelectSingleNode("/configuration/isOffLine");
            if (nodeOffLine != null && nodeOffLine.InnerText == "true")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 保存是否启动离线模式
        /// </summary>
        /// <returns></returns>
        public void SaveIsOffLine(bool isOffLine)
        {
            // The bool text is lowercased because GetIsOffLine only accepts "true". The file is
            // saved even when the isOffLine element is missing, which writes the document
            // unchanged. Saving goes through the shared instance, which is this object unless a
            // re-create has replaced it since this reference was taken.
            XmlNode nodeOffLine = xmlDocument.SelectSingleNode("/configuration/isOffLine");
            if (nodeOffLine != null)
            {
                nodeOffLine.InnerText = isOffLine.ToString().ToLower();
            }

            // 保存设置
            systemConfigInstance.SaveConfigFile();
        }
        #endregion

        /// <summary>
        /// 获取系统允许的最大线程数
        /// </summary>
        /// <returns></returns>
        public int GetMaxFileTransferThreadCount()
        {
            // Fixed at 5 by the constant. It is not read from the settings file, so changing it
            // needs a rebuild.
            return defMaxFileTransferThreadCount;
        }

        /// <summary>
        /// 获取文件传输在异常的情况下重试的次数
        /// </summary>
        /// <returns></returns>
        public int GetFileTransferExceptionRetryTimes()
        {
            // Fixed at 9 retries by the constant, independent of the settings file.
            return defFileTransferExceptionRetryTimes;
        }

        #region 制作工具变量

        /// <summary>
        /// 获取制作工具变量
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsIsBidValidateCA()
        {
            // Raw IsBidValidateCA text; interpretation is left to the caller.
            return GetAppSettingsKeyValue("IsBidValidateCA");
        }

        /// <summary>
        /// 获取制作工具变量
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsCurrencySelect()
        {
            // Any casing of "true" is accepted. A missing or empty entry, or any other text, gives
            // false.
            string temp = GetAppSettingsKeyValue("IsCurrencySelect");
            if (!string.IsNullOrEmpty(temp))
            {
                return temp.ToLower() == "true" ? true : false;
            }
            return false;
        }

        /// <summary>
        /// 获取制作工具变量
        /// </summary>
        /// <returns></returns>
        public double GetAppSettingsTimeTipsValue()
        {
            string tmp = GetAppSettingsKeyValue("TimeTipsValue");
            if (!string.IsNullOrEmpty(tmp))
            {
                return Convert.ToDouble(tmp);
            }
            return 10;
        }

        /// <summary>
        /// 获取制作工具变量
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsBudgetTips()
        {
            // Only a case-insensitive "true" enables IsBudgetTips; the default is false.
            string temp = GetAppSettingsKeyValue("IsBudgetTips");
            if (!string.IsNullOrEmpty(temp))
            {
                return temp.ToLower() == "true" ? true : false;
            }
            return false;
        }

        /// <summary>
        /// 获取制作工具变量
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsNeedSignature()
        {
            // Defaults to true when the entry is missing or empty, unlike the neighbouring flags.
            // Any present text other than a form of "true" turns it off.
            string temp = GetAppSettingsKeyValue("IsNeedSignature");
            if (!string.IsNullOrEmpty(temp))
            {
                return temp.ToLower() == "true" ? true : false;
            }
            return true;
        }

        /// <summary>
        /// 获取制作工具变量
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsBindingEvaluation()
        {
            // IsBindingEvaluation defaults to false; only a case-insensitive "true" enables it.
            string temp = GetAppSettingsKeyValue("IsBindingEvaluation");
            if (!string.IsNullOrEmpty(temp))
            {
                return temp.ToLower() == "true" ? true : false;
            }
            return false;
        }
        /// <summary>
        /// 获取制作工具变量
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsIsLoadSelectService()
        {
            // Returns the IsLoadSelectService text unchanged, or "" when it is absent.
            return GetAppSettingsKeyValue("IsLoadSelectService");
        }

        /// <summary>
        /// 获取制作工具变量：是否启动选择平台
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsIsShowSelectPlatformAction()
        {
            // Reads the same IsShowSelectPlatform key that SetAppSettingsShowSelectPlatformAction
            // writes, so a set followed by a get returns the exact string that was stored.
            return GetAppSettingsKeyValue("IsShowSelectPlatform");
        }

        /// <summary>
        /// 获取制作工具变量：HTML转PDF的类型
        /// </summary>
        /// <returns></returns>
        public string[] GetAppSettingsHtmlToPdfType()
        {
            // Only an exactly empty value triggers the default pair. GetAppSettingsKeyValue
            // returns "" both for a missing entry and for an empty value attribute.
            string temp = GetAppSettingsKeyValue("HtmlToPdfType");
            if (temp == "")
            {
                temp = @"HtmlToPdf.ByAspose.dll,HtmlToPdf.ByAspose.HtmlToPdfByAspose";
            }
            // The value is split on commas without trimming. The default splits into a .dll file
            // name and a dotted name, and a value with no comma returns a one-element array.
            return temp.Split(',');
        }

        /// <summary>
        /// 设置制作工具变量：是否启动选择平台
        /// </summary>
        /// <returns></returns>
        public bool SetAppSettingsShowSelectPlatformAction(string value)
        {
            // Returns SetAppSettingsKeyValue's result, which is true even when the entry does not
            // exist and nothing was saved.
            return SetAppSettingsKeyValue("IsShowSelectPlatform", value);
        }

        /// <summary>
        /// 获取制作工具变量
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsIsNotShowBidNotes()
        {
            // Read back exactly as SetAppSettingsIsNotShowBidNotes stored it.
            return GetAppSettingsKeyValue("IsNotShowBidNotes");
        }

        /// <summary>
        /// 获取文档引导是否显示
        /// </summary>
        /// <returns></returns>
        public string GetIsShowDocumentHintList()
        {
            // The key starts with a lowercase letter, and the lookup is case-sensitive, so an
            // entry spelled IsShowDocumentHintList would not be found.
            return GetAppSettingsKeyValue("isShowDocumentHintList");
        }

        /// <summary>
        /// 设置制作工具变量
        /// </summary>
        /// <returns></returns>
        public bool SetAppSettingsIsNotShowBidNotes(string value)
        {
            // Writes IsNotShowBidNotes only when the add entry already exists; the result is true
            // either way.
            return SetAppSettingsKeyValue("IsNotShowBidNotes", value);
        }

        /// <summary>
        /// 获取制作工具变量 是否显示标书制作投标前说明
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsIsShowBidFilesMakeNotice()
        {
            // A missing or empty entry becomes the string "false", so callers can compare text
            // without null or empty checks.
            var result = GetAppSettingsKeyValue("IsShowBidFilesMakeNotice");
            if (string.IsNullOrEmpty(result))
                result = "false";
            return result;
        }

        /// <summary>
        /// 获取制作工具变量 是否显示标书与澄清招标文件一致性确认 的提示
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsIsShowConfirmFileSame()
        {
            // Same string default as the bid-notice flag, applied to IsShowConfirmFileSame.
            var result = GetAppSettingsKeyValue("IsShowConfirmFileSame");
            if (string.IsNullOrEmpty(result))
                result = "false";
            return result;
        }

        /// <summary>
        /// 获取是否显示反馈问题类型列表 
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsHasFeedBackQuestion()
        {
            // hasFeedBackQuestion starts with a lowercase letter and must be spelled that way in
            // the file.
            return GetAppSettingsKeyValue("hasFeedBackQuestion");
        }

        /// <summary>
        /// 获取开标确认
        /// </summary>
        /// <returns></returns>
        public string GetBidOpeningConfirmType()
        {
            // Defaults to "00" when not configured. The value is passed on as a code and is not
            // parsed.
            var result = GetAppSettingsKeyValue("BidOpeningConfirmType");
            if (string.IsNullOrEmpty(result))
                result = "00";
            return result;
        }

        /// <summary>
        /// 设置制作工具变量 是否显示制作标书前的检查
        /// </summary>
        /// <returns></returns>
        public bool SetAppSettingsIsShowBidFilesCheckTips(string value)
        {
            // Persists IsShowBidFilesCheckTips through SetAppSettingsKeyValue, which saves the
            // whole settings file when the key exists.
            return SetAppSettingsKeyValue("IsShowBidFilesCheckTips", value);
        }

        /// <summary>
        /// 获取制作工具变量 是否显示制作标书前的检查
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsIsShowBidFilesCheckTips()
        {
            // Paired with the setter above; an absent key reads back as "false".
            var result = GetAppSettingsKeyValue("IsShowBidFilesCheckTips");
            if (string.IsNullOrEmpty(result))
                result = "false";
            return result;
        }

        /// <summary>
        /// 设置制作工具变量 是否显示标书制作投标前说明
        /// </summary>
        /// <returns></returns>
        public bool SetAppSettingsIsShowBidFilesMakeNotice(string value)
        {
            // Writes IsShowBidFilesMakeNotice, the key read by
            // GetAppSettingsIsShowBidFilesMakeNotice.
            return SetAppSettingsKeyValue("IsShowBidFilesMakeNotice", value);
        }

        /// <summary>
        /// 获取制作工具变量
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsIsCanCreateInvoiceFile()
        {
            // Raw text; no default is substituted for IsCanCreateInvoiceFile.
            return GetAppSettingsKeyValue("IsCanCreateInvoiceFile");
        }

        /// <summary>
        /// 获取制作工具变量
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsApplyVersion()
        {
            // ApplyVersion is returned as text, so version comparisons are up to the caller.
            return GetAppSettingsKeyValue("ApplyVersion");
        }

        /// <summary>
        /// 获取制作工具变量
        /// </summary>
        /// <returns></returns>
        public int GetAppSettingsBidLibraryImageSize()
        {
            // An empty value gives 2. Any other text goes through int.Parse, which throws on
            // non-numeric or out-of-range values.
            string temp = GetAppSettingsKeyValue("BidLibraryImageSize");
            if (string.IsNullOrEmpty(temp))
            {
                return 2;
            }
            return int.Parse(temp);
        }

        /// <summary>
        /// 获取制作工具变量
        /// </summary>
        /// <returns></returns>
        public int GetAppSettingsBidLibraryDocumentSize()
        {
            // Defaults to 40 when unset; the same int.Parse rule applies.
            string temp = GetAppSettingsKeyValue("BidLibraryDocumentSize");
            if (string.IsNullOrEmpty(temp))
            {
                return 40;
            }
            return int.Parse(temp);
        }

        /// <summary>
        /// 获取制作工具变量
        /// </summary>
        /// <returns></returns>
        public int GetAppSettingsCompressionScale()
        {
            // CompressionScale defaults to 60. No range check is made, so any integer passes
            // through.
            string temp = GetAppSettingsKeyValue("CompressionScale");
            if (string.IsNullOrEmpty(temp))
            {
                return 60;
            }
            return int.Parse(temp);
        }

        /// <summary>
        /// 获取制作工具变量
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsBidServiceFeeText()
        {
            // Display text with a fixed default label when the entry is missing or empty.
            string temp = GetAppSettingsKeyValue("BidServiceFeeText");
            if (string.IsNullOrEmpty(temp))
            {
                return "投标服务费";
            }
            return temp;
        }

        /// <summary>
        /// 获取制作工具变量
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsShowBidOpeningObjection()
        {
            // bool.TryParse accepts "true" or "false" in any casing, with surrounding spaces.
            // Anything else, including "1" or "yes", leaves false.
            string temp = GetAppSettingsKeyValue("IsShowBidOpeningObjection");
            bool res = false;
            bool.TryParse(temp, out res);
            return res;
        }
        #endregion

        #region 是否启动销售协议书功能
        public bool GetAppSettingsIsSalesAgreement()
        {
            // A case-insensitive "true" in IsSalesAgreement enables the feature; everything else
            // is false.
            string temp = GetAppSettingsKeyValue("IsSalesAgreement");
            if (!string.IsNullOrEmpty(temp))
            {
                if (temp.ToLower() == "true")
                {
                    return true;
                }
            }
            return false;
        }

        public string GetAppSettingsComparePriceCode()
        {
            // Collapses a missing entry and an empty value to "", so the caller always gets a
            // non-null string.
            var comparePriceCode = GetAppSettingsKeyValue("ComparePriceCode");
            if (string.IsNullOrEmpty(comparePriceCode))
            {
                return "";
            }
            return comparePriceCode;
        }

        public string GetAppSettingsCloseAction()
        {
            // CloseAction is stored and returned as free text; SetAppSettingsCloseAction writes
            // the same key.
            return GetAppSettingsKeyValue("CloseAction");
        }

        public bool SetAppSettingsCloseAction(string value)
        {
            // Saves only when the CloseAction entry exists, and returns true even when nothing was
            // saved.
            return SetAppSettingsKeyValue("CloseAction", value);
        }
        #endregion

        /// <summary>
        /// 获取是不是新制作标书工具
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsNewVerBidFileMaker()
        {
            // "True", "true" and " TRUE " give true; a missing, empty or other value leaves false.
            string temp = GetAppSettingsKeyValue("IsNewVerBidFileMaker");
            bool res = false;
            bool.TryParse(temp, out res);
            return res;
        }

        /// <summary>
        /// 获取是不是允许签到时统一解密
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsUseSignInConcentratedDecryption()
        {
            // Parsed with bool.TryParse, so numeric flags such as "1" read as false.
            string temp = GetAppSettingsKeyValue("IsUseSignInConcentratedDecryption");
            bool res = false;
            bool.TryParse(temp, out res);
            return res;
        }

        #region 保存以及获取工作路径信息
        /// <summary>
        /// 获取是否进行工作路径保存设置
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsSaveWorkPathChange()
        {
            // Gate for SaveChangedWorkPathToFile: while this is false, user-chosen work paths are
            // not written to the shared text file.
            string temp = GetAppSettingsKeyValue("IsSaveWorkPathChange");
            bool res = false;
            bool.TryParse(temp, out res);
            return res;
        }

        /// <summary>
        /// 保存用户修改的工作路径
        /// </summary>
        /// <param name="changedWrokPath"></param>
        public void SaveChangedWorkPathToFile(string changedWrokPath)
        {
            // Nothing is written unless IsSaveWorkPathChange parses as true, so the saved-path
            // file may be absent or stale.
            if (GetAppSettingsIsSaveWorkPathChange())
            {
                try
                {
                    // CommonApplicationData is machine-wide rather than per user, so every account
                    // on the machine reads the same saved path.
                    string commonPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
                    //记录路径在公共路径中
                    string customizedCommonPath = System.IO.Path.Combine(commonPath, "WELRITECData");
                    // Created on demand because the folder may not exist on a first run.
                    if (!Directory.Exists(customizedCommonPath))
                    {
                        Directory.CreateDirectory(customizedCommonPath);
                    }

                    // append is false, so the file is overwritten and holds only the latest path;
                    // GetChangedWorkPath reads its last line.
                    using (StreamWriter writer = new StreamWriter(System.IO.Path.Combine(customizedCommonPath, "TorvoMexFilePath.txt"), false))
                    {
                        writer.Write(changedWrokPath);
                        writer.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Failures such as a denied write are logged and swallowed, so the caller
                    // cannot tell whether the path was saved.
                    LogHelper.WriteLog("保存修改后工作路径出错", ex);
                }
            }

        }
        /// <summary>
        /// 保存路径选择信号量
        /// </summary>
        public void SaveWorkPathIsSelected()
        {
            // Writes a marker file holding "True" each time it is called. Unlike
            // SaveChangedWorkPathToFile, it is not gated by IsSaveWorkPathChange.
            try
            {
                string commonPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
                //记录路径在公共路径中
                string customizedCommonPath = System.IO.Path.Combine(commonPath, "WELRITECData");
                if (!Directory.Exists(customizedCommonPath))
                {
                    Directory.CreateDirectory(customizedCommonPath);
                }

                // Overwrites the marker with "True". GetWorkPathIsSelected lowercases before
                // comparing, so the capital T still matches.
                using (StreamWriter writer = new StreamWriter(System.IO.Path.Combine(customizedCommonPath, "WorkPathIsSelected.txt"), false))
                {
                    writer.Write("True");
                    writer.Close();
                }
            }
            catch (Exception ex)
            {
                // A write failure only logs, and the marker stays as it was.
                LogHelper.WriteLog("保存路径选择标记错误", ex);
            }
        }
        /// <summary>
        /// 获取工作路径选择状态
        /// </summary>
        /// <returns></returns>
        public bool GetWorkPathIsSelected()
        {
            // Reads the marker from the same machine-wide folder that SaveWorkPathIsSelected
            // writes to.
            string commonPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
            string config = System.IO.Path.Combine(commonPath, "WELRITECData");
            string configFile = System.IO.Path.Combine(config, "WorkPathIsSelected.txt");

            string tempWorkSelected = "";
            //基础路径
            try
            {
                // A missing file leaves the value empty, which reads as "not selected".
                if (File.Exists(configFile))
                {
                    string line;

                    using (StreamReader file = new StreamReader(configFile))
                    {
                        // Every line is read and only the last one is kept, so a blank line after
                        // the text makes the result false.
                        while ((line = file.ReadLine()) != null)
                        {
                            tempWorkSelected = line;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Read errors are logged and treated as "not selected".
                LogHelper.WriteLog("读取修改后路径出错", ex);
            }

            // Case-insensitive: "True", "TRUE" and "true" all give true.
            if (tempWorkSelected.ToLower() == "true")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 重公共目录里面取得用户更改的工作存储目录
        /// </summary>
        /// <returns></returns>
        public string GetChangedWorkPath()
        {
            // Returns "" when the file is missing or unreadable; callers check whether the folder
            // exists themselves.
            string commonPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
            string config = System.IO.Path.Combine(commonPath, "WELRITECData");
            string configFile = System.IO.Path.Combine(config, "TorvoMexFilePath.txt");

            string tempWorkPath = "";
            //基础路径
            try
            {
                if (File.Exists(configFile))
                {
                    string line;

                    using (StreamReader file = new StreamReader(configFile))
                    {
                        // Only the last line survives. SaveChangedWorkPathToFile writes a single
                        // line, so normally that line is the whole file.
                        while ((line = file.ReadLine()) != null)
                        {
                            tempWorkPath = line;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取修改后路径出错", ex);
            }

            return tempWorkPath;
        }
        /// <summary>
        /// 保存配置文件中工作路径
        /// </summary>
        /// <param name="workPath">
        /// 配置文件中工作路径</param>
        public void SaveWorkPath(string workPath)
        {
            // Debug.Assert runs only in debug builds; in release an empty path is written as it
            // is.
            Debug.Assert(!string.IsNullOrEmpty(workPath), "工作路径不能为空。");
            XmlNode workPathNode = xmlDocument.SelectSingleNode("/configuration/workPath");
            if (workPathNode != null)
            {
                workPathNode.InnerText = workPath;
                // Only an existing workPath element is updated and saved. With no element, nothing
                // is saved and no error is raised.
                systemConfigInstance.SaveConfigFile();
            }
        }
        /// <summary>
        /// 取得工具存储文件的根目录
        /// </summary>
        /// <returns></returns>
        public string GetWorkPath()
        {
            // Resolution order: (1) the path saved in the common data folder, if non-empty and
            // existing; (2) the workPath element; (3) "TorvoMexFile" under the Personal folder,
            // used only when the element is empty. A candidate from (2) or (3) that does not exist
            // is not created; it falls through to the drive scan below, which also saves and
            // creates the chosen folder.
            string workPath = "";
            string commonPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
            string config = System.IO.Path.Combine(commonPath, "WELRITECData");
            // The saved-path file is consulted only when it exists, and its content comes from
            // GetChangedWorkPath.
            if (File.Exists(System.IO.Path.Combine(config, "TorvoMexFilePath.txt")))
            {
                workPath = GetChangedWorkPath();
                if (!string.IsNullOrEmpty(workPath) && Directory.Exists(workPath))
                {
                    return workPath;
                }
                // Cleared so that a stale saved path cannot carry into the existence check when
                // the workPath element is empty; the Personal-folder default then gets its turn.
                workPath = "";
            }
            XmlNode workPathNode = xmlDocument.SelectSingleNode("/configuration/workPath");
            if (workPathNode != null && !string.IsNullOrEmpty(workPathNode.InnerText))
            {
                workPath = workPathNode.InnerText;
            }
            if (string.IsNullOrEmpty(workPath))
            {
                // Personal is the user's Documents folder; the fixed folder name is appended to
                // it.
                workPath = System.IO.Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal), "TorvoMexFile");
            }

            if (!Directory.Exists(workPath))
            {
                workPath = "";
                // DriveInfo.GetDrives lists every logical drive, including removable, network and
                // optical ones, so the type check below is what limits the choice.
                DriveInfo[] driver = DriveInfo.GetDrives();
                for (int i = 0; i < driver.Length; i++)
                {
                    // The first listed drive is skipped in this pass. With drives C:\ (first) and
                    // D:\ (fixed), the folder goes on D:\. The first drive is used only when no
                    // later drive is fixed.
                    if (i > 0)
                    {
                        if (driver[i].DriveType.Equals(DriveType.Fixed))
                        {
                            // Path.Combine with a root such as "D:\" adds no extra separator,
                            // giving D:\ followed by the folder name.
                            workPath = System.IO.Path.Combine(driver[i].Name,"guoxinfile");
                            break;
                        }
                    }
                }
                // Falls back to the first listed drive regardless of its type. With no drives at
                // all, the path stays empty.
                if (workPath == "" && driver.Length > 0)
                {
                    workPath = System.IO.Path.Combine(driver[0].Name,"guoxinfile");
                }
                // Both stores are written so the next call finds this path before reaching the
                // scan. The text-file write only happens when IsSaveWorkPathChange is true;
                // otherwise only the workPath element carries it, and only if that element exists.
                SaveWorkPath(workPath);
                SaveChangedWorkPathToFile(workPath);
                if (!Directory.Exists(workPath))
                {
                    Directory.CreateDirectory(workPath);
                }
            }
            return workPath;
        }
        /// <summary>
        /// 获取默认工作路径
        /// </summary>
        /// <returns></returns>
        public string GetReadyToSetPath()
        {
            // Follows GetWorkPath's lookup order but saves nothing and creates no folder, so
            // calling it changes nothing on disk or in the settings file.
            string workPath = "";
            string commonPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
            string config = System.IO.Path.Combine(commonPath, "WELRITECData");
            if (File.Exists(System.IO.Path.Combine(config, "TorvoMexFilePath.txt")))
            {
                workPath = GetChangedWorkPath();
                if (!string.IsNullOrEmpty(workPath) && Directory.Exists(workPath))
                {
                    return workPath;
                }
                workPath = "";
            }
            XmlNode workPathNode = xmlDocument.SelectSingleNode("/configuration/workPath");
            if (workPathNode != null && !string.IsNullOrEmpty(workPathNode.InnerText))
            {
                workPath = workPathNode.InnerText;
            }
            if (string.IsNullOrEmpty(workPath))
            {
                workPath = System.IO.Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal), "TorvoMexFile");
            }

            if (!Directory.Exists(workPath))
            {
                workPath = "";
                DriveInfo[] driver = DriveInfo.GetDrives();
                //去掉第一个磁盘判断
                for (int i = 1; i < driver.Length; i++)
                {
                    // Besides skipping the first listed drive, drives formatted HFS are passed
                    // over. DriveFormat is read only for fixed drives because && stops at the
                    // first false operand.
                    if (driver[i].DriveType.Equals(DriveType.Fixed) && driver[i].DriveFormat.ToString() != "HFS")
                    {
                        // Built by concatenation, so a root "D:\" gives two backslashes before the
                        // folder name. The string therefore differs from the Path.Combine form
                        // that GetWorkPath produces for the same drive.
                        workPath = driver[i].Name + "\\guoxinfile";
                        break;
                    }
                }
                if (workPath == "" && driver.Length > 0)
                {
                    // As in GetWorkPath, the first listed drive is the fallback whatever its type.
                    workPath = driver[0].Name + "\\guoxinfile";
                }
            }
            return workPath;
        }

        public List<string> GetListConfigPath()
        {
            // Gathers candidate folders that exist, in this order: the workPath element, the
            // Personal-folder default, then the per-drive folder on each qualifying drive. The
            // same folder may appear more than once; GetAllWorkPathList removes the repeats.
            List<string> tempListPath = new List<string>();
            string workPath = "";
            //读取XML中存储的路径
            XmlNode workPathNode = xmlDocument.SelectSingleNode("/configuration/workPath");
            if (workPathNode != null && !string.IsNullOrEmpty(workPathNode.InnerText))
            {
                workPath = workPathNode.InnerText;
                // Only folders that exist right now are listed, so a configured path on a missing
                // drive is dropped without notice.
                if (Directory.Exists(workPath))
                {
                    tempListPath.Add(workPath);
                }
            }

            //获取默认路径
            workPath = System.IO.Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal), "TorvoMexFile");
            if (Directory.Exists(workPath))
            {
                tempListPath.Add(workPath);
            }


            DriveInfo[] driver = DriveInfo.GetDrives();
            string torvoMexFile = "";
            for (int i = 1; i < driver.Length; i++)
            {
                // Each drive is tried separately. A drive whose DriveFormat cannot be read, such
                // as one that is not ready, is logged and skipped without ending the scan.
                try
                {
                    if (driver[i].DriveType.Equals(DriveType.Fixed) && driver[i].DriveFormat.ToString() != "HFS")
                    {
                        torvoMexFile = System.IO.Path.Combine(driver[i].Name, "guoxinfile");
                        if (Directory.Exists(torvoMexFile))
                        {
                            tempListPath.Add(torvoMexFile);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog(driver[i].Name + "可能存在问题，请检查该磁盘是否可用。", ex);
                }

            }
            // torvoMexFile is set for any qualifying drive, even when its folder does not exist.
            // Drive 0 is therefore checked only when no later drive is fixed and non-HFS.
            if (torvoMexFile == "" && driver.Length > 0)
            {
                torvoMexFile = System.IO.Path.Combine(driver[0].Name, "guoxinfile");
                if (Directory.Exists(torvoMexFile))
                {
                    tempListPath.Add(torvoMexFile);
                }
            }
            return tempListPath;
        }

        /// <summary>
        /// 返回所有路径
        /// </summary>
        /// <returns></returns>
        public List<string> GetAllWorkPathList()
        {
            List<string> allCanUsePath = new List<string>();
            // The saved path goes first so it ranks ahead of the configured ones. An empty or
            // missing saved path fails Directory.Exists and is not added.
            string workPath = GetChangedWorkPath();
            if (Directory.Exists(workPath))
            {
                allCanUsePath.Add(workPath);
            }
            List<string> tempListPath = GetListConfigPath();
            if (tempListPath.Count > 0)
            {
                foreach (var path in tempListPath)
                {
                    // Entries equal to the saved path, ignoring case, are skipped here. Other
                    // spellings of the same folder are handled by the pass below.
                    if (path.ToLower() != workPath.ToLower())
                    {
                        allCanUsePath.Add(path);
                    }
                }
            }

            // Removes later duplicates and keeps the first occurrence. Paths are compared
            // lowercased with all backslashes removed, so "D:\Work\" and "d:\work" both become
            // "d:work" and collapse into one. Counting j downward means RemoveAt only shifts items
            // that were already checked.
            for (int i = 0; i < allCanUsePath.Count; i++)
            {
                for (int j = allCanUsePath.Count - 1; j > i; j--)
                {
                    if (allCanUsePath[i].ToLower().Replace("\\", "") == allCanUsePath[j].ToLower().Replace("\\", ""))
                    {
                        allCanUsePath.RemoveAt(j);
                    }
                }
            }
            return allCanUsePath;
        }
        #endregion

        /// <summary>
        /// 获取密码哈希类型
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsPasswordHashType()
        {
            // The raw configured name of the hash type; no validation happens here.
            return GetAppSettingsKeyValue("PasswordHashType");
        }

        /// <summary>
        /// 获取HTTP连接URL中的特殊字符编码方式
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsHttpEscape()
        {
            // Raw HttpEscape text; the caller decides how to apply it to URLs.
            return GetAppSettingsKeyValue("HttpEscape");
        }

        /// <summary>
        /// 获取HTTP连接URL中所有字符编码方式
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsHttpEncoding()
        {
            // Raw HttpEncoding text, "" when absent, with no default encoding substituted.
            return GetAppSettingsKeyValue("HttpEncoding");
        }



        /// <summary>
        /// 获取是否显示因素绑定
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsShowFactorBinding()
        {
            // Only the exact lowercase text "false" disables it. A missing entry, "False" or "no"
            // all give true.
            string temp = GetAppSettingsKeyValue("IsShowFactorBinding");
            return temp == "false" ? false : true;
        }

        /// <summary>
        /// 获取当前系统的登录方式
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsLoginMode()
        {
            // Raw LoginMode text. LoginModeStrToEnum maps it to the enum, with NET_CA as the
            // fallback.
            return GetAppSettingsKeyValue("LoginMode");
        }

        /// <summary>
        /// 获取环境检测的选项
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsEnviromentIsChecked()
        {
            // A missing entry reads as "", which does not equal "true", so the default is false.
            // SetAppSettingsEnviromentIsChecked writes bool.ToString() ("True" or "False"), and
            // this case-insensitive comparison accepts that form.
            return GetAppSettingsKeyValue("EnviromentIsChecked").Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 获取开标室向导窗口已显示状态
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsShowedZN()
        {
            // Set to "true" by SetAppSettingsBidOpeningGuideShowed; no method here clears it
            // again.
            return GetAppSettingsKeyValue("BidOpeningGuide").Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 获取招标向导窗口已显示状态
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsShowedBidManagerZN()
        {
            // Counterpart for the bid manager guide, written by
            // SetAppSettingsBidManagerGuideShowed.
            return GetAppSettingsKeyValue("BidManagerGuide").Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        public bool GetAppSettingsIsAllowBid()
        {
            // Case-insensitive "true" check; an absent entry means false.
            return GetAppSettingsKeyValue("IsAllowBid").Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        public bool GetAppSettingsIsAllowPack()
        {
            // IsAllowPack follows the same rule: absent or any text other than "true" is false.
            return GetAppSettingsKeyValue("IsAllowPack").Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        public string[] GetAppSettingsCanApplyBulletinType()
        {
            // Split on commas without trimming. A missing entry gives a one-element array holding
            // "", not an empty array, so callers see one blank type.
            return GetAppSettingsKeyValue("CanApplyBulletinType").Split(',');
        }

        /// <summary>
        /// 获取是否打开开标保证金功能项
        /// </summary>
        public bool GetAppSettingsIsAllowBidGuarantee()
        {
            string IsAllowBidGuarantee = GetAppSettingsKeyValue("IsAllowBidGuarantee");
            // True only for "true" in any casing, compared under the current culture's casing
            // rules.
            return !string.IsNullOrEmpty(IsAllowBidGuarantee) && IsAllowBidGuarantee.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 获取开标保证金充值提示的选项值
        /// </summary>
        public bool GetAppSettingsPromptOpenBidGuarantee()
        {
            string PromptOpenBidGuarantee = GetAppSettingsKeyValue("PromptOpenBidGuarantee");
            // Reads PromptOpenBidGuarantee; an absent entry or any text other than "true" gives
            // false.
            return !string.IsNullOrEmpty(PromptOpenBidGuarantee) && PromptOpenBidGuarantee.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 获取开标保证金充值演示的选项值
        /// </summary>
        public bool GetAppSettingsDemoOpenBidGuarantee()
        {
            string DemoOpenBidGuarantee = GetAppSettingsKeyValue("DemoBidGuarantee");
            // The key actually read is DemoBidGuarantee, not the name of the local variable.
            return !string.IsNullOrEmpty(DemoOpenBidGuarantee) && DemoOpenBidGuarantee.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否提示开标保证金充值
        /// </summary>
        public bool GetAppSettingsBidGuaranteeEnvelop()
        {
            string BidGuaranteeEnvelop = GetAppSettingsKeyValue("BidGuaranteeEnvelop");
            // BidGuaranteeEnvelop is read as spelled; a missing entry keeps the prompt off.
            return !string.IsNullOrEmpty(BidGuaranteeEnvelop) && BidGuaranteeEnvelop.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 获取资质信息服务的选项值
        /// </summary>
        public bool GetAppSettingsQualification()
        {
            // Reads RefrenceQualificationForService, spelled exactly as the settings file must
            // spell it.
            string temp = GetAppSettingsKeyValue("RefrenceQualificationForService");
            return !string.IsNullOrEmpty(temp) && temp.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 获取是否读取投标模板文件的选项值
        /// </summary>
        public bool GetAppSettingsIsReadForTenderStruct()
        {
            // Reads the IsReadForBidTemplateFile key even though the method name refers to the
            // tender struct.
            string temp = GetAppSettingsKeyValue("IsReadForBidTemplateFile");
            return !string.IsNullOrEmpty(temp) && temp.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 获取是否显示台帐
        /// </summary>
        public bool GetAppSettingsIsShowBill()
        {
            // IsShowBill defaults to false when missing.
            string IsShowBill = GetAppSettingsKeyValue("IsShowBill");
            return !string.IsNullOrEmpty(IsShowBill) && IsShowBill.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        public bool GetAppSettingsIsUseImport()
        {
            // bool.Parse throws on anything but true/false text, and the catch turns a missing,
            // empty or malformed value into true. Import therefore stays enabled unless the entry
            // explicitly says false.
            string IsUseImport = GetAppSettingsKeyValue("IsUseImport");
            try
            {
                return bool.Parse(IsUseImport);
            }
            catch
            {
                return true;
            }
        }

        public string GetBidToolVersion()
        {
            // Raw BidToolVersion. GetAppSettingsBidToolVersion reads the same key but substitutes
            // "00" for an empty value.
            string BidToolVersion = GetAppSettingsKeyValue("BidToolVersion");
            return BidToolVersion;
        }

        /// <summary>
        /// 获取单信封和多信封的开标内容
        /// </summary>
        public bool GetAppSettingsIsShowSingleAndMulBidOpening()
        {
            // False unless IsShowSingleAndMulBidOpening holds "true" in some casing.
            string temp = GetAppSettingsKeyValue("IsShowSingleAndMulBidOpening");
            return !string.IsNullOrEmpty(temp) && temp.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }
        /// <summary>
        /// 获取是否自动检测服务器id
        /// </summary>
        public bool GetAppSettingsAutoDetectionSignType()
        {
            // AutoDetectionSignType follows the same case-insensitive "true" rule.
            string temp = GetAppSettingsKeyValue("AutoDetectionSignType");
            return !string.IsNullOrEmpty(temp) && temp.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 判断交易服务器是否为CEBPubService服务器
        /// </summary>
        public bool GetAppSettingsIsCEBPubService()
        {
            // Compares GetAppSettingsPlatformType with a fixed service name, ignoring case. That
            // getter supplies a different built-in name when the entry is unset, so an
            // unconfigured platform type never matches.
            return GetAppSettingsPlatformType().Equals("CEBPubService", StringComparison.CurrentCultureIgnoreCase);
        }

        public bool GetAppSettingsIsAllowRegister()
        {
            // Registration is off unless IsAllowRegister is "true".
            string temp = GetAppSettingsKeyValue("IsAllowRegister");
            return !string.IsNullOrEmpty(temp) && temp.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }
        public bool GetAppSettingsIsAllowModiPwd()
        {
            // Password change is off unless IsAllowModiPwd is "true".
            string temp = GetAppSettingsKeyValue("IsAllowModiPwd");
            return !string.IsNullOrEmpty(temp) && temp.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        public bool GetAppSettingsShowPrjResultItem()
        {
            // ShowPrjResultItem defaults to false.
            string temp = GetAppSettingsKeyValue("ShowPrjResultItem");
            return !string.IsNullOrEmpty(temp) && temp.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        public bool GetAppSettingsIsAllowApply()
        {
            // IsAllowApply defaults to false; only "true" in any casing enables it.
            string temp = GetAppSettingsKeyValue("IsAllowApply");
            return !string.IsNullOrEmpty(temp) && temp.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 登录方式配置项(LoginLoadType)
        /// </summary>
        /// <returns></returns>
        public string GetAppSettiingLoginLoadType()
        {
            // An empty entry gives "01,00". The catch returns "00,01", the same codes in the other
            // order, so the fallback depends on whether the read failed or simply found nothing.
            try
            {
                string temp = GetAppSettingsKeyValue("LoginLoadType");
                if (string.IsNullOrEmpty(temp))
                {
                    return "01,00";
                }
                return temp;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取登录方式配置项LoginLoadType发生异常：", ex);
                return "00,01";
            }
        }

        /// <summary>
        /// 开标大厅是否显示项目信息
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsShowBidOpeningInfo()
        {
            // ShowBidOpeningInfo defaults to false when missing or blank.
            string temp = GetAppSettingsKeyValue("ShowBidOpeningInfo");
            return !string.IsNullOrEmpty(temp) && temp.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 开标导航中显示项目信息
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsShowBOInfoOnBidOpeningNavi()
        {
            // Reads ShowBidOpeningInfoOnBidOpeningNavi, a longer key than the method name
            // suggests.
            string temp = GetAppSettingsKeyValue("ShowBidOpeningInfoOnBidOpeningNavi");
            return !string.IsNullOrEmpty(temp) && temp.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 获取不显示开标项目信息开关对应的招标方式
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsNotShowBidOpeningInfoTenderMethods()
        {
            // The list of tender methods is returned as raw text; any splitting is left to the
            // caller.
            return GetAppSettingsKeyValue("NotShowBidOpeningInfoTenderMethods");
        }

        /// <summary>
        /// 二维码登录显示的平台名称
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsQRCodeAppName()
        {
            // Display name for scan login, "" when not configured.
            return GetAppSettingsKeyValue("QRCodeAppName");
        }

        /// <summary>
        /// 是否是老版本的招标平台
        /// 老版本的去background，新版本的加background
        /// </summary>
        public bool GetAppSettingsQRIsOldPlatform()
        {
            // Reads the key IsOldPlatform; a missing entry is treated as the newer platform.
            string temp = GetAppSettingsKeyValue("IsOldPlatform");
            return !string.IsNullOrEmpty(temp) && temp.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 报名是否必须签名
        /// </summary>
        public bool GetAppSettingsIsMustSign()
        {
            // Sign-up signing is optional unless IsMustSign is "true".
            string temp = GetAppSettingsKeyValue("IsMustSign");
            return !string.IsNullOrEmpty(temp) && temp.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }
        public bool GetAppSettingsNonTenderIsMustSign()
        {
            // Separate flag for the non-tender path, read from NonTenderIsMustSign with the same
            // default of false.
            string temp = GetAppSettingsKeyValue("NonTenderIsMustSign");
            return !string.IsNullOrEmpty(temp) && temp.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }


        /// <summary>
        /// 无效投标（价格低于计算值）
        /// </summary>
        public bool GetAppSettingsIsMustPrice()
        {
            // IsMustPrice defaults to false.
            string temp = GetAppSettingsKeyValue("IsMustPrice");
            return !string.IsNullOrEmpty(temp) && temp.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否是分开投标商务和技术功能
        /// </summary>
        public bool GetAppSettingsIsSeparateBT()
        {
            // IsSeparateBT defaults to false; only "true" in any casing enables it.
            string temp = GetAppSettingsKeyValue("IsSeparateBT");
            return !string.IsNullOrEmpty(temp) && temp.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 投标制作工具向导页面，评标办法是否显示评审因素链接
        /// </summary>
        public bool GetAppSettingsIsShowEvalFactorsLink()
        {
            // The link is hidden unless IsShowEvalFactorsLink is "true".
            string temp = GetAppSettingsKeyValue("IsShowEvalFactorsLink");
            return !string.IsNullOrEmpty(temp) && temp.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 开标系统是否显示资格预审结果
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsShowPrjPreResultItem()
        {
            // ShowPrjPreResultItem defaults to false.
            string temp = GetAppSettingsKeyValue("ShowPrjPreResultItem");
            return !string.IsNullOrEmpty(temp) && temp.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 台帐值比较使用
        /// </summary>
        /// <returns></returns>
        public string GetAllowBillDValueByTenderAndBid()
        {
            // Raw difference value as text; no numeric parsing is done here.
            return GetAppSettingsKeyValue("AllowBillDValueByTenderAndBid");
        }


        /// <summary>
        /// 重新制作，是否包含台帐信息
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsReMakeContainBill()
        {
            // A missing entry compares as "" and therefore gives false.
            return GetAppSettingsKeyValue("IsReMakeContainBill").Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }


        /// <summary>
        /// 台帐比较
        /// </summary>
        /// <returns></returns>
        public string GetBillCheckFlag()
        {
            // Raw BillCheckFlag text for the caller to interpret.
            return GetAppSettingsKeyValue("BillCheckFlag");
        }
        /// <summary>
        /// 获取平台类型配置项(PlatformType)
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsPlatformType()
        {
            // Substitutes a built-in platform name for a missing or empty entry, so callers never
            // see "".
            string temp = GetAppSettingsKeyValue("PlatformType");
            return (string.IsNullOrEmpty(temp) ? "WELRITECService" : temp);
        }

        /// <summary>
        /// 设置环境检测的选项
        /// </summary>
        /// <returns></returns>
        public void SetAppSettingsEnviromentIsChecked(bool b)
        {
            // Stores "True" or "False" from bool.ToString(); the getter compares
            // case-insensitively.
            SetAppSettingsKeyValue("EnviromentIsChecked", b.ToString());
        }

        /// <summary>
        /// 设置开标向导已显示状态
        /// </summary>
        /// <returns></returns>
        public void SetAppSettingsBidOpeningGuideShowed()
        {
            // Writes only if the BidOpeningGuide entry exists; no reset path exists here.
            SetAppSettingsKeyValue("BidOpeningGuide", "true");
        }

        /// <summary>
        /// 设置招标向导已显示状态
        /// </summary>
        /// <returns></returns>
        public void SetAppSettingsBidManagerGuideShowed()
        {
            // Same one-way flag for BidManagerGuide.
            SetAppSettingsKeyValue("BidManagerGuide", "true");
        }

        /// <summary>
        /// 设置平台的标识
        /// </summary>
        /// <returns></returns>
        public void SetPlatformType(string platform)
        {
            // Only updates an existing PlatformType entry. Without one, the platform stays at the
            // getter's built-in default.
            SetAppSettingsKeyValue("PlatformType", platform);
        }

        /// <summary>
        /// 获取投标管家系统配置项对应项
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsAllowBidOpening()
        {
            // IsAllowBidOpening must read "true" in some casing to enable it.
            return GetAppSettingsKeyValue("IsAllowBidOpening").Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 获取红盾资质验证功能是否开启的标识
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsCheckLicense()
        {
            // IsCheckLicense defaults to false when missing.
            return GetAppSettingsKeyValue("IsCheckLicense").Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 判断是否使用serverip
        /// </summary>
        public bool GetAppSettingsUseConfigServiceUrl()
        {
            // The key is spelled useConfigServiceUrl with a lowercase first letter.
            return GetAppSettingsKeyValue("useConfigServiceUrl").Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 获取发票是否能上传验证
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsNeedCheckInvoice()
        {
            // IsNeedCheckInvoice defaults to false.
            return GetAppSettingsKeyValue("IsNeedCheckInvoice").Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 获取系统配置水印类型
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsWatermarkType()
        {
            // Raw WatermarkType text, "" when absent.
            return GetAppSettingsKeyValue("WatermarkType");
        }
        /// <summary>
        /// 获取系统配置自定义水印
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsWatermarkContent()
        {
            // Custom watermark text returned as stored.
            return GetAppSettingsKeyValue("WatermarkContent");
        }

        /// <summary>
        /// 字符串转换成登录方式
        /// </summary>
        /// <param name="loginMode"></param>
        /// <returns></returns>
        public LoginMode LoginModeStrToEnum(string loginMode)
        {
            // Null, empty and unrecognised text all map to NET_CA. Matching is case-insensitive
            // against the enum names, so "tradition" gives TRADITION and "usbkey" gives USBKEY.
            if (string.IsNullOrEmpty(loginMode))
            {
                return LoginMode.NET_CA;
            }
            else if (LoginMode.NET_CA.ToString().Equals(loginMode, StringComparison.CurrentCultureIgnoreCase))
            {
                return LoginMode.NET_CA;
            }
            else if (LoginMode.TRADITION.ToString().Equals(loginMode, StringComparison.CurrentCultureIgnoreCase))
            {
                return LoginMode.TRADITION;
            }
            else if (LoginMode.USBKEY.ToString().Equals(loginMode, StringComparison.CurrentCultureIgnoreCase))
            {
                return LoginMode.USBKEY;
            }
            return LoginMode.NET_CA;
        }
        /// <summary>
        /// 获取软件名称
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsAppName()
        {
            // A missing or empty AppName falls back to a built-in name. LoadConfigFile copies the
            // result into Application.ApplicationName on each load.
            string appName = GetAppSettingsKeyValue("AppName");
            if (!string.IsNullOrEmpty(appName))
            {
                return appName;
            }
            return "投标管家";
        }

        /// <summary>
        /// 获取系统域名
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsServiceUrl()
        {
            // Read from appSettings, independent of the services section used by the URL builders.
            // A missing or empty value returns a built-in address.
            string serviceUrl = GetAppSettingsKeyValue("ServiceUrl");
            if (!string.IsNullOrEmpty(serviceUrl))
            {
                return serviceUrl;
            }
            return "http://www.bidding.example";
        }

        /// <summary>
        /// 获取交易系统名称
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsServiceName()
        {
            // Falls back to a built-in system name when ServiceName is missing or empty.
            string serviceName = GetAppSettingsKeyValue("ServiceName");
            if (!string.IsNullOrEmpty(serviceName))
            {
                return serviceName;
            }
            return "示例电子招标投标交易系统";
        }

        /// <summary>
        /// 获取是否启用开标直播
        /// </summary>
        public bool GetIsBidOpeningLive()
        {
            // IsBidOpeningLive defaults to false.
            return GetAppSettingsKeyValue("IsBidOpeningLive").Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 获取是否为.NET 3.5环境
        /// </summary>
        public bool GetIsNet35()
        {
            // A flag read from the file, not a check of the installed runtime.
            return GetAppSettingsKeyValue("IsNet35").Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 取得系统配置节的对应项的值
        /// </summary>
        /// <param name="key">配置项</param>
        /// <returns></returns>
        public string GetAppSettingsKeyValue(string key)
        {
            string keyValue = "";

            // 取得项
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']");

            if (itemNode != null)
            {
                // The matched add element must carry a value attribute. Without one,
                // Attributes["value"] is null and reading Value throws.
                keyValue = itemNode.Attributes["value"].Value;
            }

            return keyValue;
        }

        /// <summary>
        /// 设置系统配置节的对应项的值
        /// </summary>
        /// <param name="key">配置项</param>
        /// <param name="val">值</param>
        /// <returns></returns>
        public bool SetAppSettingsKeyValue(string key, string val)
        {
            // Updates only an existing entry; no add element is created for a new key.
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']");

            if (itemNode != null)
            {
                itemNode.Attributes["value"].Value = val;
                // Each successful set rewrites the whole settings file at once, so a series of
                // sets means a series of file writes.
                SaveConfigFile();
            }
            // Always true, whether or not the key was found and saved, so callers cannot use it to
            // detect a missing entry. A failing save throws instead of returning false.
            return true;
        }

        #region 招标投标系统增加开标前时间提醒及秘钥替换功能

        /// <summary>
        /// 开标前时间提醒
        /// </summary>
        /// <returns></returns>
        public string GetPushBiddingTime()
        {
            string Push = string.Empty;
            // 取得项
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/biddingOption/pushBiddingTime");
            if (itemNode != null)
            {
                // Raw InnerText without trimming, "" when the element is missing.
                Push = itemNode.InnerText;
            }
            return Push;
        }

        /// <summary>
        /// 秘钥替换
        /// </summary>
        /// <returns></returns>
        public string GetSystemKeywords()
        {
            string keyWords = string.Empty;
            // 取得项
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/biddingOption/systemKeywords");
            if (itemNode != null)
            {
                // Same untrimmed read under biddingOption; surrounding whitespace in the file is
                // kept.
                keyWords = itemNode.InnerText;
            }
            return keyWords;
        }

        /// <summary>
        /// 公告单位
        /// </summary>
        /// <returns></returns>
        public string GetSearchBulletinUnit()
        {
            string bulletinUnit = string.Empty;
            // 取得项
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/searchBulletinUnit");
            if (itemNode != null)
            {
                // The element sits directly under configuration, not in appSettings.
                bulletinUnit = itemNode.InnerText;
            }
            return bulletinUnit;
        }

        /// <summary>
        /// 查询公告类型值
        /// </summary>
        /// <returns></returns>
        public string GetSearchBulletinTypeOption()
        {
            string bulletinType = string.Empty;
            // 取得项
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/searchBulletinTypeOption");
            if (itemNode != null)
            {
                // Raw text of searchBulletinTypeOption; any list format is parsed by the caller.
                bulletinType = itemNode.InnerText;
            }
            return bulletinType;
        }
        /// <summary>
        /// 工程类型
        /// </summary>
        /// <returns></returns>
        public string GetBulletinTypeOption()
        {
            string bulletinType = string.Empty;
            // 取得项
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/bulletinTypeOption");
            if (itemNode != null)
            {
                // Reads bulletinTypeOption, a different element from the search option above.
                bulletinType = itemNode.InnerText;
            }
            return bulletinType;
        }

        /// <summary>
        /// 采购方式
        /// </summary>
        /// <returns></returns>
        public string GettenderMethodStr()
        {
            string tenderMethodStr = string.Empty;
            // 取得项
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/tenderMethod");
            if (itemNode != null)
            {
                // Raw tenderMethod text, "" when missing.
                tenderMethodStr = itemNode.InnerText;
            }
            return tenderMethodStr;
        }

        /// <summary>
        /// 业务系统当前的环节
        /// </summary>
        /// <returns></returns>
        public string GetCurrentProcess()
        {
            string currentProcess = string.Empty;
            // 取得项
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/currentProcess");
            if (itemNode != null)
            {
                // Raw currentProcess text, "" when missing.
                currentProcess = itemNode.InnerText;
            }
            return currentProcess;
        }

        /// <summary>
        /// 拒绝投标版本号
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsRefuseInvitationVersion()
        {
            // Returned unchanged, with no default version.
            return GetAppSettingsKeyValue("RefuseInvitationVersion");
        }

        /// <summary>
        /// 是否显示邮寄地址信息
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsIsShowMailFee()
        {
            // Raw IsShowMailFee text rather than a bool.
            return GetAppSettingsKeyValue("IsShowMailFee");
        }

        /// <summary>
        /// 是否是地区型企业
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsIsRegionEnterpris()
        {
            // IsRegionEnterpris is spelled as in the file; the raw text is returned.
            return GetAppSettingsKeyValue("IsRegionEnterpris");
        }

        /// <summary>
        /// 是否开启开标保证金章保服务
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsIsShowOBGAndPBidFile()
        {
            // Reads the long key IsShowOpenBidGuaranteeAndExportPlainBidFile, which the short
            // method name abbreviates.
            return GetAppSettingsKeyValue("IsShowOpenBidGuaranteeAndExportPlainBidFile");
        }

        /// <summary>
        /// 是否开启澄清菜单
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsIsShowClarification()
        {
            // Raw IsShowClarification text for the caller to compare.
            return GetAppSettingsKeyValue("IsShowClarification");
        }

        /// <summary>
        /// 是否开启放弃投标
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsIsShowGiveUpBid()
        {
            // The key read is spelled IsShowGiviUpBid and is matched exactly.
            return GetAppSettingsKeyValue("IsShowGiviUpBid");
        }

        /// <summary>
        /// 是否显示虚拟账户余额信息
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsIsShowVirtualAccountInfo()
        {
            // Raw IsShowVirtualAccountInfo text.
            return GetAppSettingsKeyValue("IsShowVirtualAccountInfo");
        }

        /// <summary>
        /// 是否需要保存word版的标准格式文件
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsIsRetainWordFile()
        {
            // Raw IsRetainWordFile text; "" when not configured.
            return GetAppSettingsKeyValue("IsRetainWordFile");
        }
        #endregion

        /// <summary>
        /// 获取匿名账户
        /// </summary>
        public string GetAnonymousAccount()
        {
            string anonymousAccount = string.Empty;
            // 取得项
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/anonymousAccount");
            if (itemNode != null)
            {
                // Untrimmed element text, "" when the element is missing.
                anonymousAccount = itemNode.InnerText;
            }
            return anonymousAccount;
        }

        /// <summary>
        /// 取得服务器主机的地址
        /// </summary>
        /// <returns></returns>
        public string GetServiceUrl()
        {
            // Host only, built by GetServiceMainUrl with a trailing slash. Unlike
            // GetServiceUrlByXPath, it ignores CurrentServiceUrl.
            return GetServiceMainUrl(serviceNodeName);
        }

        /// <summary>
        /// 取得网站登录系统的地址
        /// </summary>
        /// <returns></returns>
        public string GetLoginServiceUrl()
        {
            // Appends a fixed page name to the host. GetServiceMainUrl already ends the host with
            // '/', so no separator is added here; with an empty host attribute the result is just
            // the page name.
            return GetServiceUrl() + "LoginHttpService.do";
        }

        /// <summary>
        /// 招标投标网站投标处理系统地址
        /// </summary>
        /// <returns></returns>
        public string GetBidServiceUrl()
        {
            // One leading slash of a relative item is removed before joining, so "/x" and "x" give
            // the same URL.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/bidUrl");
        }

        /// <summary>
        /// 招标投标网站处理电子签章URL
        /// </summary>
        /// <returns></returns>
        public string GetServiceCertUrl()
        {
            // Throws when serviceCertUrl is missing under the active service element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/serviceCertUrl");
        }

        /// <summary>
        /// 下载投标回执文件URL
        /// </summary>
        /// <returns></returns>
        public string GetTenderBidReceiptServiceUrl()
        {
            // The item name is tenderBidReceipt, without a Url suffix.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/tenderBidReceipt");
        }

        /// <summary>
        /// 取得开标状态处理系统地址
        /// </summary>
        /// <returns></returns>
        public string GetBidOpeningServiceUrl()
        {
            // Resolved against CurrentServiceUrl when that is set, otherwise against the
            // configured host.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/bidOpeningUrl");
        }

        /// <summary>
        /// 取得开标供应商状态处理系统地址
        /// </summary>
        /// <returns></returns>
        public string GetBidSupplierOpeningServiceUrl()
        {
            // Separate item from the opening URL, so the two can be routed differently.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/bidSupplierOpeningUrl");
        }

        /// <summary>
        /// 取得开标浮标价地址
        /// </summary>
        /// <returns></returns>
        public string GetBidOpeningFloatingRateServiceUrl()
        {
            // The item is floatingRateServiceUrl, not named after the method.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/floatingRateServiceUrl");
        }

        /// <summary>
        /// 取得开标通知书处理系统地址
        /// </summary>
        /// <returns></returns>
        public string GetBidOpeningNoticeServiceUrl()
        {
            // Absolute items starting with http bypass the host entirely.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/bidOpeningNoticeUrl");
        }

        /// <summary>
        /// 获取招标投标网站处理系统地址
        /// </summary>
        /// <returns></returns>
        public string GetBaseServiceUrl()
        {
            // baseUrl is still an item under the service element and is joined to the host like
            // any other.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/baseUrl");
        }

        /// <summary>
        /// 获取招标投标网站上传文件系统地址
        /// </summary>
        /// <returns></returns>
        public string GetUploadFileServiceUrl()
        {
            // Tender-side upload item; the purchase-side upload is read by
            // GetPurchaseUploadServiceUrl from the purchase element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/uploadFileUrl");
        }

        /// <summary>
        /// 获取招标投标网站下载投标文件地址
        /// </summary>
        /// <returns></returns>
        public string GetDownloadFileServiceUrl()
        {
            // Reads downloadFileUrl. GetDownLoadFileServiceUrl and DownLoadInvoiceFileUrl read
            // differently named items.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/downloadFileUrl");
        }

        /// <summary>
        /// 招标投标网站上传投标文件URL
        /// /bidcore/rs/uploadBidFile?
        /// </summary>
        /// <returns></returns>
        public string GetUploadBidFileServiceUrl()
        {
            // A relative item such as "/bidcore/rs/uploadBidFile?" keeps its query mark after
            // joining, so callers append parameters directly.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/uploadBidFileUrl");
        }

        /// <summary>
        /// 招标投标网站上传澄清申请文件URL
        /// </summary>
        /// <returns></returns>
        public string GetUploadClarifyFileUrl()
        {
            // Throws when uploadClarifyFileUrl is not configured.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/uploadClarifyFileUrl");
        }

        /// <summary>
        /// 招标投标网站上传开标签到记录文件URL
        /// /bidcore/rs/uploadBidOpenFile?
        /// </summary>
        /// <returns></returns>
        public string GetUploadBidOpenFileUrl()
        {
            // Joined to the host like the upload item above; a trailing "?" in the item is
            // preserved.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/uploadBidOpenFileUrl");
        }

        /// <summary>
        /// 实时开标服务地址1
        /// </summary>
        /// <returns></returns>
        public string GetbidOpeningLiveUrl1()
        {
            // Uses GetServiceNodeValue, so the result is the item text with no host, and it is
            // null, not an exception, when the item is missing.
            return GetServiceNodeValue(serviceNodeName, "httpWebRequest/bidOpeningLiveUrl1");
        }

        /// <summary>
        /// 实时开标服务地址二
        /// </summary>
        public string GetbidOpeningLiveUrl2()
        {
            // Second live address read the same way: relative text or null.
            return GetServiceNodeValue(serviceNodeName, "httpWebRequest/bidOpeningLiveUrl2");
        }

        /// <summary>
        /// ca注册的URL
        /// </summary>
        public string GetCARegister()
        {
            // Returns the caRegister text without a host, or null when it is missing.
            return GetServiceNodeValue(serviceNodeName, "httpWebRequest/caRegister");
        }

        /// <summary>
        /// 投标协议书地址
        /// </summary>
        public string GetbidAgreementUrl()
        {
            // Null rather than a throw when bidAgreementUrl is absent.
            return GetServiceNodeValue(serviceNodeName, "httpWebRequest/bidAgreementUrl");
        }

        /// <summary>
        /// 获取联系我们
        /// </summary>
        public string GetContactUsUrl()
        {
            // Raw item text with one leading slash removed; callers must supply any host
            // themselves.
            return GetServiceNodeValue(serviceNodeName, "httpWebRequest/contactUsUrl");
        }

        /// <summary>
        /// 订单信息URL
        /// </summary>
        public string GetOrderInfoUrl()
        {
            // Full URL via GetServiceUrlByXPath, unlike the raw-text getters just above.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/orderInfoUrl");
        }

        /// <summary>
        /// 发送验证码URL
        /// </summary>
        /// <returns></returns>
        public string GetSendVerificationCodeUrlUrl()
        {
            // Throws when sendVerificationCodeUrl is missing.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/sendVerificationCodeUrl");
        }

        /// <summary>
        /// 申请开票URL
        /// </summary>
        public string GetApplyInvoiceUrl()
        {
            // applyInvoiceUrl resolved under the platform-selected element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/applyInvoiceUrl");
        }

        /// <summary>
        /// 网页端在线支付
        /// 某些情况下返回上级URL
        /// </summary>
        /// <returns></returns>
        public string GetWebPayUrl()
        {
            string userCenterUrl = GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/webPayUrl");
            if (userCenterUrl.Contains("bidprocurement/"))
            {
                userCenterUrl = userCenterUrl.Replace("bidprocurement/", "");
            }
            return userCenterUrl;
        }


        /// <summary>
        /// 获取广告URL
        /// </summary>
        /// <returns></returns>
        public string GetADServiceUrl()
        {
            // adUrl throws when missing, so ad display callers must handle the exception.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/adUrl");
        }

        /// <summary>
        /// 采购文件是否收费查询URL
        /// </summary>
        /// <returns></returns>
        public string GetBiddingDocumentsUrl()
        {
            // Resolved through the shared builder; an absolute item is returned unchanged.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/biddingDocumentsUrl");
        }


        /// <summary>
        /// 采购文件取消收费检查URL
        /// </summary>
        /// <returns></returns>
        public string GetLimitRiskToPurchaseDocUrl()
        {
            // Reads limitRiskToPurchaseDocUrl under the active service element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/limitRiskToPurchaseDocUrl");
        }

        /// <summary>
        /// 取得系统允许上传的文件种类
        /// </summary>
        /// <returns>允许上传的文件类型</returns>
        public string GetFileType()
        {
            string fileType = string.Empty;

            // 取得允许的文件类型
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/biddingFileType");
            if (itemNode != null)
            {
                // Untrimmed biddingFileType text, "" when missing, with no default filter.
                fileType = itemNode.InnerText;
            }

            return fileType;
        }

        /// <summary>
        /// 获取保证金URL
        /// </summary>
        /// <returns></returns>
        public string GetBidBondUrl()
        {
            // The item read is bidBondListUrl.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/bidBondListUrl");
        }

        /// <summary>
        /// 校验银行流水号URL
        /// </summary>
        /// <returns></returns>
        public string GetBankFlowUrl()
        {
            // bankFlowUrl follows the usual host join and throws when missing.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/bankFlowUrl");
        }

        /// <summary>
        /// 获取保证金交纳信息URL
        /// </summary>
        /// <returns></returns>
        public string GetBidBondDepositUrl()
        {
            // Throws when bidBondDepositUrl is absent.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/bidBondDepositUrl");
        }

        /// <summary>
        /// 获取是否开启标书担保费URL
        /// </summary>
        /// <returns></returns>
        public string GetBidBondDepositGuaranteeUrl()
        {
            // A separate guarantee item, so the deposit and guarantee endpoints can differ.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/bidBondDepositGuaranteeUrl");
        }

        /// <summary>
        /// 运营商订单URL
        /// </summary>
        /// <returns></returns>
        public string CreateBailFeePayOrderUrl()
        {
            // The item read is icBankUrl, whatever the method name says.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/icBankUrl");
        }

        /// <summary>
        /// 消息中心URL
        /// </summary>
        /// <returns></returns>
        public string GetMessageInfoUrl()
        {
            // The local variable only holds the resolved URL; nothing further is applied.
            string urlPath = GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/messageInfoUrl");
            return urlPath;
        }

        /// <summary>
        /// 联系人信息URL
        /// </summary>
        /// <returns></returns>
        public string GetLinkerInfoUrlUrl()
        {
            // Reads linkerInfoUrl; the doubled Url in the method name does not appear in the item
            // name.
            string urlPath = GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/linkerInfoUrl");
            return urlPath;
        }

        /// <summary>
        /// 服务节点XPath取值
        /// </summary>
        /// <param name="service">服务名称</param>
        /// <param name="xPath">XPath值</param>
        /// <returns></returns>
        private string GetServiceNodeValue(string service, string xPath)
        {
            // These asserts run only in debug builds.
            Debug.Assert(!string.IsNullOrEmpty(service), "服务标识（service）不应该为空");
            Debug.Assert(!string.IsNullOrEmpty(xPath), "xPath 不应该为空");

            // Unlike GetServiceUrlByXPath, no host is added and CurrentServiceUrl is ignored: an
            // item "/live/a" returns "live/a".
            XmlNode serviceNode = xmlDocument.SelectSingleNode("/configuration/services/" + service.Trim());

            XmlNode itemNode = serviceNode.SelectSingleNode(xPath);

            if (itemNode != null)
            {
                string targetUrl = itemNode.InnerText;
                if (!string.IsNullOrEmpty(targetUrl))
                {
                    if (targetUrl.StartsWith('/'.ToString()))
                    {
                        targetUrl = targetUrl.Remove(0, 1);
                    }
                    return targetUrl;
                }
            }

            string errorMessage = string.Format("没有找到[{0}]的配置信息", xPath);
            LogHelper.WriteLog(errorMessage);
            // Logs and returns null for a missing or empty item, so callers must check for null
            // before using the URL.
            return null;
        }

        #region 老代码，不建议使用
        /// <summary>
        /// 获取所有信息URL
        /// </summary>
        /// <returns></returns>
        public string GetBiddingInfoUrl()
        {
            // Reads the same biddingInfoUrl item as GetBulletinServiceUrl, so both return the same
            // URL.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/biddingInfoUrl");
        }

        /// <summary>
        /// 获取用户管理信息类型
        /// </summary>
        /// <returns></returns>
        public string GetUserClassName()
        {
            // Returns the userManagerUrl item's text through GetClassName, which adds no host,
            // while GetUserManagerUrl resolves the same item as a full URL.
            return GetClassName(serviceNodeName, "httpWebRequest/userManagerUrl");
        }

        /// <summary>
        /// 获取用户管理URL
        /// </summary>
        /// <returns></returns>
        public string GetUserManagerUrl()
        {
            // Full URL built from the same item whose raw text GetUserClassName returns.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/userManagerUrl");
        }

        /// <summary>
        /// 获取软件下载URL
        /// </summary>
        /// <returns></returns>
        public string GetSoftDownloadsUrl()
        {
            // softDownloadsUrl joined to the active host.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/softDownloadsUrl");
        }

        /// <summary>
        /// 获取上传图片URL
        /// </summary>
        /// <returns></returns>
        public string GetUploadUserLogoUrl()
        {
            // Throws when uploadUserLogoUrl is not configured.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/uploadUserLogoUrl");
        }

        /// <summary>
        /// 获取项目服务地址
        /// </summary>
        /// <returns></returns>
        public string GetProjectServiceUrl()
        {
            // projectServiceUrl under the platform-selected element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/projectServiceUrl");
        }

        /// <summary>
        /// 供应商参与项目URL
        /// </summary>
        public string GetSupplierJoinProjectUrl()
        {
            // Reads supplierJoinProjectUrl, distinct from joinProjectUrl.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/supplierJoinProjectUrl");
        }

        /// <summary>
        /// 获取投标响应文件的服务地址
        /// </summary>
        /// <returns></returns>
        public string GetBidResponseServiceUrl()
        {
            // bidResponseServiceUrl resolved like the other tender items.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/bidResponseServiceUrl");
        }

        /// <summary>
        /// 获取通用文件下载地址
        /// </summary>
        /// <returns></returns>
        public string GetGeneralFileServiceUrl()
        {
            // The item is generalFileUrl.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/generalFileUrl");
        }

        /// <summary>
        /// 获取公告服务URL
        /// </summary>
        /// <returns></returns>
        public string GetBulletinServiceUrl()
        {
            // Same item as GetBiddingInfoUrl, so the two methods are interchangeable.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/biddingInfoUrl");
        }

        /// <summary>
        /// 获取投标邀请函URL
        /// </summary>
        /// <returns></returns>
        public string GetApplyWithoutInfoServiceUrl()
        {
            // applyWithoutInfoUrl, joined to the host.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/applyWithoutInfoUrl");
        }

        /// <summary>
        /// 获取采购公告URL
        /// </summary>
        /// <returns></returns>
        public string GetPurchaseBulletinServiceUrl()
        {
            // Reads purchaseBiddingInfoUrl from the platform-selected element, not from the fixed
            // purchase element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/purchaseBiddingInfoUrl");
        }

        /// <summary>
        /// 获取采购投标邀请函URL
        /// </summary>
        /// <returns></returns>
        public string GetInvitationServiceUrl()
        {
            // invitationUrl under the active service element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/invitationUrl");
        }

        /// <summary>
        /// 获取发票URL
        /// </summary>
        /// <returns></returns>
        public string GetInvoiceServiceUrl()
        {
            // The item is invoiceInfoUrl.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/invoiceInfoUrl");
        }

        /// <summary>
        /// 投标响应申请URL
        /// </summary>
        public string GetInvitationApplyServiceUrl()
        {
            // Throws when invitationApplyUrl is missing.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/invitationApplyUrl");
        }

        /// <summary>
        /// 获取已经澄清的信息URL
        /// </summary>
        /// <returns></returns>
        public string GetQueryClarifyServiceUrl()
        {
            // queryClarifyUrl joined to the host or CurrentServiceUrl.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/queryClarifyUrl");
        }

        /// <summary>
        /// 供应商操作记录
        /// </summary>
        /// <returns></returns>
        public string GetClarificationSupplierOperationRecordUrl()
        {
            // The item clarificationSupplierOperationRecord has no Url suffix.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/clarificationSupplierOperationRecord");
        }

        /// <summary>
        /// 开标记录--供应商操作记录
        /// </summary>
        /// <returns></returns>
        public string GetBidClarificationSupplierOperationRecordUrl()
        {
            // The bid-opening variant reads bidClarificationSupplierOperationRecord.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/bidClarificationSupplierOperationRecord");
        }

        /// <summary>
        /// 查询可疑的澄清信息URL
        /// </summary>
        /// <returns></returns>
        public string GetQueryClarifySuspectedServiceUrl()
        {
            // queryClarifySuspectedUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/queryClarifySuspectedUrl");
        }

        /// <summary>
        /// 获取投标澄清供应商的URL
        /// </summary>
        /// <returns></returns>
        public string GetClarificationSupplierUrl()
        {
            // The item read is tenderClarificationSupplierUrl.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/tenderClarificationSupplierUrl");
        }

        /// <summary>
        /// 投标澄清回执URL
        /// </summary>
        public string GetTenderClarificationReceiptUrl()
        {
            // tenderClarificationReceiptUrl, throwing when missing.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/tenderClarificationReceiptUrl");
        }

        /// <summary>
        /// 开标澄清到子系统的URL
        /// </summary>
        /// <returns></returns>
        public string GetBidClarificationOfBidManagerUrl()
        {
            // bidClarificationOfBidManagerUrl joined to the host.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/bidClarificationOfBidManagerUrl");
        }

        /// <summary>
        /// 投标管家服务器获取 医药开标系统供应商澄清申请 数据
        /// </summary>
        /// <returns></returns>
        public string GetBidClarificationSupplierRecordUrl()
        {
            // Reads bidClarificationSupplierRecordUrl.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/bidClarificationSupplierRecordUrl");
        }

        /// <summary>
        /// 投标人发起异议URL
        /// </summary>
        /// <returns></returns>
        public string GetBidderRaiseObjectionUrl()
        {
            // bidderRaiseObjectionUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/bidderRaiseObjectionUrl");
        }

        /// <summary>
        /// 获取异议类型URL
        /// </summary>
        /// <returns></returns>
        public string GetObjectionTypeUrl()
        {
            // objectionTypeUrl, throwing when missing.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/objectionTypeUrl");
        }

        /// <summary>
        /// 获取询标信息列表请求URL
        /// </summary>
        /// <returns></returns>
        public string GetTenderExplorationInfoUrl()
        {
            // tenderExplorationInfoUrl joined to the host.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/tenderExplorationInfoUrl");
        }

        /// <summary>
        /// 询标信息回执URL
        /// </summary>
        public string GettenderExplorationResponseUrl()
        {
            // The response item is separate from the info item above.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/tenderExplorationResponseUrl");
        }

        /// <summary>
        /// 支付订单URL
        /// </summary>
        public string GetPayBulletinServiceUrl()
        {
            // payBulletinInfoUrl; GetPayBulletinServiceUrl2 reads a second, numbered item.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/payBulletinInfoUrl");
        }

        /// <summary>
        /// 获取中标公告URL
        /// </summary>
        /// <returns></returns>
        public string GetBidNoticeServiceUrl()
        {
            // bidNoticeUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/bidNoticeUrl");
        }

        /// <summary>
        /// 获取平台交易服务费URL
        /// </summary>
        /// <returns></returns>
        public string GetPlatformTransactionServiceFeeUrl()
        {
            // Throws when platformTransactionServiceFeeUrl is missing.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/platformTransactionServiceFeeUrl");
        }

        /// <summary>
        /// 获取中标候选人服务URL
        /// </summary>
        /// <returns></returns>
        public string GetWinCandidateServiceUrl()
        {
            // winCandidateUrl joined to the host.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/winCandidateUrl");
        }

        /// <summary>
        /// 获取保证金退还公示（中标候选人公示的保证金信息）服务URL
        /// </summary>
        /// <returns></returns>
        public string GetDepositNoticeInfoServiceUrl()
        {
            // Reads depositNoticeInfoUrl.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/depositNoticeInfoUrl");
        }

        /// <summary>
        /// 获取中标结果服务URL
        /// </summary>
        /// <returns></returns>
        public string GetWinBidResultServiceUrl()
        {
            // winBidResultUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/winBidResultUrl");
        }

        /// <summary>
        /// 获取采购订单服务URL
        /// </summary>
        /// <returns></returns>
        public string GetPurchaseServiceUrl()
        {
            // Always reads the purchase service element, regardless of PlatFormInfo.PlatFormType.
            return GetServiceUrlByXPath(purchaseServiceNodeName, "httpWebRequest/purchaseUrl");
        }

        /// <summary>
        /// 获取采购上传地址
        /// </summary>
        /// <returns></returns>
        public string GetPurchaseUploadServiceUrl()
        {
            // Same uploadFileUrl item name as GetUploadFileServiceUrl, but always taken from the
            // purchase element.
            return GetServiceUrlByXPath(purchaseServiceNodeName, "httpWebRequest/uploadFileUrl");
        }

        /// <summary>
        /// 开标获取发票类型
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsGetInvoiceChannel()
        {
            // Raw GetInvoiceChannel text, "" when absent.
            string GetInvoiceChannel = GetAppSettingsKeyValue("GetInvoiceChannel");

            return GetInvoiceChannel;
        }

        /// <summary>
        /// 获取的二次议价地址URL
        /// </summary>
        /// <returns></returns>
        public string GetsecondBidPriceUrl()
        {
            // secondBidPriceUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/secondBidPriceUrl");
        }

        public string GetsecondBidPriceUploadUrl()
        {
            // Upload counterpart read from secondBidPriceUploadUrl.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/secondBidPriceUploadUrl");
        }

        public string GetQualificationUploadUrl()
        {
            // qualificationUploadUrl, throwing when missing.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/qualificationUploadUrl");
        }

        #region 购物车支付相关接口

        /// <summary>
        /// 获取购物车URL
        /// </summary>
        /// <returns></returns>
        public string GetShoppingCarUrl()
        {
            // The item read is shoppingCartUrl, spelled differently from the method name.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/shoppingCartUrl");
        }

        /// <summary>
        /// 打包打票信息URL
        /// </summary>
        /// <returns></returns>
        public string GetBidtDocfeePayInfoUrl()
        {
            // bidtDocfeePayInfoUrl as spelled in the file.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/bidtDocfeePayInfoUrl");
        }

        public string GetBiddingFileOrderUrlUrl()
        {
            // biddingFileOrderUrl joined to the host.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/biddingFileOrderUrl");
        }

        /// <summary>
        /// 获取提交增购地址
        /// </summary>
        /// <returns></returns>
        public string GetSecondPriceUrl()
        {
            // The item is secondPriceServiceUrl.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/secondPriceServiceUrl");
        }

        #endregion 购物车支付相关接口
        #endregion

        /// <summary>
        /// 工具系统获取统计用户活动URL
        /// </summary>
        /// <returns></returns>
        public string GetUserActivetyServiceUrl()
        {
            // Read from the tool service element, which is fixed and not affected by the
            // platform-type switch.
            return GetServiceUrlByXPath(toolServiceNodeName, "httpWebRequest/userActivityUrl");
        }

        /// <summary>
        /// 工具系统获取工具版本升级相关URL
        /// </summary>
        /// <returns></returns>
        public string GetToolVersionUpdateUrl()
        {
            // toolVersionUpdateUrl under the tool service element; CurrentServiceUrl still
            // replaces the host when set.
            return GetServiceUrlByXPath(toolServiceNodeName, "httpWebRequest/toolVersionUpdateUrl");
        }

        /// <summary>
        /// 工具系统对用户进行订阅的URL
        /// </summary>
        /// <returns></returns>
        public string GetBulletinSubscribeServiceUrl()
        {
            // bulletinSubscribeUrl from the tool element.
            return GetServiceUrlByXPath(toolServiceNodeName, "httpWebRequest/bulletinSubscribeUrl");
        }

        /// <summary>
        /// 工具系统获取审核之后的用户信息相关URL
        /// </summary>
        /// <returns></returns>
        public string GetUserInfoServiceUrl()
        {
            // userInfoUrl from the tool element.
            return GetServiceUrlByXPath(toolServiceNodeName, "httpWebRequest/userInfoUrl");
        }

        /// <summary>
        /// 工具系统获取VIP费用相关URL
        /// </summary>
        /// <returns></returns>
        public string GetPayVIPFeeServiceUrl()
        {
            // payVIPFeeUrl from the tool element; missing items throw.
            return GetServiceUrlByXPath(toolServiceNodeName, "httpWebRequest/payVIPFeeUrl");
        }

        /// <summary>
        /// 招标投标系统下载销售协议书URL
        /// </summary>
        public string GetSaleAgreementUrl()
        {
            // The item read is getSaleAgreementUrl, with its get prefix.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/getSaleAgreementUrl");
        }

        /// <summary>
        /// 招标投标系统申请上传销售协议书供应商送货地址URL
        /// </summary>
        public string ApplyUploadSaleAgreement()
        {
            // Reads uploadSignedAgreementUrl.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/uploadSignedAgreementUrl");
        }

        /// <summary>
        /// 招标投标系统上传完成后确认协议书已经签署URL
        /// </summary>
        public string ConfirmUploadedSaleAgreement()
        {
            // Reads checkAgreementSignedUrl.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/checkAgreementSignedUrl");
        }

        /// <summary>
        /// 是否启用代理 1，真实代理 2，静态代理
        /// </summary>
        /// <returns></returns>
        public bool IsUseProxy()
        {
            Dictionary<string, string> proxyInfo = GetProxyInfo();
            // A missing settings file, proxy element or proxy type element leaves proxyType
            // null, which counts as no proxy. Type text that is not a number counts as 0, which
            // means no proxy.
            string proxyType;
            proxyInfo.TryGetValue(ProxyConst.KEY_PROXYTYPE, out proxyType);
            int intProxyType = 0;
            Int32.TryParse(proxyType, out intProxyType);
            // Only types 1 and 2 count as using a proxy; any other number, such as 0 or 3, returns
            // false.
            if (intProxyType == 1 || intProxyType == 2)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 获取代理服务器设置 1，使用windows真实代理 2，使用服务器静态代理
        /// </summary>
        /// <returns></returns>
        public IWebProxy GetWebProxy()
        {
            try
            {
                // GetProxyInfo returns an empty dictionary, not null, when the file or proxy
                // element is missing. The indexer below then throws KeyNotFoundException, which
                // the catch logs before returning null.
                Dictionary<string, string> proxyInfo = GetProxyInfo();
                if (proxyInfo == null)
                    return null;
                string proxyType = proxyInfo[ProxyConst.KEY_PROXYTYPE];
                int intProxyType = 0;
                // Non-numeric type text parses as 0, which falls through to null.
                Int32.TryParse(proxyType, out intProxyType);
                // Type 1 takes the system's configured proxy; type 2 builds a fixed proxy from the
                // stored host, port and credentials.
                if (intProxyType == 1)
                    return System.Net.WebRequest.GetSystemWebProxy();
                else if (intProxyType == 2)
                {
                    WebProxy proxy = new WebProxy();
                    string tempProxyHost = proxyInfo[ProxyConst.KEY_HOST].Substring(0, proxyInfo[ProxyConst.KEY_HOST].Length - 1);
                    proxy.Address = new Uri(tempProxyHost + ":" + proxyInfo[ProxyConst.KEY_PORT]);
                    // Credentials are attached even when user name and password are empty.
                    proxy.Credentials = new NetworkCredential(proxyInfo[ProxyConst.KEY_USERNAME], proxyInfo[ProxyConst.KEY_PASSWORD]);
                    return proxy;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("没有初始化webProxy!" + ex.Message);
            }
            // Reached for unknown types and after any failure.
            return null;
        }

        /// <summary>
        /// 获取归属地服务器列表数据
        /// </summary>
        /// <returns></returns>
        public List<string> GetServiceAddressList()
        {
            List<string> serviceAddressList = new List<string>();
            // The list file lives at a fixed path from ProxyConst and is separate from the
            // settings document.
            if (File.Exists(ProxyConst.ADDRESS_LIST_FILE_PATH))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(ProxyConst.ADDRESS_LIST_FILE_PATH);
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
                // The namespace is taken from the second child node. This expects the file to
                // start with an XML declaration followed by the root element, as the file created
                // below does.
                nsmgr.AddNamespace("MyNameSpace", xmlDoc.ChildNodes[1].NamespaceURI);
                // Every address element in that namespace is collected. Empty ones are skipped,
                // but duplicates are kept.
                XmlNodeList serviceAddress = xmlDoc.SelectNodes("//MyNameSpace:address", nsmgr);
                if (serviceAddress != null && serviceAddress.Count != 0)
                {
                    foreach (XmlNode node in serviceAddress)
                    {
                        if (!string.IsNullOrEmpty(node.InnerText))
                        {
                            serviceAddressList.Add(node.InnerText);
                        }
                    }
                }
            }
            else
            {
                // A missing file is created with an empty list root so that later calls and
                // SaveAddressList find a valid document; this first call returns an empty list.
                FileStream fs = File.Create(ProxyConst.ADDRESS_LIST_FILE_PATH);
                fs.Close();
                string firstXmlData = @"<?xml version='1.0' encoding='utf-8'?>
                               <addressList xmlns='http://www.bidding.example'>                               
                               </addressList>";
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(firstXmlData);
                xmlDoc.Save(ProxyConst.ADDRESS_LIST_FILE_PATH);
            }
            return serviceAddressList;
        }

        /// <summary>
        /// 保存最新的归属地服务器数据
        /// </summary>
        /// <param name="address">归属地服务器地址</param>
        /// <returns></returns>
        public bool SaveAddressList(string address)
        {
            try
            {
                // Returns true without writing anything when the list file does not exist;
                // GetServiceAddressList is what creates it.
                if (File.Exists(ProxyConst.ADDRESS_LIST_FILE_PATH))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(ProxyConst.ADDRESS_LIST_FILE_PATH);
                    XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
                    nsmgr.AddNamespace("MyNameSpace", xmlDoc.ChildNodes[1].NamespaceURI);
                    XmlNodeList serviceAddress = xmlDoc.SelectNodes("//MyNameSpace:address", nsmgr);
                    // Exactly one address ends up with isLast="true". A known address is flagged
                    // and all others are cleared; a new address is appended flagged and all
                    // existing ones are cleared. Saving "b" into [a(true), b(false)] gives
                    // [a(false), b(true)].
                    if (IsExitServiceAddress(serviceAddress, address))
                    {
                        foreach (XmlNode node in serviceAddress)
                        {
                            XmlElement newAddress = (XmlElement)node;
                            if (newAddress.InnerText == address)
                                newAddress.SetAttribute("isLast", "true");
                            else
                                newAddress.SetAttribute("isLast", "false");
                        }

                        xmlDoc.Save(ProxyConst.ADDRESS_LIST_FILE_PATH);
                    }
                    else
                    {
                        foreach (XmlNode node in serviceAddress)
                        {
                            XmlElement newAddress = (XmlElement)node;
                            newAddress.SetAttribute("isLast", "false");
                        }
                        // The new element is created in the root's namespace so the prefixed
                        // address query finds it on the next read.
                        XmlNode addressList = xmlDoc.SelectSingleNode("MyNameSpace:addressList", nsmgr);
                        XmlElement newServiceAddress = xmlDoc.CreateElement("address", xmlDoc.ChildNodes[1].NamespaceURI);
                        newServiceAddress.SetAttribute("isLast", "true");
                        newServiceAddress.InnerText = address;
                        addressList.AppendChild(newServiceAddress);
                        xmlDoc.Save(ProxyConst.ADDRESS_LIST_FILE_PATH);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any load, cast or save failure is logged and reported as false.
                LogHelper.WriteLog("异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 获取服务器当前的host主机
        /// </summary>
        /// <returns></returns>
        public string GetSysConfigurationServiceHost()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            // Reads a fresh copy from ProxyConst.CONFIG_FILE_PATH rather than the in-memory
            // document, so it reflects what is on disk at the moment of the call.
            if (!File.Exists(ProxyConst.CONFIG_FILE_PATH))
                return "";
            xmlDoc.Load(ProxyConst.CONFIG_FILE_PATH);
            XmlNodeList xnl = xmlDoc.SelectNodes("/configuration/services/service");
            // Takes the host of the first services/service element. With no such element, or no
            // host attribute, this line throws; only a missing file yields "".
            return xnl[0].Attributes["host"].Value;
        }
        /// <summary>
        /// 查询服务器地址是否存在列表中
        /// </summary>
        /// <param name="xnl"></param>
        /// <param name="address"></param>
        /// <returns></returns>
        private bool IsExitServiceAddress(XmlNodeList xnl, string address)
        {
            foreach (XmlNode node in xnl)
            {
                if (node.InnerText == address)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 保存最新的真实服务器地址
        /// </summary>
        /// <param name="urlAddress">真实服务器地址</param>
        /// <returns></returns>
        public bool SaveServiceAddress(string urlAddress)
        {
            try
            {
                // Edits the file at ProxyConst.CONFIG_FILE_PATH, not this object's in-memory
                // document, so the URL builders here do not see the change unless the document is
                // loaded again.
                if (!File.Exists(ProxyConst.CONFIG_FILE_PATH))
                {
                    return false;
                }
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(ProxyConst.CONFIG_FILE_PATH);
                XmlNodeList xnl = xmlDoc.SelectNodes("/configuration/services/service");
                if (xnl == null)
                {
                    return false;
                }
                // Every service element gets the same host; several service elements all end up
                // pointing at urlAddress.
                foreach (XmlNode node in xnl)
                {
                    node.Attributes["host"].Value = urlAddress;
                }
                xmlDoc.Save(ProxyConst.CONFIG_FILE_PATH);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 保存最新的自动升级服务器地址
        /// </summary>
        /// <param name="urlAddress">自动升级服务器地址</param>
        /// <returns></returns>
        public bool SaveUpdateAddress(string urlAddress)
        {
            try
            {
                // Returns false when the update file or its /Version/UpdateUrl element is missing;
                // nothing is created in those cases.
                if (!File.Exists(ProxyConst.UPDATE_FILE_PATH))
                {
                    return false;
                }
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(ProxyConst.UPDATE_FILE_PATH);
                XmlNode xNode = xmlDoc.SelectSingleNode("/Version/UpdateUrl");
                if (xNode == null)
                {
                    return false;
                }
                // The URL is kept in a CDATA section. An existing CDATA first child is overwritten
                // in place; otherwise a new CDATA section is appended.
                XmlCDataSection cDataSection = xNode.FirstChild as XmlCDataSection;
                if (cDataSection != null)
                {
                    cDataSection.Value = urlAddress;
                }
                else
                {
                    cDataSection = xmlDoc.CreateCDataSection(urlAddress);
                    xNode.AppendChild(cDataSection);
                }
                xmlDoc.Save(ProxyConst.UPDATE_FILE_PATH);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 获取代理客户端数据
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetProxyInfo()
        {
            // Only the five known child names are copied and other children are ignored. A name
            // that appears twice makes Dictionary.Add throw ArgumentException, which reaches the
            // caller.
            Dictionary<string, string> proxyInfo = new Dictionary<string, string>();
            if (File.Exists(ProxyConst.CONFIG_FILE_PATH))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(ProxyConst.CONFIG_FILE_PATH);
                XmlNode xNode = xmlDoc.SelectSingleNode("/configuration/proxy");
                if (xNode == null)
                    return proxyInfo;
                foreach (XmlNode xChild in xNode.ChildNodes)
                {
                    if (xChild.Name == ProxyConst.KEY_PROXYTYPE)
                        proxyInfo.Add(ProxyConst.KEY_PROXYTYPE, xChild.InnerText);
                    if (xChild.Name == ProxyConst.KEY_HOST)
                        proxyInfo.Add(ProxyConst.KEY_HOST, xChild.InnerText);
                    if (xChild.Name == ProxyConst.KEY_PORT)
                        proxyInfo.Add(ProxyConst.KEY_PORT, xChild.InnerText);
                    if (xChild.Name == ProxyConst.KEY_USERNAME)
                        proxyInfo.Add(ProxyConst.KEY_USERNAME, xChild.InnerText);
                    if (xChild.Name == ProxyConst.KEY_PASSWORD)
                        proxyInfo.Add(ProxyConst.KEY_PASSWORD, xChild.InnerText);
                }
            }
            return proxyInfo;
        }
        /// <summary>
        /// 保存代理客户端数据
        /// </summary>
        /// <returns></returns>
        public bool SaveProxyAddress(string type, string host, string port, string userName, string password)
        {
            try
            {
                // Returns false when the settings file is missing.
                if (!File.Exists(ProxyConst.CONFIG_FILE_PATH))
                {
                    return false;
                }
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(ProxyConst.CONFIG_FILE_PATH);
                XmlNode xNode = xmlDoc.SelectSingleNode("/configuration/proxy");
                if (xNode == null)
                {
                    return false;
                }
                // With existing children, each known child must hold a CDATA section as its first
                // child; otherwise the as-cast yields null, setting Value throws, and the catch
                // reports false. Unknown children are left alone, and known names that are absent
                // are not added.
                if (xNode.ChildNodes.Count > 0)
                {
                    foreach (XmlNode xChild in xNode.ChildNodes)
                    {
                        if (xChild.Name == ProxyConst.KEY_PROXYTYPE)
                        {
                            XmlCDataSection cDataSection = xChild.FirstChild as XmlCDataSection;
                            cDataSection.Value = type;
                        }
                        if (xChild.Name == ProxyConst.KEY_HOST)
                        {
                            XmlCDataSection cDataSection = xChild.FirstChild as XmlCDataSection;
                            cDataSection.Value = host;
                        }
                        if (xChild.Name == ProxyConst.KEY_PORT)
                        {
                            XmlCDataSection cDataSection = xChild.FirstChild as XmlCDataSection;
                            cDataSection.Value = port;
                        }
                        if (xChild.Name == ProxyConst.KEY_USERNAME)
                        {
                            XmlCDataSection cDataSection = xChild.FirstChild as XmlCDataSection;
                            cDataSection.Value = userName;
                        }
                        if (xChild.Name == ProxyConst.KEY_PASSWORD)
                        {
                            XmlCDataSection cDataSection = xChild.FirstChild as XmlCDataSection;
                            cDataSection.Value = password;
                        }
                    }
                }
                else
                {
                    // An empty proxy element is filled with all five children, each wrapped in
                    // CDATA, in the order type, host, port, user name, password.
                    XmlElement newproxyTypei = xmlDoc.CreateElement(ProxyConst.KEY_PROXYTYPE);
                    XmlCDataSection cDataSectionType = xmlDoc.CreateCDataSection(type);
                    newproxyTypei.AppendChild(cDataSectionType);

                    XmlElement newproxyHost = xmlDoc.CreateElement(ProxyConst.KEY_HOST);
                    XmlCDataSection cDataSectionHost = xmlDoc.CreateCDataSection(host);
                    newproxyHost.AppendChild(cDataSectionHost);

                    XmlElement newproxyPort = xmlDoc.CreateElement(ProxyConst.KEY_PORT);
                    XmlCDataSection cDataSectionPort = xmlDoc.CreateCDataSection(port);
                    newproxyPort.AppendChild(cDataSectionPort);

                    XmlElement newproxyUserName = xmlDoc.CreateElement(ProxyConst.KEY_USERNAME);
                    XmlCDataSection cDataSectionUserName = xmlDoc.CreateCDataSection(userName);
                    newproxyUserName.AppendChild(cDataSectionUserName);

                    XmlElement newproxyPassword = xmlDoc.CreateElement(ProxyConst.KEY_PASSWORD);
                    XmlCDataSection cDataSectionPassword = xmlDoc.CreateCDataSection(password);
                    newproxyPassword.AppendChild(cDataSectionPassword);

                    xNode.AppendChild(newproxyTypei);
                    xNode.AppendChild(newproxyHost);
                    xNode.AppendChild(newproxyPort);
                    xNode.AppendChild(newproxyUserName);
                    xNode.AppendChild(newproxyPassword);

                }
                // Nothing is written before this point, so a failure part-way through the edits
                // leaves the file unchanged.
                xmlDoc.Save(ProxyConst.CONFIG_FILE_PATH);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 修改自动升级的ftp地址
        /// </summary>
        /// <param name="strNewFTPServerAddress"></param>
        public void UpdateAutomaticUpdateAddress(string strNewFTPServerAddress)
        {
            XmlDocument objXmlDoc = new XmlDocument();
            objXmlDoc.XmlResolver = null;
            // A missing file, and a null or empty address, are only logged; no exception reaches
            // the caller in those cases.
            if (File.Exists(ProxyConst.UPDATE_FILE_PATH))
            {
                if (strNewFTPServerAddress != null && strNewFTPServerAddress != string.Empty)
                {
                    objXmlDoc.Load(ProxyConst.UPDATE_FILE_PATH);
                    if (objXmlDoc.SelectSingleNode("/Version/UpdateUrl") != null)
                    {
                        if (strNewFTPServerAddress.Substring(0, strNewFTPServerAddress.LastIndexOf("//") + 2).ToLower() != "http://" &&
                            strNewFTPServerAddress.Substring(0, strNewFTPServerAddress.IndexOf("//") + 2).ToLower() != "https://")
                        {
                            strNewFTPServerAddress = "http://" + strNewFTPServerAddress;
                        }
                        // Setting InnerText replaces the element's content with plain text, so a
                        // CDATA section written by SaveUpdateAddress is dropped.
                        objXmlDoc.SelectSingleNode("/Version/UpdateUrl").InnerText = strNewFTPServerAddress;
                        objXmlDoc.Save(ProxyConst.UPDATE_FILE_PATH);
                    }
                    else
                    {
                        // When UpdateUrl is missing it is created without a namespace, appended to
                        // the root and saved, after the same scheme check.
                        XmlNode objNode = objXmlDoc.CreateNode(XmlNodeType.Element, "UpdateUrl", "");
                        if (strNewFTPServerAddress.Substring(0, strNewFTPServerAddress.LastIndexOf("//") + 2).ToLower() != "http://" &&
                            strNewFTPServerAddress.Substring(0, strNewFTPServerAddress.IndexOf("//") + 2).ToLower() != "https://")
                        {
                            strNewFTPServerAddress = "http://" + strNewFTPServerAddress;
                        }
                        objNode.InnerText = strNewFTPServerAddress;
                        objXmlDoc.DocumentElement.AppendChild(objNode);
                        objXmlDoc.Save(ProxyConst.UPDATE_FILE_PATH);
                    }
                }
                else
                {
                    LogHelper.WriteLog("自动升级服务器地址不能为空");
                }
            }
            else
            {
                LogHelper.WriteLog("找不到制定的XML文件");
            }
        }
        /// <summary>
        /// 取得指定服务主机的参数值
        /// </summary>
        /// <param name="service">服务名称</param>
        /// <returns></returns>
        public string GetServiceMainUrl(string service)
        {
            // The assert runs only in debug builds.
            Debug.Assert(!string.IsNullOrEmpty(service), "服务标识（service）不应该为空");

            string mainserviceUrl = string.Empty;

            // 取得指定服务的主机
            XmlNode serviceNode = xmlDocument.SelectSingleNode("/configuration/services/" + service.Trim());
            // A missing service element throws, and every URL getter built on GetServiceUrlByXPath
            // lets that exception through. It also guarantees that later lookups under the same
            // element find it.
            if (serviceNode != null)
            {
                // An empty host attribute returns "" with no scheme or slash, so relative items
                // come back bare unless CurrentServiceUrl is set.
                if (serviceNode.Attributes["host"].Value != "")//当ip不为空时使用当前配置信息
                {
                    // 取得服务器主机URL
                    mainserviceUrl = serviceNode.Attributes["host"].Value.Trim();
                    // 如果有端口的话，取得服务端口
                    if (serviceNode.Attributes["port"] != null && !string.IsNullOrEmpty(serviceNode.Attributes["port"].Value))
                    {
                        // The colon is added only when
                        // the host does not end with one and the port does not start with one.
                        // Host "srv" with port "8080" or ":8080", and host "srv:" with port
                        // "8080", all give "srv:8080".
                        if (mainserviceUrl[mainserviceUrl.Length - 1] == ':' || serviceNode.Attributes["port"].Value.Trim()[0] == ':')
                        {
                            mainserviceUrl += serviceNode.Attributes["port"].Value;
                        }
                        else
                        {
                            mainserviceUrl = mainserviceUrl + ':' + serviceNode.Attributes["port"].Value;
                        }
                    }

                    if (!(mainserviceUrl.ToLower().StartsWith("http://") || mainserviceUrl.ToLower().StartsWith("https://")))
                    {
                        mainserviceUrl = "http://" + mainserviceUrl;
                    }

                    if (mainserviceUrl[mainserviceUrl.Length - 1] != '/')
                    {
                        mainserviceUrl = mainserviceUrl + '/';
                    }
                }
            }
            else
            {
                string message = string.Format("没有找到服务[{0}]的配置信息", service);
                // A plain Exception carrying the service name; it is not caught here.
                throw new Exception(message);
            }

            return mainserviceUrl;
        }

        /// <summary>
        /// 服务节点XPath取值
        /// </summary>
        /// <param name="service">服务名称</param>
        /// <param name="xPath">XPath值</param>
        /// <returns></returns>
        private string GetServiceUrlByXPath(string service, string xPath)
        {
            Debug.Assert(!string.IsNullOrEmpty(service), "服务标识（service）不应该为空");
            Debug.Assert(!string.IsNullOrEmpty(xPath), "xPath 不应该为空");

            // GetServiceMainUrl runs even when CurrentServiceUrl will replace its result, so a
            // missing service element still throws.
            string serverUrl = GetServiceMainUrl(service);
            if (!string.IsNullOrEmpty(CurrentServiceUrl))
                serverUrl = CurrentServiceUrl;

            XmlNode serviceNode = xmlDocument.SelectSingleNode("/configuration/services/" + service.Trim());

            // serviceNode is non-null here because GetServiceMainUrl has already thrown for a
            // missing element.
            XmlNode itemNode = serviceNode.SelectSingleNode(xPath);

            if (itemNode != null)
            {
                string targetUrl = itemNode.InnerText;
                if (!string.IsNullOrEmpty(targetUrl))
                {
                    // Items that already start with "http", including https, are returned as
                    // absolute URLs without the host or CurrentServiceUrl.
                    if (targetUrl.StartsWith("http"))
                        return targetUrl;
                    if (targetUrl.StartsWith('/'.ToString()))
                    {
                        targetUrl = targetUrl.Remove(0, 1);
                    }
                    return serverUrl + targetUrl;
                }
            }

            string errorMessage = string.Format("没有找到[{0}]的配置信息", xPath);
            // A missing or empty item throws instead of returning null, unlike
            // GetServiceNodeValue.
            throw new Exception(errorMessage);
        }
        private string GetClassName(string service, string xPath)
        {
            // Returns the item text with one leading slash removed and no host added; a missing or
            // empty item throws.
            Debug.Assert(!string.IsNullOrEmpty(service), "服务标识（service）不应该为空");
            Debug.Assert(!string.IsNullOrEmpty(xPath), "xPath 不应该为空");
            XmlNode serviceNode = xmlDocument.SelectSingleNode("/configuration/services/" + service.Trim());

            XmlNode itemNode = serviceNode.SelectSingleNode(xPath);

            if (itemNode != null)
            {
                string targetUrl = itemNode.InnerText;
                if (!string.IsNullOrEmpty(targetUrl))
                {
                    if (targetUrl.StartsWith('/'.ToString()))
                    {
                        targetUrl = targetUrl.Remove(0, 1);
                    }
                    return targetUrl;
                }
            }

            string errorMessage = string.Format("没有找到[{0}]的配置信息", xPath);
            throw new Exception(errorMessage);
        }

        /// <summary>
        /// 我的项目查询天数
        /// </summary>
        /// <returns></returns>
        public int GetMyProjectDayScope()
        {
            // "" or a missing dayScope element gives 90. Other text goes through int.Parse and
            // throws if it is not numeric.
            string tempValue = "";

            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/PrjManagerOption/dayScope");
            if (itemNode != null)
            {
                tempValue = itemNode.InnerText;
            }
            if (string.IsNullOrEmpty(tempValue))
                tempValue = "90";
            return int.Parse(tempValue);
        }

        #region 关闭显示开标限价

        /// <summary>
        /// 获取系统配置开标限价是否显示
        /// </summary>
        public bool GetAppSettingsIsShowBidOpeningLimitPrice()
        {
            // bool.TryParse leaves false for a missing, empty or non-boolean value.
            string temp = GetAppSettingsKeyValue("IsShowBidOpeningLimitPrice");
            bool res = false;
            bool.TryParse(temp, out res);
            return res;
        }
        #endregion

        /// <summary>
        /// 报名查询版本配置
        /// </summary>
        public string GetVersions()
        {
            // Raw Versions text, "" when absent.
            string versions = GetAppSettingsKeyValue("Versions");
            return versions;
        }

        /// <summary>
        /// 是否批注
        /// </summary>
        /// <returns></returns>
        public bool GetApplyIsShowAnnotation()
        {
            // Case-insensitive "true" enables IsShowApplyAnnotation; the default is false.
            string temp = GetAppSettingsKeyValue("IsShowApplyAnnotation");

            if (!string.IsNullOrEmpty(temp) && temp.ToLower() == "true")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 中文简体和繁体
        /// </summary>
        public string GetLanguage()
        {
            // Both branches return the configured text or ""; no default language is chosen here.
            string temp = GetAppSettingsKeyValue("Language");
            if (!string.IsNullOrEmpty(temp))
                return temp;
            else
                return "";
        }

        /// <summary>
        ///合同谈判标志
        /// </summary>
        public string GetIsTenderTurnNego()
        {
            // Raw IsTenderTurnNego text, "" when missing.
            string temp = GetAppSettingsKeyValue("IsTenderTurnNego");
            if (!string.IsNullOrEmpty(temp))
                return temp;
            else
                return "";
        }

        /// <summary>
        ///提示先报标志
        /// </summary>
        public string GetIsShowOfferToRemind()
        {
            // Raw IsShowOfferToRemind text, "" when missing.
            string temp = GetAppSettingsKeyValue("IsShowOfferToRemind");
            if (!string.IsNullOrEmpty(temp))
                return temp;
            else
                return "";
        }

        /// <summary>
        ///数量是否显示货币符号
        /// </summary>
        public string GetPriceUnit()
        {
            // Raw PriceUnit text; no default unit is supplied.
            string PriceUnit = GetAppSettingsKeyValue("PriceUnit");
            return PriceUnit;
        }

        /// <summary>
        /// 投标人购买标书的方式
        /// </summary>
        public string GetBidFeeBuyType()
        {
            // Raw BidFeeBuyType code.
            string BidFeeBuyType = GetAppSettingsKeyValue("BidFeeBuyType");
            return BidFeeBuyType;
        }

        /// <summary>
        /// 标书是否加密
        /// </summary>
        public string GetAppSettingsIsEncryptToBid()
        {
            // Returned as text, so callers compare the string themselves.
            return GetAppSettingsKeyValue("IsEncryptToBid");
        }

        /// <summary>
        /// 标书是否分离
        /// </summary>
        public string GetAppSettingsIsSepratorToBid()
        {
            // The key is IsSepratorToBid, spelled as in the file.
            return GetAppSettingsKeyValue("IsSepratorToBid");
        }

        /// <summary>
        /// 获取视频会议管理URL
        /// </summary>
        /// <returns></returns>
        public string GetVideoConferenceUrl()
        {
            // videoConferenceUrl resolved under the active element; it throws when missing.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/videoConferenceUrl");
        }

        /// <summary>
        /// 获取投标人扩标信息URL
        /// </summary>
        /// <returns></returns>
        public string GetProjectInformationsUrl()
        {
            // projectInformationsUrl joined to the host.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/projectInformationsUrl");
        }

        /// <summary>
        /// 是否绑定厂家
        /// </summary>
        /// <returns></returns>
        public bool GetIsNeedBandFactor()
        {
            // IsNeedBandFactor defaults to false.
            string temp = GetAppSettingsKeyValue("IsNeedBandFactor");
            return !string.IsNullOrEmpty(temp) && temp.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否显示预算金额提示
        /// </summary>
        public bool GetIsShowAmountReminder()
        {
            // IsShowAmountReminder defaults to false.
            string temp = GetAppSettingsKeyValue("IsShowAmountReminder");
            return !string.IsNullOrEmpty(temp) && temp.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 获取公式简称
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsServiceShortName()
        {
            // Falls back to a built-in label when ServiceShortName is missing or empty.
            string serviceShortName = GetAppSettingsKeyValue("ServiceShortName");
            if (!string.IsNullOrEmpty(serviceShortName))
            {
                return serviceShortName;
            }
            return "公告信息";
        }

        public bool GetIsSelectZP()
        {
            // IsSelectZP defaults to false.
            string temp = GetAppSettingsKeyValue("IsSelectZP");
            return !string.IsNullOrEmpty(temp) && temp.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 本地时间和平台时间相差（地区时间）值
        /// </summary>
        public string GetAllowDValueBetweenLocalAndServerTime()
        {
            // Raw allowed difference as text; parsing and units are up to the caller.
            string temp = GetAppSettingsKeyValue("AllowDValueBetweenLocalAndServerTime");
            if (!string.IsNullOrEmpty(temp))
                return temp;
            else
                return "";
        }

        /// <summary>
        /// 是否使用iTextSharp.dll
        /// </summary>
        /// <returns></returns>
        public bool GetIsItextSharpDll()
        {
            // IsItextSharpDll defaults to false.
            string temp = GetAppSettingsKeyValue("IsItextSharpDll");
            return !string.IsNullOrEmpty(temp) && temp.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 临时控件的最小宽度
        /// </summary>
        /// <returns></returns>
        public int GetAppSettingsTempControlMinWidth()
        {
            // 200 when unset; otherwise int.Parse, which throws on non-numeric text.
            string tmp = GetAppSettingsKeyValue("TempControlMinWidth");
            if (string.IsNullOrEmpty(tmp))
            {
                return 200;
            }
            return int.Parse(tmp);
        }

        /// <summary>
        /// 临时控件的最大宽度
        /// </summary>
        /// <returns></returns>
        public int GetAppSettingsTempControlMaxWidth()
        {
            // The maximum width also defaults to 200, the same as the minimum, so an unset pair
            // gives a fixed width.
            string tmp = GetAppSettingsKeyValue("TempControlMaxWidth");
            if (string.IsNullOrEmpty(tmp))
            {
                return 200;
            }
            return int.Parse(tmp);
        }

        /// <summary>
        /// 获取评审因素是否显示提示
        /// </summary>
        /// <returns></returns>
        public bool GetIsShowEvalfactorTips()
        {
            // IsShowEvalfactorTips defaults to false.
            string tmp = GetAppSettingsKeyValue("IsShowEvalfactorTips");
            return !string.IsNullOrEmpty(tmp) && tmp.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 设置评审因素是否显示提示
        /// </summary>
        /// <returns></returns>
        public bool SetIsShowEvalfactorTips(string value)
        {
            // Writes IsShowEvalfactorTips, the key read just above; the result is true even when
            // the key is absent.
            return SetAppSettingsKeyValue("IsShowEvalfactorTips", value);
        }

        /// <summary>
        /// 是否自动引用CA证书的信息来初始化投标信息
        /// </summary>
        /// <returns></returns>
        public bool GetIsAutoReference()
        {
            // IsAutoReference defaults to false.
            string tmp = GetAppSettingsKeyValue("IsAutoReference");
            return !string.IsNullOrEmpty(tmp) && tmp.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 获取是否显示必装因素链接
        /// </summary>
        /// <returns></returns>
        public bool GetIsShowBindEvalfactor()
        {
            // Inverted compared with the neighbouring flags: true when the entry is missing, empty
            // or "false" in any casing, and false for any other text such as "true".
            string IsShowBindEvalfactor = GetAppSettingsKeyValue("IsShowBindEvalfactor");
            return string.IsNullOrEmpty(IsShowBindEvalfactor) || IsShowBindEvalfactor.Equals("false", StringComparison.CurrentCultureIgnoreCase);
        }

        public int GetRightControlWidth()
        {
            // A negative number falls back to 306 and zero is kept. Non-numeric text throws from
            // int.Parse.
            string RightControlWidth = GetAppSettingsKeyValue("RightControlWidth");
            if (string.IsNullOrEmpty(RightControlWidth))
            {
                return 306;
            }
            return int.Parse(RightControlWidth) < 0 ? 306 : int.Parse(RightControlWidth);
        }

        public int GetLeftControlWidth()
        {
            // Same rule with a default of 376 for the left panel.
            string LeftControlWidth = GetAppSettingsKeyValue("LeftControlWidth");
            if (string.IsNullOrEmpty(LeftControlWidth))
            {
                return 376;
            }
            return int.Parse(LeftControlWidth) < 0 ? 376 : int.Parse(LeftControlWidth);
        }

        public int GetFactorLeftControlWidth()
        {
            // FactorLeftControlWidth uses the same 376 default as the plain left width.
            string LeftControlWidth = GetAppSettingsKeyValue("FactorLeftControlWidth");
            if (string.IsNullOrEmpty(LeftControlWidth))
            {
                return 376;
            }
            return int.Parse(LeftControlWidth) < 0 ? 376 : int.Parse(LeftControlWidth);
        }

        public int GetFactorRightControlWidth()
        {
            // FactorRightControlWidth uses the same 306 default as the plain right width.
            string RightControlWidth = GetAppSettingsKeyValue("FactorRightControlWidth");
            if (string.IsNullOrEmpty(RightControlWidth))
            {
                return 306;
            }
            return int.Parse(RightControlWidth) < 0 ? 306 : int.Parse(RightControlWidth);
        }

        public int GetSignLeftControlWidth()
        {
            // SignLeftControlWidth defaults to 376; negatives also map to 376.
            string SignLeftControlWidth = GetAppSettingsKeyValue("SignLeftControlWidth");
            if (string.IsNullOrEmpty(SignLeftControlWidth))
            {
                return 376;
            }
            return int.Parse(SignLeftControlWidth) < 0 ? 376 : int.Parse(SignLeftControlWidth);
        }

        /// <summary>
        ///工具服务是否注册所有平台
        /// </summary>
        public string GetPlatformName()
        {
            // Raw PlatformName text.
            return GetAppSettingsKeyValue("PlatformName");
        }

        /// <summary>
        /// 获取生成文件总数
        /// </summary>
        /// <returns></returns>
        public int GetGenerateFileCountLimit()
        {
            // Starts at 2000, but int.TryParse sets the out variable to 0 when parsing fails, so a
            // present non-numeric value yields 0 while a missing one yields 2000.
            int val = 2000;
            string temp = GetAppSettingsKeyValue("GenerateFileCountLimit");
            if (!string.IsNullOrEmpty(temp))
            {
                int.TryParse(temp, out val);
            }
            return val;
        }
        /// <summary>
        /// 是否生成报价结论文件
        /// </summary>
        /// <returns></returns>
        public bool GetIsCreateBidPriceTECXml()
        {
            // IsCreateBidPriceTECXml defaults to false.
            string temp = GetAppSettingsKeyValue("IsCreateBidPriceTECXml");
            return !string.IsNullOrEmpty(temp) && temp.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }


        /// <summary>
        /// 获取最近项目时间范围（获取几天内的项目）
        /// </summary>
        /// <returns></returns>
        public int GetRecentProjectDay()
        {
            // A missing entry gives 10, and an unparsable one gives 0 because TryParse overwrites
            // val.
            int val = 10;
            string temp = GetAppSettingsKeyValue("RecentProjectDay");
            if (!string.IsNullOrEmpty(temp))
            {
                int.TryParse(temp, out val);
            }
            return val;
        }

        /// <summary>
        /// 获取最近项目数量
        /// </summary>
        /// <returns></returns>
        public int GetRecentProjectCount()
        {
            // A missing entry gives 5, and an unparsable one gives 0 for the same reason.
            int val = 5;
            string temp = GetAppSettingsKeyValue("RecentProjectCount");
            if (!string.IsNullOrEmpty(temp))
            {
                int.TryParse(temp, out val);
            }
            return val;
        }
        /// <summary>
        ///获取软件更新方式
        /// </summary>
        /// <returns></returns>
        public string GetSoftwareUpdateMode()
        {
            // Defaults to "01" when SoftwareUpdateMode is missing or empty.
            string ret = "";
            ret = GetAppSettingsKeyValue("SoftwareUpdateMode");
            if (string.IsNullOrEmpty(ret))
            {
                ret = "01";
            }
            return ret;
        }

        /// <summary>
        ///开标列表展示 出错提示
        /// </summary>
        /// <returns></returns>
        public int GetMutilPriceCellMaxLength()
        {
            // Unlike the TryParse getters above, a failed parse returns the 500 default instead of
            // 0. Negative numbers pass through unchanged.
            int max = 0;
            string tempLength = GetAppSettingsKeyValue("MutilPriceCellMaxLength");
            if (!string.IsNullOrEmpty(tempLength))
            {
                if (int.TryParse(tempLength, out max))
                {
                    return max;
                }
                else
                {
                    return 500;
                }
            }
            else
                return 500;
        }

        /// <summary>
        ///是否启用OCR
        /// </summary>
        /// <returns></returns>
        public bool GetIsOcr()
        {
            // Case-insensitive "true" enables IsOcr; everything else is false.
            string ret = GetAppSettingsKeyValue("IsOcr");
            if (!string.IsNullOrEmpty(ret))
            {
                if (ret.ToLower() == "true") return true;
            }
            return false;
        }

        /// <summary>
        ///获取资质业绩放置位置
        /// </summary>
        /// <returns></returns>
        public string GetQuaLocation()
        {
            // Defaults to "00" when QuaLocation is unset.
            string ret = "";
            ret = GetAppSettingsKeyValue("QuaLocation");
            if (string.IsNullOrEmpty(ret))
            {
                ret = "00";
            }
            return ret;
        }

        /// <summary>
        ///获取投标人编辑类型
        /// </summary>
        /// <returns></returns>
        public string GetNoBidEditType()
        {
            // Raw NoBidEditType with no default.
            string ret = "";
            ret = GetAppSettingsKeyValue("NoBidEditType");
            return ret;
        }

        /// <summary>
        ///无标题编辑开标列表展示 出错提示
        /// </summary>
        /// <returns></returns>
        public int GetTextMaxLength()
        {
            // Same pattern as the price-cell length, with 200 as the fallback for missing or
            // unparsable text.
            int max = 0;
            string tempLength = GetAppSettingsKeyValue("TextMaxLength");
            if (!string.IsNullOrEmpty(tempLength))
            {
                if (int.TryParse(tempLength, out max))
                {
                    return max;
                }
                else
                {
                    return 200;
                }
            }
            else
                return 200;
        }

        /// <summary>
        ///带格式编辑器模式
        /// </summary>
        /// <returns></returns>
        public string GetConstraintsEditType()
        {
            // Raw ConstraintsEditType with no default.
            string ret = "";
            ret = GetAppSettingsKeyValue("ConstraintsEditType");
            return ret;
        }
        /// <summary>
        ///显示货物数量
        /// </summary>
        /// <returns></returns>      
        public bool GetIsShowGoodsAmount()
        {
            // IsShowGoodsAmount defaults to false.
            string temp = GetAppSettingsKeyValue("IsShowGoodsAmount");
            return !string.IsNullOrEmpty(temp) && temp.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否必须读取水印（CA绑定的企业名称）
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsMustWatermark()
        {
            // IsMustWatermark defaults to false.
            string IsMustWatermark = GetAppSettingsKeyValue("IsMustWatermark");
            return !string.IsNullOrEmpty(IsMustWatermark) && IsMustWatermark.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        public string GetAppSettingsServicePubCertGetMethord()
        {
            // The key is ServicePubCertGetMethord, spelled as in the file.
            return GetAppSettingsKeyValue("ServicePubCertGetMethord");
        }

        /// <summary>
        ///开标倒计时时间
        /// </summary>
        /// <returns></returns>
        public string GetOverTimeForOpening()
        {
            // Raw countdown text; the caller must parse it.
            string OverTimeForOpening = GetAppSettingsKeyValue("OverTimeForOpening");
            return OverTimeForOpening;
        }
        /// <summary>
        ///app简介信息
        /// </summary>
        /// <returns></returns>
        public string GetAppIntroduceUrl()
        {
            // Through GetServiceNodeValue: relative text without host, or null when
            // appIntroduceUrl is missing.
            return GetServiceNodeValue(serviceNodeName, "httpWebRequest/appIntroduceUrl");
        }

        /// <summary>
        ///登录框显示用户类型
        /// </summary>
        /// <returns></returns>
        public string GetLoginUserType()
        {
            // Raw LoginUserType, "" when absent.
            string LoginUserType = GetAppSettingsKeyValue("LoginUserType");
            if (!string.IsNullOrEmpty(LoginUserType))
            {
                return LoginUserType;
            }
            return "";
        }

        /// <summary>
        ///是否显示二维码
        /// </summary>
        /// <returns></returns>
        public bool GetIsUserQRCode()
        {
            // IsUserQRCode defaults to false.
            string result = GetAppSettingsKeyValue("IsUserQRCode");
            if (!string.IsNullOrEmpty(result))
            {
                if (result.ToLower() == "true") return true;
            }
            return false;
        }

        /// <summary>
        ///获取是否扫码签到
        /// </summary>
        /// <returns></returns>
        public bool GetHasQRCodeSign()
        {
            // HasQRCodeSign defaults to false.
            string result = GetAppSettingsKeyValue("HasQRCodeSign");
            if (!string.IsNullOrEmpty(result))
            {
                if (result.ToLower() == "true") return true;
            }
            return false;
        }

        /// <summary>
        ///获取是否硬件签到
        /// </summary>
        /// <returns></returns>
        public bool GetHasHardwareSign()
        {
            // HasHardwareSign defaults to false.
            string result = GetAppSettingsKeyValue("HasHardwareSign");
            if (!string.IsNullOrEmpty(result))
            {
                if (result.ToLower() == "true") return true;
            }
            return false;
        }

        /// <summary>
        ///获取是否证书扫码登录
        /// </summary>
        /// <returns></returns>
        public string GetIsCertScanLogin()
        {
            // The key starts with a lowercase letter (isCertScanLogin); the raw text or "" is
            // returned.
            string IsCertScanLogin = GetAppSettingsKeyValue("isCertScanLogin");
            if (!string.IsNullOrEmpty(IsCertScanLogin))
            {
                return IsCertScanLogin;
            }
            return "";
        }

        /// <summary>
        /// 获取电子签章谁扫码谁签章
        /// </summary>
        /// <returns></returns>
        public bool GetIsWhoScanWhoSign()
        {
            // The key is isWhoScanWhoSign, lowercase first letter; only "true" in any casing
            // enables it.
            string IsWhoScanWhoSign = GetAppSettingsKeyValue("isWhoScanWhoSign");
            if (!string.IsNullOrEmpty(IsWhoScanWhoSign) && IsWhoScanWhoSign.ToLower() == "true")
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 获取电子投标函谁扫码谁签章
        /// </summary>
        /// <returns></returns>
        public bool GetIsWhoScanWhoEnc()
        {
            // Reads isWhoScanWhoEnc with the same case-insensitive "true" rule.
            string IsWhoScanWhoEnc = GetAppSettingsKeyValue("isWhoScanWhoEnc");
            if (!string.IsNullOrEmpty(IsWhoScanWhoEnc) && IsWhoScanWhoEnc.ToLower() == "true")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取投标平台的CA类型
        /// </summary>
        /// <returns></returns>
        public string GetPlatformCaType()
        {
            // Element text directly under configuration, not an appSettings entry; "" when missing
            // or empty.
            string platformCaType = "";
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/platformCaType");
            if (itemNode != null && !string.IsNullOrEmpty(itemNode.InnerText))
            {
                platformCaType = itemNode.InnerText;
            }
            return platformCaType;
        }


        /// <summary>
        /// 获取投标平台的非CA类型
        /// </summary>
        /// <returns></returns>
        public string GetPlatformNoCaType()
        {
            // Reads platformNoCaType the same way.
            string platformCaType = "";
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/platformNoCaType");
            if (itemNode != null && !string.IsNullOrEmpty(itemNode.InnerText))
            {
                platformCaType = itemNode.InnerText;
            }
            return platformCaType;
        }

        /// <summary>
        /// 获取投标平台的PDF类型
        /// </summary>
        /// <returns></returns>
        public string GetPlatformPDFType()
        {
            // Reads platformPDFType the same way.
            string platformCaType = "";
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/platformPDFType");
            if (itemNode != null && !string.IsNullOrEmpty(itemNode.InnerText))
            {
                platformCaType = itemNode.InnerText;
            }
            return platformCaType;
        }

        /// <summary>
        /// 获取二维码的CA类型
        /// </summary>
        /// <returns></returns>
        public string GetQRCodeCaType()
        {
            // QRCodeCaType, with an uppercase prefix that must match the file.
            string qrcodeCaType = "";
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/QRCodeCaType");
            if (itemNode != null && !string.IsNullOrEmpty(itemNode.InnerText))
            {
                qrcodeCaType = itemNode.InnerText;
            }
            return qrcodeCaType;
        }

        /// <summary>
        /// 获取二维码PDF的类型
        /// </summary>
        /// <returns></returns>
        public string GetQRCodePDFType()
        {
            // QRCodePDFType element text, or "".
            string qrcodeCaType = "";
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/QRCodePDFType");
            if (itemNode != null && !string.IsNullOrEmpty(itemNode.InnerText))
            {
                qrcodeCaType = itemNode.InnerText;
            }
            return qrcodeCaType;
        }

        /// <summary>
        /// 获取发票URL信息的提示内容
        /// </summary>
        /// <returns></returns>
        public string GetInvoiceInfoTipContent()
        {
            // Raw tip text, "" when absent.
            string temp = GetAppSettingsKeyValue("InvoiceInfoTipContent");
            if (!string.IsNullOrEmpty(temp))
            {
                return temp;
            }
            return "";
        }

        /// <summary>
        /// 获取导入word密码文件 文件类型
        /// </summary>
        /// <returns></returns>
        public string GetImportFileFilter()
        {
            // Raw filter text, "" when absent, with no default pattern.
            string temp = GetAppSettingsKeyValue("ImportFileFilter");
            if (!string.IsNullOrEmpty(temp))
            {
                return temp;
            }
            return "";
        }

        /// <summary>
        /// 获取QQ客户服务
        /// </summary>
        /// <returns></returns>
        public string GetQQServiceUrl()
        {
            // Trimmed text of the nested qqServiceIdKey element, "" when missing.
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/qqCustomerService/httpWebRequest/qqServiceIdKey");
            if (itemNode != null)
            {
                string qqServiceUrl = itemNode.InnerText.Trim();
                return qqServiceUrl;
            }
            return "";
        }

        /// <summary>
        /// 获取微信客户服务软件
        /// </summary>
        /// <returns></returns>
        public string GetWeiXinServiceUrl()
        {
            // Trimmed weiXinText, "" when missing.
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/weiXinCustomerService/weiXinText");
            if (itemNode != null)
            {
                string weiXinUrl = itemNode.InnerText.Trim();
                return weiXinUrl;
            }
            return "";
        }

        /// <summary>
        /// 获取电话客服
        /// </summary>
        /// <returns></returns>
        public string GetTelPhoneServiceUrl()
        {
            // Trimmed TelPhoneText, "" when missing.
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/TelPhoneCustomerService/TelPhoneText");
            if (itemNode != null)
            {
                string weiXinUrl = itemNode.InnerText.Trim();
                return weiXinUrl;
            }
            return "";
        }

        /// <summary>
        /// 获取发票配数地址
        /// </summary>
        /// <returns></returns>
        public string GetInvoiceConfigurationUrl()
        {
            // Trimmed invoiceConfiguration text, "" when missing.
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/invoiceConfigurationService/invoiceConfiguration");
            if (itemNode != null)
            {
                string invoiceConfiguration = itemNode.InnerText.Trim();
                return invoiceConfiguration;
            }
            return "";
        }

        /// <summary>
        /// 获取发票配数平台地址
        /// </summary>
        /// <returns></returns>
        public string GetInvoiceConfigurationTextUrl()
        {
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/invoiceConfigurationService/platformUrl");
            string ip = "";
            if (itemNode != null)
            {
                if (itemNode.Attributes["host"].Value != "")//当ip不为空时使用当前配置信息
                {
                    // 取得服务器主机URL
                    ip = itemNode.Attributes["host"].Value.Trim();
                    // 如果有端口的话，取得服务端口
                    if (itemNode.Attributes["port"] != null && !string.IsNullOrEmpty(itemNode.Attributes["port"].Value))
                    {
                        if (ip[ip.Length - 1] == ':' || itemNode.Attributes["port"].Value.Trim()[0] == ':')
                        {
                            ip += itemNode.Attributes["port"].Value;
                        }
                        else
                        {
                            ip = ip + ':' + itemNode.Attributes["port"].Value;
                        }
                    }

                    if (!(ip.ToLower().StartsWith("http://") || ip.ToLower().StartsWith("https://")))
                    {
                        ip = "http://" + ip;
                    }

                    if (ip[ip.Length - 1] != '/')
                    {
                        ip = ip + '/';
                    }
                    return ip;
                }
            }
            else
            {
                // Only a missing element is logged. An empty host returns "" without a log entry,
                // and unlike GetServiceMainUrl nothing is thrown.
                LogHelper.WriteLog("获取发票导航地址URL失败");
            }
            return "";
        }

        /// <summary>
        /// 获取发票配数文本
        /// </summary>
        /// <returns></returns>
        public string GetInvoiceConfigurationText()
        {
            // Trimmed invoiceConfigurationText, "" when missing.
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/invoiceConfigurationService/invoiceConfigurationText");
            if (itemNode != null)
            {
                string invoiceConfiguration = itemNode.InnerText.Trim();
                return invoiceConfiguration;
            }
            return "";
        }

        /// <summary>
        /// 获取发票寄送地址维护文本
        /// </summary>
        /// <returns></returns>
        public string GetInvoiceMaintainAddressText()
        {
            // Trimmed invoiceMaintainAddressText, "" when missing.
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/invoiceConfigurationService/invoiceMaintainAddressText");
            if (itemNode != null)
            {
                string invoiceMaintainAddress = itemNode.InnerText.Trim();
                return invoiceMaintainAddress;
            }
            return "";
        }

        #region 正则验证格式

        /// <summary>
        /// 获取座机电话号码格式校验
        /// </summary>
        /// <returns></returns>
        public string GetTelNumberServiceUrl()
        {
            // Returns the trimmed landline pattern text, or "" when the element is absent.
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/regex/phoneNumberRegex/telNumber");
            if (itemNode != null)
            {
                return itemNode.InnerText.Trim();
            }
            return "";
        }

        /// <summary>
        /// 获取手机号码格式校验
        /// </summary>
        /// <returns></returns>
        public string GetPhoneNumberServiceUrl()
        {
            // Trimmed mobile pattern text, or "".
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/regex/phoneNumberRegex/mobilePhoneNumber");
            if (itemNode != null)
            {
                return itemNode.InnerText.Trim();
            }
            return "";
        }

        /// <summary>
        /// 获取Email格式校验
        /// </summary>
        /// <returns></returns>
        public string GetEmailServiceUrl()
        {
            // Trimmed email pattern text, or "".
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/regex/emailRegex/email");
            if (itemNode != null)
            {
                string email = itemNode.InnerText.Trim();
                return email;
            }
            return "";
        }

        /// <summary>
        /// 获取身份证号格式校验
        /// </summary>
        /// <returns></returns>
        public string GetIDServiceUrl()
        {
            // Trimmed pattern for the current ID format, or "".
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/regex/idRegex/id");
            if (itemNode != null)
            {
                string id = itemNode.InnerText.Trim();
                return id;
            }
            return "";
        }

        /// <summary>
        /// 获取旧版身份证号格式校验
        /// </summary>
        /// <returns></returns>
        public string GetIDOldServiceUrl()
        {
            // Trimmed pattern from the idold element, or "".
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/regex/idRegex/idold");
            if (itemNode != null)
            {
                string id = itemNode.InnerText.Trim();
                return id;
            }
            return "";
        }

        #endregion

        /// <summary>
        /// 获取不良行为提示URL
        /// </summary>
        /// <returns></returns>
        public string GetScarletLetterPromptUrl()
        {
            // Trimmed scarletLetterPrompt text, "" when missing.
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/scarletLetterPromptService/scarletLetterPrompt");
            if (itemNode != null)
            {
                string snum = itemNode.InnerText.Trim();
                return snum;
            }
            return "";
        }

        /// <summary>
        /// 获取发票模式
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsIsVoucher()
        {
            // Defaults to "01" when IsVoucher is unset.
            string IsVoucher = GetAppSettingsKeyValue("IsVoucher");
            if (string.IsNullOrEmpty(IsVoucher))
            {
                IsVoucher = "01";
            }
            return IsVoucher;
        }

        /// <summary>
        /// 供应商提问与解疑系统标书澄清是否显示（是否已截标：未查看、查看-正在接收投标、查看-已截标开标）
        /// </summary>
        /// <returns></returns>
        public string GetClarificationForiShowQuestionAndBidUrl()
        {
            // Trimmed isShowQuestionAndBid text from the clarification section.
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/clarification/isShowQuestionAndBid");
            if (itemNode != null)
            {
                string tempV = itemNode.InnerText.Trim();
                return tempV;
            }
            return "";
        }
        /// <summary>
        /// 供应商提问与解疑系统获取招标公告是否符合格式（标书因素ID未按顺序取值）
        /// </summary>
        /// <returns></returns>
        public string GetClarificationForBulletinUrl()
        {
            // Trimmed isViewBulletin text, "" when missing.
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/clarification/isViewBulletin");
            if (itemNode != null)
            {
                string tempV = itemNode.InnerText.Trim();
                return tempV;
            }
            return "";
        }
        /// <summary>
        /// 供应商提问与解疑系统获取标书是否符合格式（标书因素ID未按顺序取值）
        /// </summary>
        /// <returns></returns>
        public string GetClarificationForBidUrl()
        {
            // Trimmed isViewBid text, "" when missing.
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/clarification/isViewBid");
            if (itemNode != null)
            {
                string tempV = itemNode.InnerText.Trim();
                return tempV;
            }
            return "";
        }
        /// <summary>
        /// 供应商提问与解疑系统获取标书回复是否符合格式（标书因素ID未按顺序取值）
        /// </summary>
        /// <returns></returns>
        public string GetClarificationForReplyUrl()
        {
            // Trimmed isViewReply text, "" when missing.
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/clarification/isViewReply");
            if (itemNode != null)
            {
                string tempV = itemNode.InnerText.Trim();
                return tempV;
            }
            return "";
        }
        /// <summary>
        /// 供应商提问与解疑系统-投标澄清地址
        /// </summary>
        /// <returns></returns>
        public string GetNeedJoinUrl()
        {
            // Returns needJoinUrl as plain text, with no host joined, unlike the service URL
            // getters.
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/clarification/needJoinUrl");
            if (itemNode != null)
            {
                string tempV = itemNode.InnerText.Trim();
                return tempV;
            }
            return "";
        }
        /// <summary>
        /// 获取HTM下载地址(供应商提问与解疑系统)
        /// </summary>
        /// <returns></returns>
        public string GetHDDownloadUrl()
        {
            // hDDownloadUrl resolved under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/hDDownloadUrl");
        }


        /// <summary>
        /// 供应商异议申诉系统异议类型是否显示
        /// </summary>
        /// <returns></returns>
        public string GetIsShowObjectionTypeUrl()
        {
            // Trimmed isShowObjectionType text from the complaintsObjection section.
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/complaintsObjection/isShowObjectionType");
            if (itemNode != null)
            {
                string tempV = itemNode.InnerText.Trim();
                return tempV;
            }
            return "";
        }

        /// <summary>
        /// 获取采购项目URL
        /// </summary>
        /// <returns></returns>
        public string GetProcurementProjectServiceUrl()
        {
            // Fixed to the purchase element, so this works the same whatever the platform type is.
            return GetServiceUrlByXPath(purchaseServiceNodeName, "httpWebRequest/purchaseProjectListUrl");
        }

        /// <summary>
        /// 获取采购公告URL
        /// </summary>
        /// <returns></returns>
        public string GetProcurementBulletinServiceUrl()
        {
            // procurementBulletinUrl from the purchase element.
            return GetServiceUrlByXPath(purchaseServiceNodeName, "httpWebRequest/procurementBulletinUrl");
        }

        /// <summary>
        /// 获取采购邀请函URL
        /// </summary>
        /// <returns></returns>
        public string GetProcurementInventServiceUrl()
        {
            // procurementInventUrl from the purchase element.
            return GetServiceUrlByXPath(purchaseServiceNodeName, "httpWebRequest/procurementInventUrl");
        }

        /// <summary>
        /// 获取变更公告列表URL
        /// </summary>
        /// <returns></returns>
        public string GetChangeBulletinListServiceUrl()
        {
            // changeBulletinUrl from the purchase element; it throws when missing.
            return GetServiceUrlByXPath(purchaseServiceNodeName, "httpWebRequest/changeBulletinUrl");
        }

        /// <summary>
        /// 获取公告详情URL
        /// </summary>
        /// <returns></returns>
        public string GetChangeBulletinDetailUrl()
        {
            // changeBulletinDetailUrl from the purchase element.
            return GetServiceUrlByXPath(purchaseServiceNodeName, "httpWebRequest/changeBulletinDetailUrl");
        }

        /// <summary>
        /// 获取采购平台服务端订单信息
        /// </summary>
        /// <returns></returns>
        public string GetProcurementOrderInfoServiceUrl()
        {
            // procurementOrderUrl from the purchase element.
            return GetServiceUrlByXPath(purchaseServiceNodeName, "httpWebRequest/procurementOrderUrl");
        }

        /// <summary>
        /// 获取采购平台上下载支付完成的消息通知文件
        /// </summary>
        /// <returns></returns>
        public string GetPaymentInfoServiceUrl()
        {
            // paymentInfoUrl from the purchase element.
            return GetServiceUrlByXPath(purchaseServiceNodeName, "httpWebRequest/paymentInfoUrl");
        }

        /// <summary>
        /// 获取采购平台文件上传下载地址
        /// </summary>
        /// <returns></returns>
        public string GetProcurementUpDownloadServiceUrl()
        {
            // procurementUpDownloadUrl from the purchase element.
            return GetServiceUrlByXPath(purchaseServiceNodeName, "httpWebRequest/procurementUpDownloadUrl");
        }

        /// <summary>
        /// 取得进货明细的服务系统地址
        /// </summary>
        /// <returns></returns>
        public string GetOrderProductServiceUrl()
        {
            // orderProductUrl from the purchase element.
            return GetServiceUrlByXPath(purchaseServiceNodeName, "httpWebRequest/orderProductUrl");
        }

        /// <summary>
        /// 小额投标获取采购通知函URL
        /// </summary>
        /// <returns></returns>
        public string GetProcurementNoticeServiceUrl()
        {
            // procurementNoticeUrl from the purchase element.
            return GetServiceUrlByXPath(purchaseServiceNodeName, "httpWebRequest/procurementNoticeUrl");
        }
        /// <summary>
        /// 获取采购项目轮次信息的服务地址
        /// </summary>
        /// <returns></returns>
        public string GetRoundInformationServiceUrl()
        {
            // Reads the nonTender-prefixed item from the purchase element.
            return GetServiceUrlByXPath(purchaseServiceNodeName, "httpWebRequest/nonTenderRoundInformationUrl");
        }

        /// <summary>
        /// 获取报价信息的服务地址
        /// </summary>
        /// <returns></returns>
        public string GetQuotationInformationServiceUrl()
        {
            // nonTenderQuotationInformationUrl from the purchase element.
            return GetServiceUrlByXPath(purchaseServiceNodeName, "httpWebRequest/nonTenderQuotationInformationUrl");
        }

        /// <summary>
        /// 获取响应文件的服务地址
        /// </summary>
        /// <returns></returns>
        public string GetResponseFileServiceUrl()
        {
            // nonTenderResponseFileUrl from the purchase element.
            return GetServiceUrlByXPath(purchaseServiceNodeName, "httpWebRequest/nonTenderResponseFileUrl");
        }

        /// <summary>
        /// 获取议价文件的服务地址
        /// </summary>
        /// <returns></returns>
        public string GetNegotiationFileServiceUrl()
        {
            // nonTenderNegotiationFileUrl from the purchase element.
            return GetServiceUrlByXPath(purchaseServiceNodeName, "httpWebRequest/nonTenderNegotiationFileUrl");
        }

        /// <summary>
        /// 获取议价附件的服务地址
        /// </summary>
        /// <returns></returns>
        public string GetAttachedFileServiceUrl()
        {
            // nonTenderAttachedFileUrl from the purchase element.
            return GetServiceUrlByXPath(purchaseServiceNodeName, "httpWebRequest/nonTenderAttachedFileUrl");
        }

        /// <summary>
        /// 小额交易项目下载文件
        /// </summary>
        public string GetDownLoadFileServiceUrl()
        {
            // nonTenderDownLoadFileUrl from the purchase element; the tender-side download reads a
            // different item.
            return GetServiceUrlByXPath(purchaseServiceNodeName, "httpWebRequest/nonTenderDownLoadFileUrl");
        }

        /// <summary>
        /// 小额交易项目上传文件
        /// </summary>
        public string GetNonTenderUploadFileServiceUrl()
        {
            // The item is nonTenderUploadFile, without a Url suffix.
            return GetServiceUrlByXPath(purchaseServiceNodeName, "httpWebRequest/nonTenderUploadFile");
        }


        /// <summary>
        /// 小额交易项目删除文件
        /// </summary>
        public string GetDeleteFileServiceUrl()
        {
            // nonTenderDeleteFileUrl from the purchase element.
            return GetServiceUrlByXPath(purchaseServiceNodeName, "httpWebRequest/nonTenderDeleteFileUrl");
        }
        /// <summary>
        /// 小额交易项目保存报价
        /// </summary>
        public string GetSavePriceServiceUrl()
        {
            // nonTenderSavePriceUrl from the purchase element.
            return GetServiceUrlByXPath(purchaseServiceNodeName, "httpWebRequest/nonTenderSavePriceUrl");
        }

        /// <summary>
        /// 小额交易项目提交报价
        /// </summary>
        /// <returns></returns>
        public string GetSubmitPriceServiceUrl()
        {
            // nonTenderSubmitPriceUrl from the purchase element; CurrentServiceUrl still overrides
            // the host when set.
            return GetServiceUrlByXPath(purchaseServiceNodeName, "httpWebRequest/nonTenderSubmitPriceUrl");
        }

        /// <summary>
        /// 投标购买是否开放
        /// </summary>
        /// <returns></returns>
        public string GetIsBidToBuyUrl()
        {
            // Trimmed isShowBidToBuy text from versionControl, "" when missing.
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/versionControl/isShowBidToBuy");
            if (itemNode != null)
            {
                string tempV = itemNode.InnerText.Trim();
                return tempV;
            }
            return "";
        }

        /// <summary>
        /// 购物车是否开放
        /// </summary>
        /// <returns></returns>
        public string GetIsShowCartUrl()
        {
            // Trimmed isShowCart text, "" when missing.
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/versionControl/isShowCart");
            if (itemNode != null)
            {
                string tempV = itemNode.InnerText.Trim();
                return tempV;
            }
            return "";
        }

        /// <summary>
        /// 资金管理是否开放
        /// </summary>
        /// <returns></returns>
        public string GetIsShowPackSelectUrl()
        {
            // Trimmed isShowPackSelect text, "" when missing.
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/versionControl/isShowPackSelect");
            if (itemNode != null)
            {
                string tempV = itemNode.InnerText.Trim();
                return tempV;
            }
            return "";
        }

        /// <summary>
        /// 专用发票是否开放
        /// </summary>
        /// <returns></returns>
        public string GetIsShowSpecialInvoiceUrl()
        {
            // Trimmed isShowSpecialInvoice text, "" when missing.
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/versionControl/isShowSpecialInvoice");
            if (itemNode != null)
            {
                string tempV = itemNode.InnerText.Trim();
                return tempV;
            }
            return "";
        }

        /// <summary>
        /// 资料附件样式
        /// </summary>
        /// <returns></returns>
        public string GetBidAttachmentStyleUrl()
        {
            // Trimmed bidAttachmentStyle text, "" when missing.
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/versionControl/bidAttachmentStyle");
            if (itemNode != null)
            {
                string tempV = itemNode.InnerText.Trim();
                return tempV;
            }
            return "";
        }

        /// <summary>
        /// 获取招标项目URL
        /// </summary>
        /// <returns></returns>
        public string GetTenderProjectListUrl()
        {
            // tenderProjectListUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/tenderProjectListUrl");
        }

        /// <summary>
        /// 获取项目下文件详情URL
        /// </summary>
        /// <returns></returns>
        public string GetInvoiceFileUrl()
        {
            // The item read is getFileDetailUrl.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/getFileDetailUrl");
        }

        /// <summary>
        /// 获取文件下载URL
        /// </summary>
        /// <returns></returns>
        public string DownLoadInvoiceFileUrl()
        {
            // Reads downLoadFileUrl with a capital L, a different element from downloadFileUrl.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/downLoadFileUrl");
        }

        /// <summary>
        /// 独立部署的json数据,0，招标投标平台；1，采购平台
        /// </summary>
        /// <returns></returns>
        public string GetPlatformCode()
        {
            // Raw PlatformCode text, "" when absent.
            return GetAppSettingsKeyValue("PlatformCode");
        }


        #region 二维码登录接口
        /// <summary>
        /// 扫码对应平台服务URL地址
        /// </summary>
        /// <returns></returns>
        public string GetQRCodeBaseServiceUrl()
        {
            // Uses the QR code element chosen by QRCodeServiceNodeName, which can differ from the
            // tender element.
            return GetServiceUrlByXPath(QRCodeServiceNodeName, "httpWebRequest/QRCodeBaseServiceUrl");
        }

        /// <summary>
        /// 扫码平台服务请求
        /// </summary>
        /// <returns></returns>
        public string GetQRCodePlatformServiceUrl()
        {
            // Same item name as above, but always read under the tender element chosen by
            // serviceNodeName.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/QRCodeBaseServiceUrl");
        }

        /// <summary>
        /// 获取注册平台地址
        /// </summary>
        /// <returns></returns>
        public string GetRegistServiceUrl()
        {
            // RegistServiceUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/RegistServiceUrl");
        }

        /// <summary>
        /// 电子回执开放配置项(12336)
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsHasReceipt()
        {
            // True only for the exact text "01"; a missing entry or "1" gives false.
            string NewProjectModule = GetAppSettingsKeyValue("HasReceipt");
            if (NewProjectModule == "01")
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 项目管理是新老模式
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsProjectManagerModule()
        {
            // Defaults to "00" when ProjectManagerModule is unset.
            string tempValue = GetAppSettingsKeyValue("ProjectManagerModule");
            if (string.IsNullOrEmpty(tempValue))
            {
                tempValue = "00";
            }
            return tempValue;
        }

        /// <summary>
        /// 获取扫码服务类型
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsQRCodeBaseServiceType()
        {
            // Defaults to "00" when QRCodeBaseServiceType is unset.
            string tempValue = GetAppSettingsKeyValue("QRCodeBaseServiceType");
            if (string.IsNullOrEmpty(tempValue))
            {
                tempValue = "00";
            }
            return tempValue;
        }

        /// <summary>
        /// 获取工具版本
        /// </summary>
        /// <returns></returns>
        internal string GetAppSettingsBidToolVersion()
        {
            // Same key as GetBidToolVersion, but "00" replaces an empty value.
            string bidToolVersion = GetAppSettingsKeyValue("BidToolVersion");
            if (string.IsNullOrEmpty(bidToolVersion))
            {
                bidToolVersion = "00";
            }
            return bidToolVersion;
        }


        #endregion


        #region 标书制作配置文件xmlTemp.cs
        /// <summary>
        /// 取得系统配置节的对应项的值
        /// </summary>
        /// <param name="key">配置项</param>
        /// <returns></returns>
        public string GetBidFileMakerSettingsKeyValue(string key)
        {
            string keyValue = "";

            // 取得项
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/bidFileMakerSettings/add[@key='" + key + "']");

            if (itemNode != null)
            {
                keyValue = itemNode.Attributes["value"].Value;
            }

            return keyValue;
        }

        /// <summary>
        ///解密扩展名
        /// </summary>
        /// <returns></returns>
        public string GetEncryptExtension()
        {
            // The configured extension is logged on every call; a missing entry returns ".enc"
            // without logging.
            string temp = GetAppSettingsKeyValue("EncryptExtension");
            if (!string.IsNullOrEmpty(temp))
            {
                Comm.Library.Log.LogHelper.WriteLog("配置加密文件扩展名1：" + temp);
                return temp;
            }
            return ".enc";
        }

        /// <summary>
        /// 获取是否启动绑定彻底因素选项
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsHasBindFactor()
        {
            // True when FactorShowType is unset or "01"; GetAppSettingsFactorShowType reads the
            // same key.
            string temp = GetAppSettingsKeyValue("FactorShowType");
            return string.IsNullOrEmpty(temp) || temp.Equals("01", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 制作工具标准版的显示方式选择项
        /// </summary>
        /// <returns></returns>
        public FactorShowTypeEnum GetAppSettingsFactorShowType()
        {
            // "00" gives ShowFill, "02" gives ShowFillAndBound, and "01", a missing entry or any
            // other value gives ShowBound.
            string temp = GetAppSettingsKeyValue("FactorShowType");
            FactorShowTypeEnum factorType = FactorShowTypeEnum.ShowBound;
            switch (temp)
            {
                case "00":
                    factorType = FactorShowTypeEnum.ShowFill;
                    break;
                case "01":
                    factorType = FactorShowTypeEnum.ShowBound;
                    break;
                case "02":
                    factorType = FactorShowTypeEnum.ShowFillAndBound;
                    break;
            }
            return factorType;
        }

        /// <summary>
        /// 获取资格预审是否提供查看资格预审结果链接
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsPreQualViewReslut()
        {
            // IsPreQualViewReslut is spelled as in the file and defaults to false.
            string temp = GetAppSettingsKeyValue("IsPreQualViewReslut");
            return !string.IsNullOrEmpty(temp) && temp.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 获取标书制作工具是否默认选中“导出项目内附件至分包号文件夹”复选框
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsShowExportEncryptFile()
        {
            // IsShowExportEncryptFile defaults to false.
            string temp = GetAppSettingsKeyValue("IsShowExportEncryptFile");
            return !string.IsNullOrEmpty(temp) && temp.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否在开标系统中服务节点证书验证是否只仅使用CA验证
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsAllowUseCAOnServiceCertDec()
        {
            // Defaults to true when the entry is missing or empty; any text other than "true"
            // turns it off.
            string temp = GetAppSettingsKeyValue("IsAllowUseCAOnServiceCertDec");
            return string.IsNullOrEmpty(temp) || temp.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 获取小数点的位数
        /// </summary>
        /// <returns></returns>
        public string GetNumberAfterPoint()
        {
            // Raw NumberAfterPoint text; callers parse the digit count.
            return GetAppSettingsKeyValue("NumberAfterPoint");
        }

        /// <summary>
        /// 获取是否显示费用提示
        /// </summary>
        /// <returns></returns>
        public bool GetIsShowIsFeeTip()
        {
            // IsShowIsFeeTip defaults to false.
            string temp = GetAppSettingsKeyValue("IsShowIsFeeTip");
            return !string.IsNullOrEmpty(temp) && temp.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }
        /// <summary>
        /// 获取采购服务的主机地址
        /// </summary>
        /// <returns></returns>
        public string GetPurchaseConfigServiceUrl()
        {
            string ip = "";
            // Returns the raw host attribute of the first purchase service element in the
            // in-memory document, or "" when none exists; no scheme or port is added.
            XmlNodeList xnl = xmlDocument.SelectNodes("/configuration/services/purchaseService");
            foreach (XmlNode node in xnl)
            {
                ip = node.Attributes["host"].Value;
                break;
            }
            return ip;
        }
        /// <summary>
        /// 保存最新的采购服务器地址
        /// </summary>
        /// <param name="urlAddress">采购服务器地址</param>
        /// <returns></returns>
        public bool SavePurchaseAddress(string urlAddress)
        {
            try
            {
                // Returns false without writing when the settings file is missing.
                if (!File.Exists(ProxyConst.CONFIG_FILE_PATH))
                {
                    return false;
                }
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(ProxyConst.CONFIG_FILE_PATH);
                XmlNodeList xnl = xmlDoc.SelectNodes("/configuration/services/purchaseService");
                if (xnl == null)
                {
                    return false;
                }
                // Every purchase service element in the file gets the new host. The in-memory
                // document is left unchanged.
                foreach (XmlNode node in xnl)
                {
                    node.Attributes["host"].Value = urlAddress;
                }
                xmlDoc.Save(ProxyConst.CONFIG_FILE_PATH);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("异常", ex);
                return false;
            }
        }
        #endregion
        /// <summary>
        /// 获取通用附件URL
        /// </summary>
        /// <returns></returns>
        public string GetCommonAttachmentUrl()
        {
            // commonAttachmentUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/commonAttachmentUrl");
        }

        /// <summary>
        /// 获取采购基本信息营业执照绑定地址
        /// </summary>
        /// <returns>url</returns>
        public string GetBusinessLicenseUrl()
        {
            // businessLicenseUrl; it throws when missing.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/businessLicenseUrl");
        }

        /// <summary>
        /// 采购基本信息业绩绑定服务地址
        /// </summary>
        /// <returns></returns>
        public string GetAchievementUrl()
        {
            // achievementUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/achievementUrl");
        }
        /// <summary>
        /// 供应商更新通知接口
        /// </summary>
        /// <returns></returns>
        public string GetBidderInfoUrl()
        {
            // bidderInfoUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/bidderInfoUrl");
        }
        /// <summary>
        /// 采购基本信息证书绑定服务地址
        /// </summary>
        /// <returns></returns>
        public string GetCertificateUrl()
        {
            // certificateUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/certificateUrl");
        }

        /// <summary>
        /// 人员绑定服务地址
        /// </summary>
        /// <returns></returns>
        public string GetPeopleUrl()
        {
            // peopleUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/peopleUrl");
        }

        /// <summary>
        /// 财务报告
        /// </summary>
        /// <returns></returns>
        public string GetFinancialReportsUrl()
        {
            // financialReportsUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/financialReportsUrl");
        }


        #region 制作工具温馨提示
        /// <summary>
        /// 根据Key值，获取字符串
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsSpromptCASignature(string value)
        {
            try
            {
                // The parameter is the key name. Only a value equal to "true" after ToLower gives
                // true.
                string tempValue = GetAppSettingsKeyValue(value);

                if (tempValue.ToLower().Equals("true"))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // Any failure during the read is logged and read as false.
                LogHelper.WriteLog(ex.Message, ex);
                return false;
            }
        }

        /// <summary>
        /// 设置配置项的值
        /// </summary>
        /// <returns></returns>
        public bool SetAppSettingsValue(string key, string value)
        {
            try
            {
                // Wraps the setter so a failed save is logged and reported as false instead of
                // thrown.
                return SetAppSettingsKeyValue(key, value);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                return false;
            }
        }
        #endregion

        #region 工具升级相关
        /// <summary>
        /// 获取工具升级的ToolCode
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsToolsCode()
        {
            // Falls back to a built-in tool code when ToolsCode is missing or empty.
            string toolCode = GetAppSettingsKeyValue("ToolsCode");
            if (!string.IsNullOrEmpty(toolCode))
            {
                return toolCode;
            }
            return "WELRITEC-TBGJ";
        }

        /// <summary>
        /// 获取投标管家首页广告开关
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsShowHomePageAD()
        {
            // IsShowHomePageAD defaults to false.
            string temp = GetAppSettingsKeyValue("IsShowHomePageAD");
            if (!string.IsNullOrEmpty(temp))
            {
                return temp.ToLower() == "true" ? true : false;
            }
            return false;
        }

        /// <summary>
        /// 首页不需要显示问卷调查
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsNotShowQuestionnaire()
        {
            // IsNotShowQuestionnaire defaults to false; SetAppSettingsIsNotShowQuestionnaire
            // writes it.
            string temp = GetAppSettingsKeyValue("IsNotShowQuestionnaire");
            if (!string.IsNullOrEmpty(temp))
            {
                return temp.ToLower() == "true" ? true : false;
            }
            return false;
        }

        public string GetADType()
        {
            // Defaults to "00" when ADType is unset.
            string mustWatermark = GetAppSettingsKeyValue("ADType");
            if (string.IsNullOrEmpty(mustWatermark))
            {
                mustWatermark = "00";
            }
            return mustWatermark;
        }

        /// <summary>
        /// 本标签页不再显示
        /// </summary>
        /// <returns></returns>
        public bool SetAppSettingsIsNotShowQuestionnaire(string value)
        {
            // Writes only an existing IsNotShowQuestionnaire entry.
            return SetAppSettingsKeyValue("IsNotShowQuestionnaire", value);
        }
        #endregion


        #region 第三方合作以及V2版接口地址
        /// <summary>
        /// 获取合作以及增项关联项目信息URL
        /// </summary>
        /// <returns></returns>
        public string GetLeadInfoUrl()
        {
            // leadInfoUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/leadInfoUrl");
        }

        /// <summary>
        /// 投标人与招标人环节操作地址的返回
        /// </summary>
        public string GetTenderMethodChangeUrlServiceUrl()
        {
            // tenderMethodChangeUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/tenderMethodChangeUrl");
        }

        /// <summary>
        /// 获取自定义行业信息 adesign扩展
        /// </summary>
        /// <returns></returns>
        public string GetBasicInfoServiceUrl()
        {
            // basicInfoUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/basicInfoUrl");
        }

        /// <summary>
        /// 无异议答复接口
        /// </summary>
        /// <returns></returns>
        public string GetSubmitNoObjectionServiceUrl()
        {
            // submitNoObjectionUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/submitNoObjectionUrl");
        }

        /// <summary>
        /// 联系人获取接口
        /// </summary>
        public string GetSupplierLinkerOneInfoURL()
        {
            // The item is getSupplierLinkerOneInfoURL, with an uppercase URL suffix that must
            // match the file.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/getSupplierLinkerOneInfoURL");
        }

        /// <summary>
        /// 申请担保书
        /// </summary>
        /// <returns></returns>
        public string GetApplyLetterGuaranteeUrlUrl()
        {
            // applyLetterGuaranteeUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/applyLetterGuaranteeUrl");
        }

        /// <summary>
        /// 申请建工担保书
        /// </summary>
        /// <returns></returns>
        public string GetApplyLetterGuaranteeJCUrl()
        {
            // applyLetterGuaranteeJCUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/applyLetterGuaranteeJCUrl");
        }

        /// <summary>
        /// 申请海南平台担保书
        /// </summary>
        /// <returns></returns>
        public string GetApplyLetterGuaranteeHNUrl()
        {
            // Reads the guaranteeInfoUrl item.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/guaranteeInfoUrl");
        }
        #endregion

        #region 贵州投标系统医疗和药械分别显示报名信息页面

        /// <summary>
        /// 获取公告分类标示
        /// </summary>
        /// <returns></returns>
        public string GetIsShowItemType()
        {
            // Defaults to "00" when IsShowItemType is unset.
            string temp = GetAppSettingsKeyValue("IsShowItemType");
            if (string.IsNullOrEmpty(temp))
            {
                temp = "00";
            }
            return temp;
        }
        #endregion

        #region 贵州电子交易平台从CA中获取数据信息

        /// <summary>
        /// 获取黑名单查询地址
        /// </summary>
        /// <returns></returns>
        public string GetQueryBlacklistUrl()
        {
            // queryBlacklistUrl under the active element; it throws when missing.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/queryBlacklistUrl");
        }

        /// <summary>
        /// 是否启用黑名单查询
        /// </summary>
        /// <returns></returns>
        public bool GetHasQueryBlacklist()
        {
            // HasQueryBlacklist defaults to false.
            string result = GetAppSettingsKeyValue("HasQueryBlacklist");
            if (!string.IsNullOrEmpty(result))
            {
                if (result.ToLower() == "true") return true;
            }
            return false;
        }

        /// <summary>
        /// 获取电子签章贵州CA扫码谁签章
        /// </summary>
        /// <returns></returns>
        public bool GetIsZZHLEnc()
        {
            // Reads IsZZHLEnc, despite the local variable's name.
            string IsWhoScanWhoSign = GetAppSettingsKeyValue("IsZZHLEnc");
            if (!string.IsNullOrEmpty(IsWhoScanWhoSign) && IsWhoScanWhoSign.ToLower() == "true")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取电子投标函贵州CA扫码谁签章
        /// </summary>
        /// <returns></returns>
        public bool GetIsEZETEnc()
        {
            // Reads IsEZETEnc, despite the local variable's name.
            string IsWhoScanWhoEnc = GetAppSettingsKeyValue("IsEZETEnc");
            if (!string.IsNullOrEmpty(IsWhoScanWhoEnc) && IsWhoScanWhoEnc.ToLower() == "true")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取工作目录长度限制
        /// </summary>
        /// <returns></returns>
        public int GetAppSettingWorkPathLength()
        {
            // A missing or non-numeric entry gives 0. Negative numbers are returned as they are.
            string WorkPathLength = GetAppSettingsKeyValue("WorkPathLength");
            int result = 0;
            bool tryResult = int.TryParse(WorkPathLength, out result);
            if (tryResult)
            {
                return result;
            }
            return 0;
        }


        /// <summary>
        /// 获取是否收取信息服务费
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingIsInformationServiceFee()
        {
            // Reads IsInformationServiceFee, despite the local variable's name.
            string IsWhoScanWhoEnc = GetAppSettingsKeyValue("IsInformationServiceFee");
            if (!string.IsNullOrEmpty(IsWhoScanWhoEnc) && IsWhoScanWhoEnc.ToLower() == "true")
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 贵州CA兼容性处理

        /// <summary>
        /// 获取应用关贵州CA验证工具是否需要切换到本项目的平台上
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingIsCheckPlatform()
        {
            // The key isCheckPlatform has a lowercase first letter.
            string isCheckPlatform = GetAppSettingsKeyValue("isCheckPlatform");
            if (!string.IsNullOrEmpty(isCheckPlatform) && isCheckPlatform.ToLower() == "true")
            {
                return true;
            }
            return false;
        }

        #endregion

        #region 其他配置项

        /// <summary>
        /// 上传文件时是否弹出投标文件确认框
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsCheckBiddingFileHtml()
        {
            // CheckBiddingFileHtml defaults to false.
            string temp = GetAppSettingsKeyValue("CheckBiddingFileHtml");
            return !string.IsNullOrEmpty(temp) && temp.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否显示签章按钮
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsIsShowSign()
        {
            // Raw IsShowSign text.
            return GetAppSettingsKeyValue("IsShowSign");
        }

        /// <summary>
        /// 获取配置项的值，配置项不存在时返回null
        /// </summary>
        /// <param name="key">配置项</param>
        /// <returns></returns>
        public string GetAppSettingsKeyNewValue(string key)
        {
            // Returns null when the entry or its value attribute is missing, so callers can tell
            // an absent key from an empty value.
            XmlNode itemNode = xmlDocument.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']");
            return itemNode?.Attributes["value"]?.Value;
        }

        /// <summary>
        /// 获取全部配置项节点
        /// </summary>
        /// <returns></returns>
        public XmlNodeList GetAppSettingsNode()
        {
            // Every add element under appSettings, in document order, for callers that enumerate
            // all keys.
            return xmlDocument.SelectNodes("/configuration/appSettings/add");
        }

        /// <summary>
        /// 获取自动升级的地址
        /// </summary>
        /// <returns></returns>
        public string GetAutoUpdateUrl()
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            // Reads a fresh copy of the update file and returns "" when the file or UpdateUrl
            // element is missing. InnerText includes CDATA content.
            if (!File.Exists(ProxyConst.UPDATE_FILE_PATH))
                return "";
            xmlDoc.Load(ProxyConst.UPDATE_FILE_PATH);
            XmlNode xNode = xmlDoc.SelectSingleNode("/Version/UpdateUrl");
            if (xNode == null)
                return "";
            return xNode.InnerText;
        }

        /// <summary>
        /// 是否有自评
        /// </summary>
        /// <returns></returns>
        public bool GetIsHaveSelfEval()
        {
            // IsHaveSelfEval defaults to false.
            string temp = GetAppSettingsKeyValue("IsHaveSelfEval");
            return !string.IsNullOrEmpty(temp) && temp.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否隐藏购买招标文件
        /// </summary>
        /// <returns></returns>
        public bool GetIsHidePurchaseBiddingDocuments()
        {
            // IsHidePurchaseBiddingDocuments defaults to false.
            string temp = GetAppSettingsKeyValue("IsHidePurchaseBiddingDocuments");
            return !string.IsNullOrEmpty(temp) && temp.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否已设置默认平台
        /// </summary>
        /// <returns></returns>
        public bool GetIsSettingDefaultPlatform()
        {
            // IsSettingDefaultPlatform defaults to false.
            string temp = GetAppSettingsKeyValue("IsSettingDefaultPlatform");
            return !string.IsNullOrEmpty(temp) && temp.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }
        #endregion

        #region 招标代理及其他业务服务URL

        /// <summary>
        /// 获取附件上传下载服务URL
        /// </summary>
        /// <returns></returns>
        public string GetAttachmentUrl()
        {
            // attachmentUrl under the active element; a relative item is joined to the host.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/attachmentUrl");
        }

        /// <summary>
        /// 获取基础工具服务URL
        /// </summary>
        /// <returns></returns>
        public string GetBaseToolsServiceUrl()
        {
            // baseToolsUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/baseToolsUrl");
        }

        /// <summary>
        /// 获取评标结果服务URL
        /// </summary>
        /// <returns></returns>
        public string GetBidEvaluationServiceUrl()
        {
            // bidEvaluationUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/bidEvaluationUrl");
        }

        /// <summary>
        /// 获取投标记录服务URL
        /// </summary>
        /// <returns></returns>
        public string GetBidInfoServiceUrl()
        {
            // bidInfoUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/bidInfoUrl");
        }

        /// <summary>
        /// 获取投标人资格条件服务URL
        /// </summary>
        /// <returns></returns>
        public string GetBidderQualificationServiceUrl()
        {
            // bidderQualificationUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/bidderQualificationUrl");
        }

        /// <summary>
        /// 获取招标项目部门服务URL
        /// </summary>
        /// <returns></returns>
        public string GetBiddingProjectDepartServiceUrl()
        {
            // biddingProjectDepartUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/biddingProjectDepartUrl");
        }

        /// <summary>
        /// 获取招标项目标包服务URL
        /// </summary>
        /// <returns></returns>
        public string GetBiddingProjectPackageInfoServiceUrl()
        {
            // biddingProjectPackageInfoUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/biddingProjectPackageInfoUrl");
        }

        /// <summary>
        /// 获取招标项目服务URL
        /// </summary>
        /// <returns></returns>
        public string GetBiddingProjectServiceUrl()
        {
            // biddingProjectUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/biddingProjectUrl");
        }

        /// <summary>
        /// 获取招标项目人员服务URL
        /// </summary>
        /// <returns></returns>
        public string GetBiddingProjectUserServiceUrl()
        {
            // biddingProjectUserUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/biddingProjectUserUrl");
        }

        /// <summary>
        /// 获取建设项目服务URL
        /// </summary>
        /// <returns></returns>
        public string GetBuildingProjectServiceUrl()
        {
            // buildingProjectUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/buildingProjectUrl");
        }

        /// <summary>
        /// 获取招标公告业务信息服务URL
        /// </summary>
        /// <returns></returns>
        public string GetBulletinBizInfoServiceUrl()
        {
            // bulletinBizInfoUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/bulletinBizInfoUrl");
        }

        /// <summary>
        /// 获取招标公告扩展信息服务URL
        /// </summary>
        /// <returns></returns>
        public string GetBulletinExpandInfoServiceUrl()
        {
            // bulletinExpandInfoUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/bulletinExpandInfoUrl");
        }

        /// <summary>
        /// 获取招标公告服务URL
        /// </summary>
        /// <returns></returns>
        public string GetBulletinInfoServiceUrl()
        {
            // bulletinInfoUrl, a different item from biddingInfoUrl.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/bulletinInfoUrl");
        }

        /// <summary>
        /// 获取商务智能评审服务URL
        /// </summary>
        /// <returns></returns>
        public string GetBussIntelligentReviewUrl()
        {
            // bussIntelligentReviewUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/bussIntelligentReviewUrl");
        }

        /// <summary>
        /// 获取中标候选人公示服务URL
        /// </summary>
        /// <returns></returns>
        public string GetCandidatebulletin()
        {
            // The item is candidatebulletinUrl, all lowercase after the first word.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/candidatebulletinUrl");
        }

        /// <summary>
        /// 获取变更公告业务信息服务URL
        /// </summary>
        /// <returns></returns>
        public string GetChangeBulletinBizServiceUrl()
        {
            // changeBulletinBizUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/changeBulletinBizUrl");
        }

        /// <summary>
        /// 获取变更公告服务URL
        /// </summary>
        /// <returns></returns>
        public string GetChangeBulletinServiceUrl()
        {
            // changeBulletinServiceUrl under the active element; it differs from the purchase-side
            // changeBulletinUrl.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/changeBulletinServiceUrl");
        }

        /// <summary>
        /// 获取澄清答疑服务URL
        /// </summary>
        /// <returns></returns>
        public string GetClarificationServiceUrl()
        {
            // clarificationUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/clarificationUrl");
        }

        /// <summary>
        /// 获取投诉服务URL
        /// </summary>
        /// <returns></returns>
        public string GetComplainControllerUrl()
        {
            // complainControllerUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/complainControllerUrl");
        }

        /// <summary>
        /// 获取投诉回复服务URL
        /// </summary>
        /// <returns></returns>
        public string GetComplainReplyControllerUrl()
        {
            // complainReplyControllerUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/complainReplyControllerUrl");
        }

        /// <summary>
        /// 获取委托合同服务URL
        /// </summary>
        /// <returns></returns>
        public string GetConsignoContractServiceUrl()
        {
            // consignoContractUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/consignoContractUrl");
        }

        /// <summary>
        /// 获取工程项目服务URL
        /// </summary>
        /// <returns></returns>
        public string GetConstructionProjectServiceUrl()
        {
            // constructionProjectUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/constructionProjectUrl");
        }

        /// <summary>
        /// 获取合同文件服务URL
        /// </summary>
        /// <returns></returns>
        public string GetContractFileServiceUrl()
        {
            // contractFileServiceUrl, distinct from the contractFileUrl item read next.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/contractFileServiceUrl");
        }

        /// <summary>
        /// 获取合同文件制作服务URL
        /// </summary>
        /// <returns></returns>
        public string GetContractFileUrl()
        {
            // contractFileUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/contractFileUrl");
        }

        /// <summary>
        /// 获取评审清单服务URL
        /// </summary>
        /// <returns></returns>
        public string GetEvalListServiceUrl()
        {
            // evalListUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/evalListUrl");
        }

        /// <summary>
        /// 获取评标文件服务URL
        /// </summary>
        /// <returns></returns>
        public string GetEvaluationServiceUrl()
        {
            // evaluationUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/evaluationUrl");
        }

        /// <summary>
        /// 获取踏勘服务URL
        /// </summary>
        /// <returns></returns>
        public string GetExplorationServiceUrl()
        {
            // explorationUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/explorationUrl");
        }

        /// <summary>
        /// 获取集中评标服务URL
        /// </summary>
        /// <returns></returns>
        public string GetIntensiveevaluationServiceUrl()
        {
            // intensiveevaluationUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/intensiveevaluationUrl");
        }

        /// <summary>
        /// 获取投标邀请书业务信息服务URL
        /// </summary>
        /// <returns></returns>
        public string GetInvitationLetterBizServiceUrl()
        {
            // invitationLetterBizUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/invitationLetterBizUrl");
        }

        /// <summary>
        /// 获取投标邀请书服务URL
        /// </summary>
        /// <returns></returns>
        public string GetInvitationLetterServiceUrl()
        {
            // invitationLetterUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/invitationLetterUrl");
        }

        /// <summary>
        /// 获取投标邀请书标包服务URL
        /// </summary>
        /// <returns></returns>
        public string GetInvitationPackServiceUrl()
        {
            // invitationPackUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/invitationPackUrl");
        }

        /// <summary>
        /// 获取受邀供应商服务URL
        /// </summary>
        /// <returns></returns>
        public string GetInvitationSupplierServiceUrl()
        {
            // invitationSupplierUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/invitationSupplierUrl");
        }

        /// <summary>
        /// 获取最高限价服务URL
        /// </summary>
        /// <returns></returns>
        public string GetLimitedPriceServiceUrl()
        {
            // limitedPriceUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/limitedPriceUrl");
        }

        /// <summary>
        /// 获取公告付费支付页面服务URL
        /// </summary>
        /// <returns></returns>
        public string GetPayBulletinServiceUrl2()
        {
            // Reads the numbered payBulletinInfoUrl2 item, separate from
            // GetPayBulletinServiceUrl's item.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/payBulletinInfoUrl2");
        }

        /// <summary>
        /// 获取资格预审公告服务URL
        /// </summary>
        /// <returns></returns>
        public string GetPreTenderNoticeServiceUrl()
        {
            // preTenderNoticeUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/preTenderNoticeUrl");
        }

        /// <summary>
        /// 获取项目归档服务URL
        /// </summary>
        /// <returns></returns>
        public string GetProjectArchiveServiceUrl()
        {
            // projectArchiveUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/projectArchiveUrl");
        }

        /// <summary>
        /// 获取项目驱动任务服务URL
        /// </summary>
        /// <returns></returns>
        public string GetProjectDriverServiceUrl()
        {
            // projectDriverUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/projectDriverUrl");
        }

        /// <summary>
        /// 获取结果通知书服务URL
        /// </summary>
        /// <returns></returns>
        public string GetResultNoticeServiceUrl()
        {
            // resultNoticeUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/resultNoticeUrl");
        }

        /// <summary>
        /// 获取中标结果公告服务URL
        /// </summary>
        /// <returns></returns>
        public string GetResultbulletin()
        {
            // resultbulletinUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/resultbulletinUrl");
        }

        /// <summary>
        /// 获取角色部门服务URL
        /// </summary>
        /// <returns></returns>
        public string GetRoleServiceUrl()
        {
            // roleUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/roleUrl");
        }

        /// <summary>
        /// 获取印章服务URL
        /// </summary>
        /// <returns></returns>
        public string GetSealServiceUrl()
        {
            // sealUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/sealUrl");
        }

        /// <summary>
        /// 获取二次报价响应服务URL
        /// </summary>
        /// <returns></returns>
        public string GetSecondPriceResponseUrl()
        {
            // secondPriceResponseUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/secondPriceResponseUrl");
        }

        /// <summary>
        /// 获取范本文件服务URL
        /// </summary>
        /// <returns></returns>
        public string GetTempalteFileServiceUrl()
        {
            // The item is spelled tempalteFileUrl and must match the file that way.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/tempalteFileUrl");
        }

        /// <summary>
        /// 获取投标保证金信息服务URL
        /// </summary>
        /// <returns></returns>
        public string GetTenderBailPriceInfoServiceUrl()
        {
            // tenderBailPriceInfoUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/tenderBailPriceInfoUrl");
        }

        /// <summary>
        /// 获取公告标包服务URL
        /// </summary>
        /// <returns></returns>
        public string GetTenderBulletinPackServiceUrl()
        {
            // tenderBulletinPackUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/tenderBulletinPackUrl");
        }

        /// <summary>
        /// 获取招标文件售价信息服务URL
        /// </summary>
        /// <returns></returns>
        public string GetTenderDocumentPriceInfoServiceUrl()
        {
            // tenderDocumentPriceInfoUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/tenderDocumentPriceInfoUrl");
        }

        /// <summary>
        /// 获取招标物资服务URL
        /// </summary>
        /// <returns></returns>
        public string GetTenderMaterialServiceUrl()
        {
            // tenderMaterialUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/tenderMaterialUrl");
        }

        /// <summary>
        /// 获取开标结果服务URL
        /// </summary>
        /// <returns></returns>
        public string GetTenderOpeningResultServiceUrl()
        {
            // tenderOpeningResultUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/tenderOpeningResultUrl");
        }

        /// <summary>
        /// 获取招标文件下载记录服务URL
        /// </summary>
        /// <returns></returns>
        public string GetTenderProcfileDownloadServiceUrl()
        {
            // tenderProcfileDownloadUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/tenderProcfileDownloadUrl");
        }

        /// <summary>
        /// 获取招标文件标包服务URL
        /// </summary>
        /// <returns></returns>
        public string GetTenderProcfilePackServiceUrl()
        {
            // tenderProcfilePackUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/tenderProcfilePackUrl");
        }

        /// <summary>
        /// 获取招标文件服务URL
        /// </summary>
        /// <returns></returns>
        public string GetTenderProcfileServiceUrl()
        {
            // tenderProcfileUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/tenderProcfileUrl");
        }

        /// <summary>
        /// 获取资格条件模板服务URL
        /// </summary>
        /// <returns></returns>
        public string GetTenderQualificationTemplaterServiceUrl()
        {
            // tenderQualificationTemplaterUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/tenderQualificationTemplaterUrl");
        }

        /// <summary>
        /// 获取招标记录服务URL
        /// </summary>
        /// <returns></returns>
        public string GetTenderRecordServiceUrl()
        {
            // tenderRecordUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/tenderRecordUrl");
        }

        /// <summary>
        /// 获取招标阶段业务规则服务URL
        /// </summary>
        /// <returns></returns>
        public string GetTenderStageBizRuleServiceUrl()
        {
            // tenderStageBizRuleUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/tenderStageBizRuleUrl");
        }

        /// <summary>
        /// 获取招标阶段时间规则服务URL
        /// </summary>
        /// <returns></returns>
        public string GetTenderStageTimeRuleServiceUrl()
        {
            // tenderStageTimeRuleUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/tenderStageTimeRuleUrl");
        }

        /// <summary>
        /// 获取虚拟账户服务URL
        /// </summary>
        /// <returns></returns>
        public string GetVirtualAccountServiceUrl()
        {
            // virtualAccountUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/virtualAccountUrl");
        }

        /// <summary>
        /// 获取中标人信息服务URL
        /// </summary>
        /// <returns></returns>
        public string GetWinningBidderInfoServiceUrl()
        {
            // winningBidderInfoUrl under the active element.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/winningBidderInfoUrl");
        }

        /// <summary>
        /// 获取工作流服务URL
        /// </summary>
        /// <returns></returns>
        public string GetWorkflowServiceUrl()
        {
            // workflowUrl under the active element; like every getter built on
            // GetServiceUrlByXPath, it throws when the item is missing.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/workflowUrl");
        }
        #endregion
    }
}
