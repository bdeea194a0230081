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
    public class SettingConfig
    {
        /// <summary>
        /// 默认最大文件传输线程数
        /// </summary>
        private const int defMaxFileTransferThreadCount = 5;

        /// <summary>
        /// 文件传输异常重试次数
        /// </summary>
        private const int defFileTransferExceptionRetryTimes = 9;

        /// <summary>
        /// 系统配置对象文档对象，Exe运行的时候所依赖的XML配置文件
        /// </summary>
        private XmlDocument xmlDocument = null;

        /// <summary>
        /// 系统配置对象单例实例变量
        /// </summary>
        private static SettingConfig systemConfigInstance = null;

        #region 私有的实例变量

        /// <summary>
        /// 当前服务URL
        /// </summary>
        private string currentServiceUrl = string.Empty;

        /// <summary>
        /// 服务Url
        /// </summary>
        public string CurrentServiceUrl
        {
            set
            {
                if (!value.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
                    value += Path.AltDirectorySeparatorChar;
                // The stored value always ends with a slash.
                currentServiceUrl = value;
            }
            // This is empty until it is set.
            get { return currentServiceUrl; }
        }

        /// <summary>
        /// 服务节点名称
        /// </summary>
        private string serviceNodeName = "service";

        /// <summary>
        /// 购买系统服务节点名称
        /// </summary>
        private string purchaseServiceNodeName = "purchaseService";

        /// <summary>
        /// 工具服务节点名称
        /// </summary>
        private string toolServiceNodeName = "toolService";

        /// <summary>
        /// 当前程序启动目录,如D:\Bidding\WELRITEC
        /// </summary>
        private string CurrentStartupPath = System.Windows.Forms.Application.StartupPath;

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数，建立XML配置文件文档对象
        /// </summary>
        private SettingConfig()
        {
            // Every instance owns its own document.
            xmlDocument = new XmlDocument();
            // A null resolver stops the parser from fetching external DTDs or entities when the
            // config file is loaded.
            xmlDocument.XmlResolver = null;
            // This declaration is replaced when Load runs, because XmlDocument.Load clears the
            // document first. It only survives if Load is never reached.
            XmlDeclaration xmldecl = xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", "yes");
            // This declaration is discarded once Load replaces the document content.
            xmlDocument.AppendChild(xmldecl);
        }

        #endregion

        #region 方法

        /// <summary>
        /// 系统配置对象单例方法，用来返回一个系统配置对象单例实例
        /// </summary>
        /// <returns>配置文件对象</returns>
        public static SettingConfig SystemConfigManager()
        {
            // There is no synchronisation on this check.
            if (systemConfigInstance == null)
            {
                // The instance is published before loading. If loading or proxy setup throws, the
                // exception is only logged, and every later call returns this same half-loaded
                // instance with an empty document. There is no lock, so two threads arriving
                // together can each build an instance.
                systemConfigInstance = new SettingConfig();
                try
                {
                    //加载应用程序配置文件
                    systemConfigInstance.LoadConfigFile();
                    //向通讯组件传递systemConfig对象实例，供web代理通讯时使用
                    Proxy.WebProxy = systemConfigInstance.GetWebProxy();
                }
                catch (Exception ex)
                {
                    // Load failures are logged but not rethrown.
                    LogHelper.WriteLog("异常", ex);
                }
            }
            // The same instance is returned on every later call.
            return systemConfigInstance;
        }

        /// <summary>
        /// 系统配置对象单例重建方法
        /// </summary>
        /// <returns>配置文件对象</returns>
        public static SettingConfig ReCreateSystemConfigManager()
        {
            // This always replaces the singleton, even when one exists. Callers holding the old
            // instance keep reading the old document. As in SystemConfigManager, a load failure is
            // logged and an instance with an empty document is still returned.
            systemConfigInstance = new SettingConfig();
            try
            {
                //加载应用程序配置文件
                systemConfigInstance.LoadConfigFile();
                //向通讯组件传递systemConfig对象实例，供web代理通讯时使用
                Proxy.WebProxy = systemConfigInstance.GetWebProxy();
            }
            catch (Exception ex)
            {
                // Load failures are logged but not rethrown.
                LogHelper.WriteLog("异常", ex);
            }
            // The method always returns the newly created instance, whether or not loading
            // succeeded.
            return systemConfigInstance;
        }

        /// <summary>
        /// 加载配置文件
        /// </summary>
        private void LoadConfigFile()
        {
            // The path is resolved by the Application helper on every load and save.
            xmlDocument.Load(Application.GetConfigFile());

            // This calls back into SystemConfigManager() while the singleton is still being built.
            // That only avoids a second construction because systemConfigInstance is assigned
            // before LoadConfigFile runs. From ReCreateSystemConfigManager, it reads the
            // application name from the instance that was just replaced.
            Application.ApplicationName = SystemConfigManager().GetAppSettingsAppName();//投标人工具需要通过配置文件指定的名称进行重命名
        }

        /// <summary>
        /// 保存配置文件
        /// </summary>
        public void SaveConfigFile()
        {
            // Save rewrites the whole file from the in-memory document. Edits made to the file by
            // another instance or process since loading are lost.
            xmlDocument.Save(Application.GetConfigFile());
        }

        /// <summary>
        /// 应用程序文件是否需要上传
        /// </summary>
        /// <returns>true,需要上传；否则不需要</returns>
        public bool GetApplyFileIsMust()
        {
            // The path is absolute from the document root.
            XmlNode xNode = xmlDocument.SelectSingleNode("/configuration/applySettings/isMustApplyFile");
            if (xNode != null)
            {
                // The text is trimmed.
                string isMustApplyFile = xNode.InnerText.Trim();
                // The comparison is exact and case-sensitive. "True" or "TRUE" reads as false.
                return isMustApplyFile == "true";
            }
            // A missing node means the file is not required.
            return false;
        }

        /// <summary>
        /// 获取XML配置文件中指定的不要求上传投标附件的招标方式
        /// </summary>
        public string GetisNoApplyFileTenderMethod()
        {
            // The text is trimmed.
            XmlNode xNode = xmlDocument.SelectSingleNode("/configuration/applySettings/isNoApplyFileTenderMethod");
            if (xNode != null)
            {
                // The value is trimmed. A missing node gives "".
                string tenderMethod= xNode.InnerText.Trim();
                return tenderMethod;//获取招标方式
            }
            // A missing node gives "".
            return ""; 
        }

        /// <summary>
        /// 获取程序包总大小
        /// </summary>
        /// <returns>程序包总大小</returns>
        public int GetApplyTotalFileSizeLimit()
        {
            //先尝试读取全局文件大小设置，如果这里没配（即返回-1）则使用原设置方式
            int fileSizeLimit;
            // This is a separate setting from tender/totalFilesize.
            XmlNode xNode = xmlDocument.SelectSingleNode("/configuration/applySettings/totalFilesize");
            if (xNode != null)
            {
                // The text is trimmed.
                string fileSize = xNode.InnerText.Trim();
                if (!string.IsNullOrEmpty(fileSize) &&
                    int.TryParse(fileSize, out fileSizeLimit) && fileSizeLimit > 0)
                {
                    // Only a positive integer is accepted.
                    return fileSizeLimit;
                }
            }
            // -1 means unset or invalid. Zero and negative values are rejected, so a caller can
            // test for > 0 to mean a real limit exists.
            return -1;
        }
        /// <summary>
        /// 获取上传文件个数限制
        /// </summary>
        /// <returns>上传文件个数限制</returns>
        public int GetApplyFileCountLimit()
        {
            //读取上传文件个数限制，如果没配则返回-1
            int fileSizeLimit;
            // A blank or invalid count gives -1.
            XmlNode xNode = xmlDocument.SelectSingleNode("/configuration/applySettings/fileCount");
            if (xNode != null)
            {
                // The text is trimmed.
                string fileCount = xNode.InnerText.Trim();
                if (!string.IsNullOrEmpty(fileCount) &&
                    int.TryParse(fileCount, out fileSizeLimit) && fileSizeLimit > 0)
                {
                    // Only a positive integer is accepted.
                    return fileSizeLimit;
                }
            }
            // -1 means no count limit. Zero is treated as unset, not as "no files allowed".
            return -1;
        }

        public string GetApplyFileTypeLimit()
        {
            // The text is trimmed before it is returned.
            XmlNode xNode = xmlDocument.SelectSingleNode("/configuration/applySettings/fileType");
            if (xNode != null)
            {
                //文件类型限制：*.rar;  *.exe
                string fileType = xNode.InnerText.Trim();
                return fileType;
            }
            // Any configured text is returned as it is, even empty, and then replaces this
            // default. The value is used as an open-file dialog filter, in the form
            // "description|pattern".
            return "所有文件|*.*";//如果没有配置就默认返回
        }

        /// <summary>
        /// 获取投标超时时间配置
        /// </summary>
        /// <returns>投标超时时间，以秒为单位</returns>
        public int GetTenderTimeOut()
        {
            int timeOut;
            // The value is in seconds.
            XmlNode xNode = xmlDocument.SelectSingleNode("/configuration/tender/timeout");
            if (xNode != null)
            {
                // The text is not trimmed before the empty check. Whitespace-only text passes the
                // check, Trim yields "", and int.Parse then throws FormatException.
                string readTimeOut = xNode.InnerText;
                //配置为空时按最短的100秒算
                if (string.IsNullOrEmpty(readTimeOut))
                {
                    // An empty node gives the minimum of 100 seconds.
                    return 100;
                }

                // int.Parse throws on non-numeric text, unlike the TryParse used by the size
                // getters. The result is clamped to the range 100–1800 seconds. For example, 50
                // gives 100, 600 gives 600, and 5000 gives 1800.
                timeOut = int.Parse(readTimeOut.Trim());
                if (!(timeOut > 100)) //在这里进行具体的超时时间界定
                    return timeOut = 100;  //最短超时时间
                else if (timeOut > 100 && timeOut <= 1800)
                    return timeOut; //满足条件返回实际配置时间
                else
                    return 1800;  //大于1800秒的按1800秒算
            }
            else
                return 300;  //如果没有配置就按默认的300秒算
        }
        /// <summary>
        /// 获取文件大小设置
        /// </summary>
        /// <returns>文件大小（单位为M）</returns>
        public int GetTotalFileSizeLimit()
        {
            //先尝试读取全局文件大小设置，如果这里没配（即返回-1）则使用原设置方式
            int fileSizeLimit;
            // This is a separate setting from applySettings/totalFilesize.
            XmlNode xNode = xmlDocument.SelectSingleNode("/configuration/tender/totalFilesize");
            if (xNode != null)
            {
                // The text is trimmed.
                string fileSize = xNode.InnerText.Trim();
                if (!string.IsNullOrEmpty(fileSize) &&
                    int.TryParse(fileSize, out fileSizeLimit) && fileSizeLimit > 0)
                {
                    // Only a positive integer is accepted.
                    return fileSizeLimit;
                }
            }
            // -1 means no total limit is set.
            return -1;
        }

        /// <summary>
        /// 按扩展名获取文件大小设置
        /// </summary>
        /// <param name="ext">扩展名</param>
        /// <returns>文件大小（单位为M）</returns>
        public int GetFileSizeLimitByExt(string ext)
        {
            // One leading dot is stripped, so ".pdf" and "pdf" both read the pdfFilesize element.
            // The extension is inserted into the element name, so one with characters invalid in
            // an XML name makes the XPath throw.
            if (!string.IsNullOrEmpty(ext) && ext[0] == '.') ext = ext.Remove(0, 1);
            int fileSizeLimit;
            // An empty or null extension gives the path "/configuration/tender/Filesize". That is
            // a different element from the lower-case "filesize" read by GetFileSizeLimit, because
            // XPath names are case-sensitive.
            XmlNode xNode = xmlDocument.SelectSingleNode(string.Format("/configuration/tender/{0}Filesize", ext));
            if (xNode != null)
            {
                // The text is trimmed.
                string fileSize = xNode.InnerText.Trim();
                if (!string.IsNullOrEmpty(fileSize) &&
                    int.TryParse(fileSize, out fileSizeLimit) && fileSizeLimit > 0)
                {
                    // Only a positive integer is accepted.
                    return fileSizeLimit;
                }
            }
            // -1 means no per-extension limit is set. Callers are expected to fall back to
            // GetTotalFileSizeLimit or GetFileSizeLimit.
            return -1;
        }

        /// <summary>
        /// 获取文件大小设置
        /// </summary>
        /// <returns>文件大小（单位为M）</returns>
        public int GetFileSizeLimit()
        {
            int fileSizeLimit;
            // The element name is lower-case filesize.
            XmlNode xNode = xmlDocument.SelectSingleNode("/configuration/tender/filesize");
            if (xNode != null)
            {
                // The text is trimmed.
                string fileSize = xNode.InnerText.Trim();
                if (!string.IsNullOrEmpty(fileSize)
                    && int.TryParse(fileSize, out fileSizeLimit)
                    && fileSizeLimit > 0)
                {
                    // Only a positive integer is accepted.
                    return fileSizeLimit;
                }
            }
            // Unlike the other size getters, this one never returns -1. Missing, blank,
            // non-numeric, zero or negative values all give 100 (MB).
            return 100;
        }

        /// <summary>
        /// 获取是否是离线模式运行
        /// </summary>
        /// <returns>true 离线模式运行</returns>
        public bool GetIsOffLine()
        {
            // The element sits directly under configuration.
            XmlNode xNode = xmlDocument.SelectSingleNode("/configuration/isOffLine");
            // InnerText is not trimmed, and the comparison is case-sensitive. Only the exact text
            // "true" enables offline mode.
            if (xNode != null && xNode.InnerText == "true")
            {
                return true;
            }
            // A missing node means online mode.
            return false;
        }

        /// <summary>
        /// 保存是否进入offline模式运行
        /// </summary>
        /// <param name="isOffLine"></param>
        public void SaveIsOffLine(bool isOffLine)
        {
            // A missing element means the setting is not persisted.
            XmlNode xNode = xmlDocument.SelectSingleNode("/configuration/isOffLine");
            if (xNode != null)
            {
                // Writing a lower-case "true" or "false" matches the exact comparison in
                // GetIsOffLine. A missing node is not created, but the file is still saved
                // unchanged.
                xNode.InnerText = isOffLine.ToString().ToLower();
            }
            // This saves through the singleton, not this, so on a replaced instance it writes the
            // singleton's document, not the one just edited.
            systemConfigInstance.SaveConfigFile();
        }

        /// <summary>
        /// 获取文件下载或上传配置
        /// </summary>
        /// <returns>最大文件传输线程数</returns>
        public int GetMaxFileTransferThreadCount()
        {
            // This is fixed at 5 and is not read from the config file.
            return defMaxFileTransferThreadCount;
        }

        /// <summary>
        /// 获取文件下载或上传出现异常的情况下重试次数
        /// </summary>
        /// <returns>文件下载或上传出现异常的情况下重试次数</returns>
        public int GetFileTransferExceptionRetryTimes()
        {
            // This is fixed at 9 retries and is not configurable.
            return defFileTransferExceptionRetryTimes;
        }

        #region 是否验证投标人身份证书

        /// <summary>
        /// 是否验证投标人身份证书
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsIsBidValidateCA()
        {
            // The raw text is returned, with "" when the key is missing.
            return this.GetAppSettingsKeyValue("IsBidValidateCA");
        }

        #endregion

        #region 开标时间提醒设置

        /// <summary>
        /// 开标时间提醒设置
        /// </summary>
        /// <returns></returns>
        public double GetAppSettingsTimeTipsValue()
        {
            // The value is treated as a number.
            string val = this.GetAppSettingsKeyValue("TimeTipsValue");
            if (!string.IsNullOrEmpty(val))
            {
                return Convert.ToDouble(val);
            }
            else
            {
                // The default is 10 when the key is missing or empty.
                return 10D;
            }
        }

        #endregion

        #region 是否需要弹出超暂估预算金额提醒窗口
        /// <summary>
        /// 是否需要弹出超暂估预算金额提醒窗口
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsBudgetTips()
        {
            string val = this.GetAppSettingsKeyValue("IsBudgetTips");
            if (!string.IsNullOrEmpty(val))
            {
                // Only "true", ignoring case, gives true. A missing key gives false.
                return val.ToLower() == "true" ? true : false;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region 是否需要签章

        /// <summary>
        /// 是否需要签章
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsNeedSignature()
        {
            string val = this.GetAppSettingsKeyValue("IsNeedSignature");
            if (!string.IsNullOrEmpty(val))
            {
                // A present key disables signing unless its value is "true", ignoring case.
                return val.ToLower() == "true" ? true : false;
            }
            else
            {
                // A missing or empty key means signing is required. Only a value that is not
                // "true", ignoring case, turns it off.
                return true;
            }
        }

        #endregion

        #region 是否绑定评标功能
        /// <summary>
        /// 是否绑定评标功能
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsBindingEvaluation()
        {
            string val = this.GetAppSettingsKeyValue("IsBindingEvaluation");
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
        #region 是否显示金额类型筛选框
        /// <summary>
        /// 是否显示金额类型筛选框
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsSelectCurrency()
        {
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
        #region 是否自动选择当前服务
        /// <summary>
        /// 是否自动选择当前服务
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsIsLoadSelectService()
        {
            // The raw text is returned, with "" when the key is missing.
            return this.GetAppSettingsKeyValue("IsLoadSelectService");
        }
        #endregion

        #region 是否显示切换平台列表
        /// <summary>
        /// 是否显示切换平台列表
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsIsShowSelectPlatformAction()
        {
            // The raw text is returned, with "" when the key is missing.
            return this.GetAppSettingsKeyValue("IsShowSelectPlatform");
        }

        /// <summary>
        /// 首页登录HTML转PDF组件
        /// </summary>
        /// <returns></returns>
        public string[] GetAppSettingsHtmlToPdfType() 
        {
            string toPdfType = this.GetAppSettingsKeyValue("HtmlToPdfType");

            if (string.IsNullOrEmpty(toPdfType))
            {
                // The default pair is the assembly file followed by the type name, separated by a
                // comma.
                toPdfType = "HtmlToPdf.ByAspose.dll,HtmlToPdf.ByAspose.HtmlToPdfByAspose";
            }

            // The value is split on commas into an assembly file name and a type name. A value
            // without a comma gives a one-element array, so callers indexing [1] would throw.
            return toPdfType.Split(',');
        }
        /// <summary>
        /// 是否显示切换平台列表
        /// </summary>
        /// <returns></returns>
        public bool SetAppSettingsShowSelectPlatformAction(string value)
        {
            // The value is saved as text without validation.
            return this.SetAppSettingsKeyValue("IsShowSelectPlatform", value);
        }

        #endregion

        #region 是否显示投标须知表
        /// <summary>
        /// 是否显示投标须知表
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsIsNotShowBidNotes()
        {
            // The raw text is returned, with "" when the key is missing.
            return this.GetAppSettingsKeyValue("IsNotShowBidNotes");
        }
        /// <summary>
        /// 是否显示投标须知表
        /// </summary>
        /// <returns></returns>
        public bool SetAppSettingsIsNotShowBidNotes(string value)
        {
            // The value is stored as text without validation.
            return this.SetAppSettingsKeyValue("IsNotShowBidNotes", value);
        }
        #endregion

        #region 是否显示标书制作提醒

        /// <summary>
        /// 是否显示标书制作提醒
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsIsShowBidFilesMakeNotice()
        {
            // A missing key gives "false".
            string val = this.GetAppSettingsKeyValue("IsShowBidFilesMakeNotice");
            if (string.IsNullOrEmpty(val))
            {
                // The result is kept as the string "false" rather than a bool, so callers compare
                // it as text.
                val = "false";
            }
            return val;
        }

        #endregion

        #region 是否显示是否一致确认提醒

        /// <summary>
        /// 是否显示是否一致确认提醒
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsIsShowConfirmFileSame()
        {
            // A missing key gives "false".
            string val = this.GetAppSettingsKeyValue("IsShowConfirmFileSame");
            // A missing key is reported as the text "false".
            if (string.IsNullOrEmpty(val))
            {
                val = "false";
            }
            return val;
        }

        #endregion

        #region 开标确认方式

        /// <summary>
        /// 开标确认方式
        /// </summary>
        /// <returns></returns>
        public string  GetBidOpeningConfirmType()
        {
            // A missing key gives "00".
            string val = this.GetAppSettingsKeyValue("BidOpeningConfirmType");
            if (string.IsNullOrEmpty(val))
            {
                // "00" is the default confirmation type when the key is missing.
                val = "00";
            }
            return val;
        }

        #endregion
        #region 是否显示报标提示
        /// <summary>
        /// 是否显示报标提示
        /// </summary>
        /// <returns></returns>
        public bool SetAppSettingsIsShowBidFilesCheckTips(string value)
        {
            // The value is written as text as given.
            return this.SetAppSettingsKeyValue("IsShowBidFilesCheckTips", value);
        }

        /// <summary>
        /// 是否显示报标提示
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsIsShowBidFilesCheckTips()
        {
            // A missing key gives "false".
            string val = this.GetAppSettingsKeyValue("IsShowBidFilesCheckTips");
            // A missing key is reported as the text "false".
            if (string.IsNullOrEmpty(val))
            {
                val = "false";
            }
            return val;
        }

        /// <summary>
        /// 是否显示标书制作提醒
        /// </summary>
        /// <returns></returns>
        public bool SetAppSettingsIsShowBidFilesMakeNotice(string value)
        {
            // The value is written as text as given.
            return this.SetAppSettingsKeyValue("IsShowBidFilesMakeNotice", value);
        }
        #endregion

        #region 是否允许生成投标保函的csv文件
        /// <summary>
        /// 是否允许生成投标保函的csv文件
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsIsCanCreateInvoiceFile()
        {
            // The raw text is returned, with "" when the key is missing.
            return this.GetAppSettingsKeyValue("IsCanCreateInvoiceFile");
        }
        #endregion

        #region 应用程序版本号
        /// <summary>
        /// 应用程序版本号
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsApplyVersion()
        {
            // The raw text is returned, with "" when the key is missing.
            return this.GetAppSettingsKeyValue("ApplyVersion");
        }
        #endregion

        #region 投标资料库中的上传大小
        /// <summary>
        /// 投标资料库中的上传图片大小
        /// </summary>
        /// <returns></returns>
        public int GetAppSettingsBidLibraryImageSize()
        {
            // A missing key gives 2.
            string val = this.GetAppSettingsKeyValue("BidLibraryImageSize");
            if (string.IsNullOrEmpty(val))
            {
                // The default is 2 when the key is missing.
                return 2;
            }
            else
            {
                // int.Parse throws on non-numeric or padded text. Only a missing or empty key
                // falls back to the default of 2.
                return int.Parse(val);
            }
        }

        /// <summary>
        /// 投标资料库中的上传文档大小
        /// </summary>
        /// <returns></returns>
        public int GetAppSettingsBidLibraryDocumentSize()
        {
            // A missing key gives 40.
            string val = this.GetAppSettingsKeyValue("BidLibraryDocumentSize");
            if (string.IsNullOrEmpty(val))
            {
                // The default is 40 when the key is missing.
                return 40;
            }
            else
            {
                // Non-numeric text throws here. Only a missing or empty key gives the default of
                // 40.
                return int.Parse(val);
            }
        }

        /// <summary>
        /// 压缩后的质量
        /// </summary>
        /// <returns></returns>
        public int GetAppSettingsCompressionScale()
        {
            // A missing key gives 60.
            string val = this.GetAppSettingsKeyValue("CompressionScale");
            if (string.IsNullOrEmpty(val))
            {
                // The default is 60 when the key is missing.
                return 60;
            }
            else
            {
                // Non-numeric text throws. A missing or empty key gives 60. The value is not
                // range-checked.
                return int.Parse(val);
            }
        }
        #endregion

        #region 投标服务费关键词
        /// <summary>
        /// 投标服务费关键词
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsBidServiceFeeText()
        {
            // A missing key gives the default keyword.
            string val = this.GetAppSettingsKeyValue("BidServiceFeeText");
            if (string.IsNullOrEmpty(val))
            {
                // The default keyword is used when the key is missing.
                return "投标服务费";
            }
            else
            {
                return val;
            }
        }
        #endregion

        #region 投标人联网开标处，是否可查看项目组异议

        /// <summary>
        /// 投标人联网开标处，是否可查看项目组异议
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsShowBidOpeningObjection()
        {
            // TryParse accepts any capitalisation of true.
            string val = this.GetAppSettingsKeyValue("IsShowBidOpeningObjection");
            bool isShow = false;
            // TryParse accepts "True" or "true" with surrounding spaces. Anything else, including
            // a missing key, gives false.
            bool.TryParse(val, out isShow);
            return isShow;
        }

        #endregion

        #region 是否显示已购买标书

        /// <summary>
        /// 是否显示已购买标书
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsSalesAgreement()
        {
            // Only a non-empty value can enable the flag.
            string val = this.GetAppSettingsKeyValue("IsSalesAgreement");
            if (!string.IsNullOrEmpty(val))
            {
                // The value is lower-cased before comparing, so any capitalisation of "true"
                // enables the flag.
                if (val.ToLower() == "true")
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region 比价比选招标方式标识
        /// <summary>
        /// 比价比选招标方式标识
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsComparePriceCode()
        {
            // A missing key gives "".
            string val = this.GetAppSettingsKeyValue("ComparePriceCode");
            if (string.IsNullOrEmpty(val))
            {
                // A missing key gives "", never null.
                return "";
            }
            else
            {
                return val;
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
            // A missing key gives "".
            string val = this.GetAppSettingsKeyValue("NeedCAStateTenderMethod");
            if (string.IsNullOrEmpty(val))
            {
                // A missing key gives "", never null.
                return "";
            }
            else
            {
                return val;
            }
        }

        #endregion

        #region 点击主窗口关闭操作按钮时，操作逻辑 是点击x或关闭时最小化至桌面右下角 
        /// <summary>
        /// 点击主窗口关闭操作按钮时，操作逻辑 是点击x或关闭时最小化至桌面右下角 
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsCloseAction()
        {
            // The raw text is returned.
            return this.GetAppSettingsKeyValue("CloseAction");
        }
        /// <summary>
        /// 点击主窗口关闭操作按钮时，操作逻辑 是点击x或关闭时最小化至桌面右下角 
        /// </summary>
        /// <returns></returns>
        public bool SetAppSettingsCloseAction(string value)
        {
            // The value is stored as given, and the file is saved only if the key already exists.
            return this.SetAppSettingsKeyValue("CloseAction", value);
        }
        #endregion

        #region 采用 网证通新版本的制作标书机制 
        /// <summary>
        ///  采用 网证通新版本的制作标书机制 
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsNewVerBidFileMaker()
        {
            // A missing key gives false.
            string val = this.GetAppSettingsKeyValue("IsNewVerBidFileMaker");
            bool isShow = false;
            // A missing key or unparsable text gives false.
            bool.TryParse(val, out isShow);
            return isShow;
        }
        #endregion

        #region 是否使用客户化登录控件

        /// <summary>
        /// 是否使用客户化登录控件
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsUseSignInConcentratedDecryption()
        {
            // A missing key gives false.
            string val = this.GetAppSettingsKeyValue("IsUseSignInConcentratedDecryption");
            bool isShow = false;
            // A missing key or unparsable text gives false.
            bool.TryParse(val, out isShow);
            return isShow;
        }

        #endregion

        #region 保存工作目录地址

        /// <summary>
        /// 保存工作目录地址
        /// </summary>
        /// <param name="workPath"></param>
        public void SaveWorkPath(string workPath)
        {
            // This is a Debug-only check and is compiled out in Release builds.
            System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(workPath), "工作路径不能为空。");

            // The element must already exist.
            XmlNode xNode = xmlDocument.SelectSingleNode("/configuration/workPath");
            if (xNode != null)
            {
                xNode.InnerText = workPath;
                // Saving goes through the singleton instance, as in SaveIsOffLine. If the workPath
                // element is missing, nothing is written at all. The Assert fires only in Debug
                // builds, so an empty path is still saved in Release builds.
                systemConfigInstance.SaveConfigFile();
            }
        }

        #endregion

        #region 获取应用程序配置相关

        /// <summary>
        /// 获取登录密码的hashValue类型，该参数配置后，修改了投标人工具登录密码的加密方式需同时修改服务器端的配置
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsPasswordHashType()
        {
            // Per the summary, changing this value requires a matching change on the server side.
            return this.GetAppSettingsKeyValue("PasswordHashType");
        }

        /// <summary>
        /// 获取是否需要对所有的http请求进行转义
        /// </summary>
        /// <returns>true:需转义；false:不需转义</returns>
        public string GetAppSettingsHttpEscape()
        {
            // The value is returned as text, not parsed as a bool.
            return this.GetAppSettingsKeyValue("HttpEscape");
        }

        /// <summary>
        /// 获取编码参数
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsHttpEncoding()
        {
            // The raw encoding name is returned.
            return this.GetAppSettingsKeyValue("HttpEncoding");
        }

        /// <summary>
        /// 是否允许填写备注说明
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsShowFactorBinding()
        {
            // Only "false" disables the flag.
            string useRemoteAccessVal = GetAppSettingsKeyValue("IsShowFactorBinding");
            // Only the exact lower-case "false" turns this off. A missing key, "False" or any
            // other text means true.
            return !(useRemoteAccessVal == "false");
        }

        /// <summary>
        /// 获取登录方式
        /// </summary>
        /// <returns>登录方式（UKey/软加密）</returns>
        public string GetAppSettingsLoginMode()
        {
            // The raw text is returned. LoginModeStrToEnum maps it to the enum.
            return GetAppSettingsKeyValue("LoginMode");
        }

        /// <summary>
        /// 获取环境是否监测
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsEnviromentIsChecked()
        {
            // A missing key returns "", which equals nothing. Only "true", ignoring case, gives
            // true.
            return GetAppSettingsKeyValue("EnviromentIsChecked").Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 开标厅导航是否已经提示过
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsShowedZN()
        {
            // A missing key means the guide has not been shown yet.
            return GetAppSettingsKeyValue("BidOpeningGuide").Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 标书管理导航是否已经提示过
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsShowedBidManagerZN()
        {
            // A missing key means the guide has not been shown yet.
            return GetAppSettingsKeyValue("BidManagerGuide").Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否允许投标
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsAllowBid()
        {
            // A missing key gives false.
            return GetAppSettingsKeyValue("IsAllowBid").Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否允许打包程序
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsAllowPack()
        {
            // A missing key gives false.
            return GetAppSettingsKeyValue("IsAllowPack").Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 获取可报名的公告类别
        /// 多种类型用逗号隔开常用的有
        /// 招标公告注册码：501
        /// 比价比选公告注册码：504
        /// 单一来源采购公告注册码：5
        /// 中标公告注册码：506
        ///</summary>
        /// <returns></returns>
        public string[] GetAppSettingsCanApplyBulletinType()
        {
            // A missing key gives "", which splits into a single empty string, not an empty array.
            // Callers see one blank bulletin type.
            return GetAppSettingsKeyValue("CanApplyBulletinType").Split(',');
        }

        /// <summary>
        /// 是否显示保函菜单
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsAllowBidGuarantee()
        {
            // A missing key gives false.
            string str = GetAppSettingsKeyValue("IsAllowBidGuarantee");
            // The empty check is redundant, because the key getter never returns null. Only
            // "true", ignoring case, enables the flag.
            return !string.IsNullOrEmpty(str) && str.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 打开报名页面之前，提示是否需要再次打开加锁的保函文件
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsPromptOpenBidGuarantee()
        {
            // Only "true", ignoring case, enables the prompt.
            string val = GetAppSettingsKeyValue("PromptOpenBidGuarantee");
            return !string.IsNullOrEmpty(val) && val.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 演示投标保函
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsDemoOpenBidGuarantee()
        {
            // Only "true", ignoring case, enables the demo.
            string val = GetAppSettingsKeyValue("DemoBidGuarantee");
            return !string.IsNullOrEmpty(val) && val.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 投标保函装订信封（存储在硬盘）
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsBidGuaranteeEnvelop()
        {
            // Only "true", ignoring case, enables the flag.
            string val = GetAppSettingsKeyValue("BidGuaranteeEnvelop");
            return !string.IsNullOrEmpty(val) && val.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 资质资料参照服务器
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsQualification()
        {
            // The key name is spelled "RefrenceQualificationForService" and must match the config
            // file exactly.
            string val = GetAppSettingsKeyValue("RefrenceQualificationForService");
            return !string.IsNullOrEmpty(val) && val.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否读取标段信息
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsReadForTenderStruct()
        {
            // The key name differs from the method name.
            string val = GetAppSettingsKeyValue("IsReadForBidTemplateFile");
            // The key name differs from the method name. The method reads
            // IsReadForBidTemplateFile.
            return !string.IsNullOrEmpty(val) && val.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 电子标书格式：True表示非模板格式
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsShowBill()
        {
            // Per the summary, true means the non-template format.
            string val = GetAppSettingsKeyValue("IsShowBill");
            return !string.IsNullOrEmpty(val) && val.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否导入案原本第三方组件
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsUseImport()
        {
            // A null value also makes Parse throw.
            string val = GetAppSettingsKeyValue("IsUseImport");
            try
            {
                // bool.Parse throws on "" or on text such as "yes", so the catch makes a missing
                // key default to true. This is the opposite default to most flags in this class.
                return bool.Parse(val);
            }
            catch
            {
                // Any parse failure, including a null value, returns true.
                return true;
            }
        }

        /// <summary>
        /// 切换场次
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsShowSingleAndMulBidOpening()
        {
            string val = GetAppSettingsKeyValue("IsShowSingleAndMulBidOpening");
            // A missing key gives false.
            return !string.IsNullOrEmpty(val) && val.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否需要自动区分证书
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsAutoDetectionSignType()
        {
            // Only "true", ignoring case, enables automatic detection.
            string val = GetAppSettingsKeyValue("AutoDetectionSignType");
            return !string.IsNullOrEmpty(val) && val.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 切换为公共服务
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsCEBPubService()
        {
            // The default platform type, when none is set, never matches this name, so the result
            // is false unless PlatformType is configured.
            return GetAppSettingsPlatformType().Equals("CEBPubService", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否允许用户注册
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsAllowRegister()
        {
            // A missing key means registration is not allowed.
            string val = GetAppSettingsKeyValue("IsAllowRegister");
            // The empty check is redundant with Equals.
            return !string.IsNullOrEmpty(val) && val.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否允许修改登录密码
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsAllowModiPwd()
        {
            // A missing key means the password cannot be changed.
            string val = GetAppSettingsKeyValue("IsAllowModiPwd");
            return !string.IsNullOrEmpty(val) && val.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否允许显示开标结果节点
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsShowPrjResultItem()
        {
            // A missing key gives false.
            string val = GetAppSettingsKeyValue("ShowPrjResultItem");
            return !string.IsNullOrEmpty(val) && val.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否允许显示证书登陆节点
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsShowCALogin()
        {
            // A missing key gives false.
            string val = GetAppSettingsKeyValue("ShowCALogin");
            return !string.IsNullOrEmpty(val) && val.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否允许显示二维码登陆节点
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsShowQRCodeLogin()
        {
            // A missing key gives false.
            string val = GetAppSettingsKeyValue("ShowQRCodeLogin");
            return !string.IsNullOrEmpty(val) && val.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否允许报名(很奇葩的设计)
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsAllowApply()
        {
            string val = GetAppSettingsKeyValue("IsAllowApply");
            // Only "true", ignoring case, gives true. A missing key gives false.
            return !string.IsNullOrEmpty(val) && val.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 显示开标信息
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsShowBidOpeningInfo()
        {
            // A missing key gives false.
            string val = GetAppSettingsKeyValue("ShowBidOpeningInfo");
            return !string.IsNullOrEmpty(val) && val.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        #region 开标导航栏显示开标信息

        /// <summary>
        /// 开标导航栏显示开标信息
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsShowBOInfoOnBidOpeningNavi()
        {
            // A missing key gives false.
            string val = GetAppSettingsKeyValue("ShowBidOpeningInfoOnBidOpeningNavi");
            return !string.IsNullOrEmpty(val) && val.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 此处配置为不显示开标区域在开标导航栏中的提示信息，注册码以英文逗号","隔开
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsNotShowBidOpeningInfoTenderMethods()
        {
            // The value is a comma-separated list of codes, returned unsplit.
            return GetAppSettingsKeyValue("NotShowBidOpeningInfoTenderMethods");
        }

        #endregion


        /// <summary>
        /// 获取扫描二维码地址
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsQRCodeAppName()
        {
            // The raw text is returned.
            return GetAppSettingsKeyValue("QRCodeAppName");
        }

        /// <summary>
        /// 获取是否必须签章
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsMustSign()
        {
            string val = GetAppSettingsKeyValue("IsMustSign");
            // A missing key gives false, so signing is optional unless the key is configured.
            return !string.IsNullOrEmpty(val) && val.Equals("true", StringComparison.CurrentCultureIgnoreCase);

        }

        /// <summary>
        /// 是否必须录入商务标
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsMustPrice()
        {
            // A missing key gives false.
            string val = GetAppSettingsKeyValue("IsMustPrice");
            return !string.IsNullOrEmpty(val) && val.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 技术标和商务标是否分离（true不分离，false分离）
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsSeparateBT()
        {
            string val = GetAppSettingsKeyValue("IsSeparateBT");
            // The result is true only when "true" is configured, ignoring case.
            return !string.IsNullOrEmpty(val) && val.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否显示评审依据操作链接（开标记录）
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsShowEvalFactorsLink()
        {
            string val = GetAppSettingsKeyValue("IsShowEvalFactorsLink");
            // A missing key gives false.
            return !string.IsNullOrEmpty(val) && val.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 是否显示 开标结果预览
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsShowPrjPreResultItem()
        {
            string val = GetAppSettingsKeyValue("ShowPrjPreResultItem");
            // A missing key gives false.
            return !string.IsNullOrEmpty(val) && val.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }


        /// <summary>
        /// 是(true)否(false)允许标段与招投标时间/报价相差很大
        /// 此处原与允许投标的时间相差30分钟的逻辑合并一起
        /// </summary>
        /// <returns></returns>
        public string GetAllowBillDValueByTenderAndBid()
        {
            // The flag is returned as text.
            return GetAppSettingsKeyValue("AllowBillDValueByTenderAndBid");
        }

        /// <summary>
        /// 获取系统切换的平台类型
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsPlatformType()
        {
            // An empty value gives the default.
            string val = GetAppSettingsKeyValue("PlatformType");
            // An empty or missing PlatformType falls back to the built-in default service type.
            return string.IsNullOrEmpty(val) ? "WELRITECService" : val;
        }

        #region 保存应用程序配置相关...
        /// <summary>
        /// 保存环境监测检查结果
        /// </summary>
        /// <param name="b"></param>
        public void SetAppSettingsEnviromentIsChecked(bool b)
        {
            // bool.ToString writes "True" or "False". This still round-trips because the getter
            // ignores case.
            SetAppSettingsKeyValue("EnviromentIsChecked", b.ToString());
        }

        /// <summary>
        /// 设置开标导航栏已提示过
        /// </summary>
        public void SetAppSettingsBidOpeningGuideShowed()
        {
            // This always writes "true". No setter here writes the guide back to false.
            SetAppSettingsKeyValue("BidOpeningGuide", "true");
        }

        /// <summary>
        /// 设置标书管理栏已提示过
        /// </summary>
        public void SetAppSettingsBidManagerGuideShowed()
        {
            // This always writes "true", so the guide is marked as shown for good.
            SetAppSettingsKeyValue("BidManagerGuide", "true");
        }

        /// <summary>
        /// 保存投标人选择的平台类型
        /// </summary>
        /// <param name="platform"></param>
        public void SetPlatformType(string platform)
        {
            // An empty platform string saved here reads back as the default platform.
            SetAppSettingsKeyValue("PlatformType", platform);
        }
        #endregion

        #region 获取是否允许开标
        /// <summary>   
        /// 获取是否允许开标
        /// </summary>
        /// <returns>开标或分析标 true;否则false</returns>
        public bool GetAppSettingsIsAllowBidOpening()
        {
            // A missing key returns "", which is safe to compare.
            string useRemoteAccessVal = GetAppSettingsKeyValue("IsAllowBidOpening");

            //开标或分析标 true;否则false
            return useRemoteAccessVal.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }
        #endregion

        #region 获取是否授权登录
        /// <summary>   
        /// 获取是否授权登录是否参照使用
        /// </summary>
        /// <returns>authorize true;否则false</returns>
        public bool GetAppSettingsIsCheckLicense()
        {
            // A missing key gives false.
            string useRemoteAccessVal = GetAppSettingsKeyValue("IsCheckLicense");

            // A missing key gives false.
            return useRemoteAccessVal.Equals("true", StringComparison.CurrentCultureIgnoreCase);

        }
        #endregion

        #region 获取是否使用配置的服务URL
        /// <summary>
        /// 获取是否使用配置的服务URL
        /// </summary>
        /// <returns>true使用配置的服务URL，覆盖组件中服务URL</returns>
        public bool GetAppSettingsUseConfigServiceUrl()
        {
            // The key name starts with a lower-case letter, unlike most keys, and the XPath match
            // is case-sensitive.
            string useRemoteAccessVal = GetAppSettingsKeyValue("useConfigServiceUrl");
            // A missing key gives false.
            return useRemoteAccessVal.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }
        #endregion

        #region 是否需要生成网上缴纳投标保证金信息相关数据
        /// <summary>
        /// 是否需要生成网上缴纳投标保证金信息相关数据
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsNeedCheckInvoice()
        {
            // A missing key gives false.
            return GetAppSettingsKeyValue("IsNeedCheckInvoice").Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }
        #endregion

        #region 获取水印类型
        /// <summary>
        /// 获取水印类型
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsWatermarkType()
        {
            // The raw text is returned.
            return GetAppSettingsKeyValue("WatermarkType");
        }
        #endregion

        #region 获取水印内容
        /// <summary>
        /// 获取水印内容
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsWatermarkContent()
        {
            // The raw text is returned.
            return GetAppSettingsKeyValue("WatermarkContent");
        }
        #endregion

        #region 获取登录方式

        /// <summary>
        /// 获取登录方式字符串类型的投标人登录方式转换为枚举类型
        /// </summary>
        /// <returns></returns>
        public LoginMode LoginModeStrToEnum(string loginMode)
        {
            // Null and empty both map to CA.
            if (string.IsNullOrEmpty(loginMode))
            {
                // Empty input and unrecognised text both map to CA. The comparison against the
                // enum names ignores case.
                return LoginMode.CA;
            }
            else if (LoginMode.CA.ToString().Equals(loginMode, StringComparison.CurrentCultureIgnoreCase))
            {
                return LoginMode.CA;
            }
            else if (LoginMode.Password.ToString().Equals(loginMode, StringComparison.CurrentCultureIgnoreCase))
            {
                // The Password mode is matched by its enum name, ignoring case.
                return LoginMode.Password;
            }
            else if (LoginMode.DCA.ToString().Equals(loginMode, StringComparison.CurrentCultureIgnoreCase))
            {
                // DCA is matched by its enum name, ignoring case.
                return LoginMode.DCA;
            }
            // Unrecognised text falls back to CA.
            return LoginMode.CA;
        }

        #endregion

        #region  获取系统名称--以下是一些无定义在XML配置文件中的数据
        /// <summary>
        /// 获取系统名称，该配置内容为登录工具显示的主标题
        /// 默认为 投标人工具
        /// </summary>
        /// <returns>获取系统名称字符串</returns>
        public string GetAppSettingsAppName()
        {
            // This is read during load to set the application name.
            string appName = this.GetAppSettingsKeyValue("AppName");
            if (!string.IsNullOrEmpty(appName))
            {
                // A non-empty configured AppName wins over the default.
                return appName;
            }
            // This default is also written into Application.ApplicationName at load time when
            // AppName is not set.
            return "投标管家";
        }

        /// <summary>
        /// 获取默认的服务器地址，确保最终的URL正确，必须已“\”或“/”结尾
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsServiceUrl()
        {
            // This is the fallback service URL.
            string val = this.GetAppSettingsKeyValue("ServiceUrl");
            if (!string.IsNullOrEmpty(val))
            {
                // The configured value is returned as it is. A trailing slash is not added here,
                // unlike CurrentServiceUrl.
                return val;
            }
            return "http://www.bidding-service.example";
        }

        /// <summary>
        /// 获取默认的服务器地址显示名称
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsServiceName()
        {
            // This is the display name for the default service.
            string val = this.GetAppSettingsKeyValue("ServiceName");
            if (!string.IsNullOrEmpty(val))
            {
                // A non-empty configured name always wins over the default.
                return val;
            }
            return "示范电子招标投标交易系统";
        }

        #endregion

        #region 是否开启开标直播
        /// <summary>
        /// 是否开启开标直播
        /// </summary>
        /// <returns></returns>
        public bool GetIsBidOpeningLive()
        {
            // A missing key gives false.
            return GetAppSettingsKeyValue("IsBidOpeningLive").Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }
        #endregion

        #region 通讯方式是否使用net35安全的socket编程
        /// <summary>
        /// 是否.net35安全方式实现socket
        /// </summary>
        /// <returns></returns>
        public bool GetIsNet35()
        {
            // A missing key gives false.
            return GetAppSettingsKeyValue("IsNet35").Equals("true", StringComparison.CurrentCultureIgnoreCase); ;
        }
        #endregion

        #region 获取应用程序配置指定KeyName的KeyValue通用方法
        /// <summary>
        /// 获取应用程序配置指定KeyName的KeyValue通用方法
        /// </summary>
        /// <param name="key">键名称</param>
        /// <returns>键对应的值</returns>
        public string GetAppSettingsKeyValue(string key)
        {
            string val = "";
            // The key is spliced straight into the XPath inside single quotes. A key containing an
            // apostrophe breaks the expression and makes SelectSingleNode throw. Every caller
            // passes a fixed literal.
            XmlNode node = xmlDocument.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']");
            if (node != null)
            {
                // This throws NullReferenceException when the add element exists but has no value
                // attribute. A missing add element returns "", never null. That is why callers can
                // chain .Equals or .Split without a null check.
                val = node.Attributes["value"].Value;
            }
            // Missing keys come back as the empty string. Getters that treat only "true" as on
            // therefore default to off, unless they supply their own default.
            return val;
        }
        #endregion

        #region 设置应用程序配置指定KeyName的KeyValue通用方法
        /// <summary>
        ///  设置应用程序配置指定KeyName的KeyValue通用方法
        /// </summary>
        /// <param name="key">键名称</param>
        ///  <param name="val">键对应的值</param>
        public bool SetAppSettingsKeyValue(string key, string val)
        {
            // The key is placed inside single quotes in the XPath.
            XmlNode node = xmlDocument.SelectSingleNode("/configuration/appSettings/add[@key='" + key + "']");
            if (node != null)
            {
                // Only an existing add element is updated. An unknown key is silently ignored, and
                // the method still returns true. The whole config file is rewritten on every
                // successful set.
                node.Attributes["value"].Value = val;
                // Each successful set saves immediately.
                this.SaveConfigFile();
            }
            // The result is always true, so callers cannot tell whether the key existed or was
            // saved.
            return true;
        }
        #endregion

        #region 获取招标信息相关配置

        /// <summary>
        /// 获取推送招标信息的时间
        /// </summary>
        /// <returns></returns>
        public string GetPushBiddingTime()
        {
            string pushBiddingTime = string.Empty;
            // The text is returned untrimmed.
            XmlNode xNode = xmlDocument.SelectSingleNode("/configuration/biddingOption/pushBiddingTime");
            if (xNode != null)
            {
                pushBiddingTime = xNode.InnerText;
            }
            // A missing element gives "".
            return pushBiddingTime;
        }

        /// <summary>
        /// 获取系统关键词
        /// </summary>
        /// <returns></returns>
        public string GetSystemKeywords()
        {
            string systemKeywords = string.Empty;
            // The text is returned untrimmed.
            XmlNode xNode = xmlDocument.SelectSingleNode("/configuration/biddingOption/systemKeywords");
            if (xNode != null)
            {
                systemKeywords = xNode.InnerText;
            }
            // A missing element gives "".
            return systemKeywords;
        }

        /// <summary>
        /// 获取公告类型选项
        /// </summary>
        /// <returns></returns>
        public string GetBulletinTypeOption()
        {
            string bulletinTypeOption = string.Empty;
            // The text is returned untrimmed.
            XmlNode xNode = xmlDocument.SelectSingleNode("/configuration/bulletinTypeOption");
            if (xNode != null)
            {
                bulletinTypeOption = xNode.InnerText;
            }
            // A missing element gives "".
            return bulletinTypeOption;
        }

        /// <summary>
        /// 获取招标方式配置
        /// </summary>
        /// <returns></returns>
        public string GettenderMethodStr()
        {
            string tenderMethod = string.Empty;
            // The text is returned untrimmed.
            XmlNode xNode = xmlDocument.SelectSingleNode("/configuration/tenderMethod");
            if (xNode != null)
            {
                tenderMethod = xNode.InnerText;
            }
            // A missing element gives "".
            return tenderMethod;
        }

        /// <summary>
        /// 拒绝邀请的版本
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsRefuseInvitationVersion()
        {
            // The raw text is returned.
            return this.GetAppSettingsKeyValue("RefuseInvitationVersion");
        }

        /// <summary>
        /// 是否显示邮寄费用
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsIsShowMailFee()
        {
            // The raw text is returned.
            return this.GetAppSettingsKeyValue("IsShowMailFee");
        }

        /// <summary>
        /// 是否区域企业
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsIsRegionEnterpris()
        {
            return this.GetAppSettingsKeyValue("IsRegionEnterpris");
        }

        /// <summary>
        /// 是否显示打开投标保函及导出明文标书
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsIsShowOBGAndPBidFile()
        {
            // This reads the long key IsShowOpenBidGuaranteeAndExportPlainBidFile.
            return this.GetAppSettingsKeyValue("IsShowOpenBidGuaranteeAndExportPlainBidFile");
        }

        /// <summary>
        /// 是否显示澄清
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsIsShowClarification()
        {
            // The raw text is returned.
            return this.GetAppSettingsKeyValue("IsShowClarification");
        }

        /// <summary>
        /// 是否显示放弃投标
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsIsShowGiveUpBid()
        {
            // The key is spelled "IsShowGiviUpBid" and must match the config file exactly.
            return this.GetAppSettingsKeyValue("IsShowGiviUpBid");
        }

        /// <summary>
        /// 是否显示虚拟账户信息
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsIsShowVirtualAccountInfo()
        {
            // The raw text is returned.
            return this.GetAppSettingsKeyValue("IsShowVirtualAccountInfo");
        }

        /// <summary>
        /// 是否保留Word文件
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsIsRetainWordFile()
        {
            // The raw text is returned.
            return this.GetAppSettingsKeyValue("IsRetainWordFile");
        }

        /// <summary>
        /// 获取匿名账户
        /// </summary>
        /// <returns></returns>
        public string GetAnonymousAccount()
        {
            string anonymousAccount = string.Empty;
            // The text is returned untrimmed.
            XmlNode xNode = xmlDocument.SelectSingleNode("/configuration/anonymousAccount");
            if (xNode != null)
            {
                anonymousAccount = xNode.InnerText;
            }
            // A missing element gives "", and the text is not trimmed.
            return anonymousAccount;
        }

        #endregion

        #region 获取服务URL

        /// <summary>
        /// 获取服务主地址
        /// </summary>
        /// <returns></returns>
        public string GetServiceUrl()
        {
            // The result always ends with a slash, unless the host is empty, in which case it is
            // "".
            return GetServiceMainUrl(serviceNodeName);
        }

        /// <summary>
        /// 获取登录服务地址
        /// </summary>
        /// <returns></returns>
        public string GetLoginServiceUrl()
        {
            // No separator is added because GetServiceUrl guarantees a trailing slash. The one
            // exception is an empty host, where it returns "" and this becomes a bare relative
            // name.
            return GetServiceUrl() + "LoginHttpService.do";
        }

        /// <summary>
        /// 获取投标服务地址
        /// </summary>
        /// <returns></returns>
        public string GetBidServiceUrl()
        {
            // This throws when bidUrl is missing or empty.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/bidUrl");
        }

        /// <summary>
        /// 获取开标服务地址
        /// </summary>
        /// <returns></returns>
        public string GetBidOpeningServiceUrl()
        {
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/bidOpeningUrl");
        }

        /// <summary>
        /// 获取拍卖服务地址
        /// </summary>
        /// <returns></returns>
        public string GetAuctionServiceUrl()
        {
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
        /// 获取基础服务地址
        /// </summary>
        /// <returns></returns>
        public string GetBaseServiceUrl()
        {
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/baseUrl");
        }

        /// <summary>
        /// 获取文件上传服务地址
        /// </summary>
        /// <returns></returns>
        public string GetUploadFileServiceUrl()
        {
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/uploadFileUrl");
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
        /// 获取开标直播地址1
        /// </summary>
        /// <returns></returns>
        public string GetbidOpeningLiveUrl1()
        {
            // This returns null when the value is missing, unlike the URL getters that throw.
            return GetServiceNodeValue(serviceNodeName, "httpWebRequest/bidOpeningLiveUrl1");
        }

        /// <summary>
        /// 获取开标直播地址2
        /// </summary>
        /// <returns></returns>
        public string GetbidOpeningLiveUrl2()
        {
            return GetServiceNodeValue(serviceNodeName, "httpWebRequest/bidOpeningLiveUrl2");
        }

        /// <summary>
        /// 获取CA注册地址
        /// </summary>
        /// <returns></returns>
        public string GetCARegister()
        {
            return GetServiceNodeValue(serviceNodeName, "httpWebRequest/caRegister");
        }

        /// <summary>
        /// 获取投标协议地址
        /// </summary>
        /// <returns></returns>
        public string GetbidAgreementUrl()
        {
            return GetServiceNodeValue(serviceNodeName, "httpWebRequest/bidAgreementUrl");
        }

        /// <summary>
        /// 获取联系我们地址
        /// </summary>
        /// <returns></returns>
        public string GetContactUsUrl()
        {
            return GetServiceNodeValue(serviceNodeName, "httpWebRequest/contactUsUrl");
        }

        /// <summary>
        /// 获取应用介绍地址
        /// </summary>
        /// <returns></returns>
        public string GetAppIntroduceUrl()
        {
            return GetServiceNodeValue(serviceNodeName, "httpWebRequest/appIntroduceUrl");
        }

        /// <summary>
        /// 获取服务节点下指定XPath的配置值，找不到时记录日志并返回null
        /// </summary>
        /// <param name="service">服务名称</param>
        /// <param name="xPath">XPath</param>
        /// <returns>配置值</returns>
        private string GetServiceNodeValue(string service, string xPath)
        {
            // This check is active only in Debug builds.
            System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(service), "服务标识（service）不应该为空");
            // This check is active only in Debug builds.
            System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(xPath), "xPath 不应该为空");

            // The service name is trimmed before it is put into the path.
            XmlNode serviceNode = xmlDocument.SelectSingleNode("/configuration/services/" + service.Trim());
            // serviceNode is not checked. A missing services/<service> element throws
            // NullReferenceException here instead of reaching the log-and-null path below.
            XmlNode xNode = serviceNode.SelectSingleNode(xPath);
            if (xNode != null)
            {
                // The text is not trimmed.
                string nodeValue = xNode.InnerText;
                if (!string.IsNullOrEmpty(nodeValue))
                {
                    // A single leading slash is stripped, so "/live" is returned as "live". These
                    // values are returned as they are and are not joined to the service base URL.
                    if (nodeValue.StartsWith(Path.AltDirectorySeparatorChar.ToString()))
                    {
                        nodeValue = nodeValue.Remove(0, 1);
                    }
                    return nodeValue;
                }
            }
            // Only the path is logged, not the service name, so the same message can come from any
            // service node.
            string errMsg = string.Format("没有找到[{0}]的配置信息", xPath);
            LogHelper.WriteLog(errMsg);
            // Unlike GetServiceUrlByXPath, a missing or empty value is logged and returned as
            // null, not thrown. Callers must handle null.
            return null;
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
        /// 获取招标信息地址
        /// </summary>
        /// <returns></returns>
        public string GetBiddingInfoUrl()
        {
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/biddingInfoUrl");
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
        /// 获取用户管理的类名
        /// </summary>
        /// <returns></returns>
        public string GetUserClassName()
        {
            // This reads the same userManagerUrl element as GetUserManagerUrl, but it returns the
            // raw text instead of joining it to the base URL.
            return GetClassName(serviceNodeName, "httpWebRequest/userManagerUrl");
        }

        /// <summary>
        /// 获取用户管理地址
        /// </summary>
        /// <returns></returns>
        public string GetUserManagerUrl()
        {
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/userManagerUrl");
        }

        /// <summary>
        /// 获取软件下载地址
        /// </summary>
        /// <returns></returns>
        public string GetSoftDownloadsUrl()
        {
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/softDownloadsUrl");
        }

        /// <summary>
        /// 获取上传用户Logo地址
        /// </summary>
        /// <returns></returns>
        public string GetUploadUserLogoUrl()
        {
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/uploadUserLogoUrl");
        }

        /// <summary>
        /// 获取项目服务地址
        /// </summary>
        /// <returns></returns>
        public string GetProjectServiceUrl()
        {
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/projectServiceUrl");
        }

        /// <summary>
        /// 获取通用文件服务地址
        /// </summary>
        /// <returns></returns>
        public string GetGeneralFileServiceUrl()
        {
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/generalFileUrl");
        }

        /// <summary>
        /// 获取公告服务地址
        /// </summary>
        /// <returns></returns>
        public string GetBulletinServiceUrl()
        {
            // This reads the same biddingInfoUrl element as GetBiddingInfoUrl, so the two always
            // return the same address.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/biddingInfoUrl");
        }

        /// <summary>
        /// 获取邀请服务地址
        /// </summary>
        /// <returns></returns>
        public string GetInvitationServiceUrl()
        {
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/invitationUrl");
        }

        /// <summary>
        /// 获取保函服务地址
        /// </summary>
        /// <returns></returns>
        public string GetInvoiceServiceUrl()
        {
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/invoiceUrl");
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

        /// <summary>
        /// 获取公告支付服务地址
        /// </summary>
        /// <returns></returns>
        public string GetPayBulletinServiceUrl()
        {
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/payBulletinInfoUrl");
        }

        /// <summary>
        /// 获取中标通知服务地址
        /// </summary>
        /// <returns></returns>
        public string GetBidNoticeServiceUrl()
        {
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/bidNoticeUrl");
        }

        /// <summary>
        /// 获取购买系统服务地址
        /// </summary>
        /// <returns></returns>
        public string GetPurchaseServiceUrl()
        {
            // Purchase URLs use the purchaseService node's host, unless CurrentServiceUrl is set.
            return GetServiceUrlByXPath(purchaseServiceNodeName, "httpWebRequest/purchaseUrl");
        }

        /// <summary>
        /// 获取购买系统文件上传地址
        /// </summary>
        /// <returns></returns>
        public string GetPurchaseUploadServiceUrl()
        {
            // This resolves against purchaseService, falling back to CurrentServiceUrl when that
            // is set.
            return GetServiceUrlByXPath(purchaseServiceNodeName, "httpWebRequest/uploadFileUrl");
        }

        /// <summary>
        /// 获取保函渠道
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsGetInvoiceChannel()
        {
            // A missing key gives "".
            string val = this.GetAppSettingsKeyValue("GetInvoiceChannel");
            // The raw value is returned, and a missing key gives "".
            return val;
        }

        /// <summary>
        /// 获取二次报价地址
        /// </summary>
        /// <returns></returns>
        public string GetsecondBidPriceUrl()
        {
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/secondBidPriceUrl");
        }

        /// <summary>
        /// 获取用户活动服务地址
        /// </summary>
        /// <returns></returns>
        public string GetUserActivetyServiceUrl()
        {
            // These tool URLs resolve against the toolService element. A non-empty
            // CurrentServiceUrl still overrides that element's host.
            return GetServiceUrlByXPath(toolServiceNodeName, "httpWebRequest/userActivityUrl");
        }

        /// <summary>
        /// 获取工具版本更新地址
        /// </summary>
        /// <returns></returns>
        public string GetToolVersionUpdateUrl()
        {
            // This throws when the element is missing, so callers of the update check must catch
            // it.
            return GetServiceUrlByXPath(toolServiceNodeName, "httpWebRequest/toolVersionUpdateUrl");
        }

        /// <summary>
        /// 获取公告订阅服务地址
        /// </summary>
        /// <returns></returns>
        public string GetBulletinSubscribeServiceUrl()
        {
            return GetServiceUrlByXPath(toolServiceNodeName, "httpWebRequest/bulletinSubscribeUrl");
        }

        /// <summary>
        /// 获取用户信息服务地址
        /// </summary>
        /// <returns></returns>
        public string GetUserInfoServiceUrl()
        {
            return GetServiceUrlByXPath(toolServiceNodeName, "httpWebRequest/userInfoUrl");
        }

        /// <summary>
        /// 获取VIP费用支付服务地址
        /// </summary>
        /// <returns></returns>
        public string GetPayVIPFeeServiceUrl()
        {
            // This throws when payVIPFeeUrl is absent.
            return GetServiceUrlByXPath(toolServiceNodeName, "httpWebRequest/payVIPFeeUrl");
        }

        #endregion

        #region 代理及服务地址配置

        /// <summary>
        /// 是否使用代理
        /// </summary>
        /// <returns>使用系统代理或自定义代理时返回true</returns>
        public bool IsUseProxy()
        {
            // Reading the proxy file opens and parses it from disk on every call. Nothing is
            // cached.
            Dictionary<string, string> proxyInfo = GetProxyInfo();
            // This stays null when the key is absent.
            string proxyTypeVal;
            // A missing key is not an error here.
            proxyInfo.TryGetValue(ProxyConst.KEY_PROXYTYPE, out proxyTypeVal);
            int proxyType = 0;
            // Failed parsing leaves 0.
            int.TryParse(proxyTypeVal, out proxyType);
            // Only types 1 (system proxy) and 2 (custom proxy) count as using a proxy. A missing
            // key leaves proxyTypeVal null, TryParse then yields 0, and the result is false. This
            // must stay in step with the branches in GetWebProxy.
            return proxyType == 1 || proxyType == 2;
        }

        /// <summary>
        /// 根据代理配置获取web代理
        /// </summary>
        /// <returns>web代理，未配置时返回null</returns>
        public IWebProxy GetWebProxy()
        {
            // Any failure gives null.
            try
            {
                Dictionary<string, string> proxyInfo = GetProxyInfo();
                // GetProxyInfo always returns a dictionary, never null, so this guard does not
                // fire. An empty dictionary reaches the indexer below instead.
                if (proxyInfo == null) return null;

                int proxyType = 0;
                // The indexer throws KeyNotFoundException when the proxy file has no type element.
                // The catch below turns that into a logged message and a null proxy, so a missing
                // type means no proxy. An unparsable type leaves proxyType at 0, which also means
                // no proxy.
                int.TryParse(proxyInfo[ProxyConst.KEY_PROXYTYPE], out proxyType);
                //1：使用系统代理
                if (proxyType == 1) return WebRequest.GetSystemWebProxy();
                //2：使用自定义代理
                if (proxyType == 2)
                {
                    // A new proxy object is built on every call.
                    WebProxy webProxy = new WebProxy();
                    // This throws when the host element is absent, which the catch handles.
                    string host = proxyInfo[ProxyConst.KEY_HOST];
                    host = host.Substring(0, host.Length - 1);
                    // The port text is used as given. A non-numeric port makes the Uri constructor
                    // throw, which the catch handles.
                    webProxy.Address = new Uri(host + ":" + proxyInfo[ProxyConst.KEY_PORT]);
                    // The credentials are always attached, even when the user name and password
                    // are empty.
                    webProxy.Credentials = new NetworkCredential(proxyInfo[ProxyConst.KEY_USERNAME], proxyInfo[ProxyConst.KEY_PASSWORD]);
                    // The custom proxy is returned with the credentials set.
                    return webProxy;
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged, so the stack trace is lost.
                LogHelper.WriteLog("没有初始化webProxy!" + ex.Message);
            }
            // null means a direct connection.
            return null;
        }

        /// <summary>
        /// 获取历史服务地址列表，文件不存在时创建空的地址列表文件
        /// </summary>
        /// <returns>服务地址列表</returns>
        public List<string> GetServiceAddressList()
        {
            // An empty list is returned when the file is new.
            List<string> addressList = new List<string>();
            // The address list file path comes from the proxy constants, not from the main config
            // document.
            if (File.Exists(ProxyConst.ADDRESS_LIST_FILE_PATH))
            {
                // External entity resolution is disabled for this separate file, as it is for the
                // main config document.
                XmlDocument addressDoc = new XmlDocument { XmlResolver = null };
                // A malformed file throws, and this method does not catch it.
                addressDoc.Load(ProxyConst.ADDRESS_LIST_FILE_PATH);
                XmlNamespaceManager nsManager = new XmlNamespaceManager(addressDoc.NameTable);
                // ChildNodes[1] assumes the XML declaration is node 0 and the root is node 1. A
                // file without a declaration, or with a comment before the root, reads the wrong
                // node's namespace and can find no addresses.
                nsManager.AddNamespace("MyNameSpace", addressDoc.ChildNodes[1].NamespaceURI);
                // The prefix is bound to the root's namespace.
                XmlNodeList addressNodes = addressDoc.SelectNodes("//MyNameSpace:address", nsManager);
                if (addressNodes != null && addressNodes.Count != 0)
                {
                    // Every address element is visited, even ones with empty text.
                    foreach (XmlNode addressNode in addressNodes)
                    {
                        // Empty address elements are skipped, and duplicates are kept in file
                        // order.
                        if (!string.IsNullOrEmpty(addressNode.InnerText))
                        {
                            // Duplicate addresses are not removed.
                            addressList.Add(addressNode.InnerText);
                        }
                    }
                }
            }
            else
            {
                // The file is first created empty and closed so that the handle is released. It is
                // then overwritten with a namespaced empty list, so the next read finds a root at
                // ChildNodes[1].
                File.Create(ProxyConst.ADDRESS_LIST_FILE_PATH).Close();
                string emptyListXml = "<?xml version='1.0' encoding='utf-8'?>\r\n<addressList xmlns='http://www.bidding-service.example'>\r\n</addressList>";
                XmlDocument addressDoc = new XmlDocument { XmlResolver = null };
                // LoadXml parses the fixed empty-list template.
                addressDoc.LoadXml(emptyListXml);
                // Save writes the namespaced empty list over the zero-byte file.
                addressDoc.Save(ProxyConst.ADDRESS_LIST_FILE_PATH);
            }
            // The list is in file order.
            return addressList;
        }

        /// <summary>
        /// 保存服务地址到历史地址列表，并标记为最近使用
        /// </summary>
        /// <param name="address">服务地址</param>
        /// <returns>保存成功返回true</returns>
        public bool SaveAddressList(string address)
        {
            // Any failure gives false.
            try
            {
                if (File.Exists(ProxyConst.ADDRESS_LIST_FILE_PATH))
                {
                    XmlDocument addressDoc = new XmlDocument { XmlResolver = null };
                    // A malformed file is caught below and gives false.
                    addressDoc.Load(ProxyConst.ADDRESS_LIST_FILE_PATH);
                    // This assumes the root is at ChildNodes[1], as in GetServiceAddressList.
                    string namespaceUri = addressDoc.ChildNodes[1].NamespaceURI;
                    XmlNamespaceManager nsManager = new XmlNamespaceManager(addressDoc.NameTable);
                    nsManager.AddNamespace("MyNameSpace", namespaceUri);
                    // Only address elements in the root's namespace are found.
                    XmlNodeList addressNodes = addressDoc.SelectNodes("//MyNameSpace:address", nsManager);

                    if (IsExitServiceAddress(addressNodes, address))
                    {
                        //地址已存在，只更新最近使用标记
                        foreach (XmlElement addressElement in addressNodes)
                        {
                            // Exactly one element ends with isLast set to true, unless the file
                            // holds duplicates of the address, in which case each copy is marked.
                            addressElement.SetAttribute("isLast", addressElement.InnerText == address ? "true" : "false");
                        }
                    }
                    else
                    {
                        // All existing entries are cleared of the most-recent flag.
                        foreach (XmlElement addressElement in addressNodes)
                        {
                            addressElement.SetAttribute("isLast", "false");
                        }
                        // The path is relative to the document node, so the root must be the
                        // namespaced addressList. Otherwise listNode is null, AppendChild throws,
                        // and the catch returns false.
                        XmlNode listNode = addressDoc.SelectSingleNode("MyNameSpace:addressList", nsManager);
                        // The new element uses the root namespace so that later reads find it.
                        XmlElement newAddress = addressDoc.CreateElement("address", namespaceUri);
                        // The newest address becomes the most recent entry.
                        newAddress.SetAttribute("isLast", "true");
                        // The address is stored exactly as given.
                        newAddress.InnerText = address;
                        // The new address is appended at the end, so the list stays in insertion
                        // order.
                        listNode.AppendChild(newAddress);
                    }
                    // The list file is rewritten even when only the isLast flags changed.
                    addressDoc.Save(ProxyConst.ADDRESS_LIST_FILE_PATH);
                }
                // When the list file does not exist, nothing is saved and the result is still
                // true. GetServiceAddressList is what creates the file.
                return true;
            }
            catch (Exception ex)
            {
                // Any failure is logged and reported as false.
                LogHelper.WriteLog("异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 获取系统配置文件中的服务地址
        /// </summary>
        /// <returns>服务地址</returns>
        public string GetSysConfigurationServiceHost()
        {
            // A missing file gives "".
            XmlDocument configDoc = new XmlDocument { XmlResolver = null };
            // This returns "" when the file is missing, but it throws when the file exists without
            // a service element.
            if (!File.Exists(ProxyConst.CONFIG_FILE_PATH))
            {
                return "";
            }
            // A malformed file throws to the caller.
            configDoc.Load(ProxyConst.CONFIG_FILE_PATH);
            // Only elements directly under services are matched.
            XmlNodeList serviceNodes = configDoc.SelectNodes("/configuration/services/service");
            // Only the first service element's host is read. It throws when there is no service
            // element or the host attribute is missing. This method has no try/catch, so the
            // exception reaches the caller.
            return serviceNodes[0].Attributes["host"].Value;
        }

        /// <summary>
        /// 地址列表中是否已存在指定地址
        /// </summary>
        /// <param name="xnl">地址节点列表</param>
        /// <param name="address">地址</param>
        /// <returns></returns>
        private bool IsExitServiceAddress(XmlNodeList xnl, string address)
        {
            foreach (XmlNode addressNode in xnl)
            {
                // The comparison is exact.
                if (addressNode.InnerText == address)
                {
                    // The first match ends the search.
                    return true;
                }
            }
            // An empty list always gives false.
            return false;
        }

        /// <summary>
        /// 保存服务地址到系统配置文件
        /// </summary>
        /// <param name="urlAddress">服务地址</param>
        /// <returns>保存成功返回true</returns>
        public bool SaveServiceAddress(string urlAddress)
        {
            // Any failure gives false.
            try
            {
                if (!File.Exists(ProxyConst.CONFIG_FILE_PATH))
                {
                    return false;
                }
                XmlDocument configDoc = new XmlDocument { XmlResolver = null };
                // The file is parsed with external entities disabled.
                configDoc.Load(ProxyConst.CONFIG_FILE_PATH);
                // An empty list is possible when no service element exists.
                XmlNodeList serviceNodes = configDoc.SelectNodes("/configuration/services/service");
                // SelectNodes returns an empty list, not null, when nothing matches. Zero services
                // therefore still saves the file and returns true.
                if (serviceNodes == null)
                {
                    return false;
                }
                // Every service element is updated.
                foreach (XmlNode serviceNode in serviceNodes)
                {
                    // Every service element gets the same host, and a service without a host
                    // attribute throws, which the catch turns into false. The in-memory
                    // xmlDocument is not refreshed, so this instance's URL getters keep the old
                    // host until the document is reloaded.
                    serviceNode.Attributes["host"].Value = urlAddress;
                }
                // The file is written once after all service hosts are updated.
                configDoc.Save(ProxyConst.CONFIG_FILE_PATH);
                return true;
            }
            catch (Exception ex)
            {
                // Any failure is logged and reported as false.
                LogHelper.WriteLog("异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 保存自动升级地址
        /// </summary>
        /// <param name="urlAddress">升级地址</param>
        /// <returns>保存成功返回true</returns>
        public bool SaveUpdateAddress(string urlAddress)
        {
            // Any failure gives false.
            try
            {
                if (!File.Exists(ProxyConst.UPDATE_FILE_PATH))
                {
                    return false;
                }
                XmlDocument updateDoc = new XmlDocument { XmlResolver = null };
                // This is the auto-update descriptor file.
                updateDoc.Load(ProxyConst.UPDATE_FILE_PATH);
                // A missing UpdateUrl element returns false here. UpdateAutomaticUpdateAddress
                // creates the element instead.
                XmlNode urlNode = updateDoc.SelectSingleNode("/Version/UpdateUrl");
                if (urlNode == null)
                {
                    // A missing element returns false without changing the file.
                    return false;
                }
                // The URL is written into a CDATA section when the element's first child already
                // is one. Otherwise a new CDATA section is appended after any existing children.
                // An existing plain text child is therefore kept ahead of the new section.
                XmlCDataSection cdata = urlNode.FirstChild as XmlCDataSection;
                if (cdata != null)
                {
                    // The existing CDATA text is replaced.
                    cdata.Value = urlAddress;
                }
                else
                {
                    // A new CDATA section is appended as a child.
                    urlNode.AppendChild(updateDoc.CreateCDataSection(urlAddress));
                }
                // The update file is saved immediately after the CDATA is written.
                updateDoc.Save(ProxyConst.UPDATE_FILE_PATH);
                return true;
            }
            catch (Exception ex)
            {
                // Any failure is logged and reported as false.
                LogHelper.WriteLog("异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 获取代理配置信息
        /// </summary>
        /// <returns>代理配置键值</returns>
        public Dictionary<string, string> GetProxyInfo()
        {
            // An empty dictionary is returned when the file is missing.
            Dictionary<string, string> proxyInfo = new Dictionary<string, string>();
            // The proxy settings come from their own file path, which is separate from the
            // document loaded into this instance.
            if (File.Exists(ProxyConst.CONFIG_FILE_PATH))
            {
                XmlDocument configDoc = new XmlDocument { XmlResolver = null };
                // A malformed file throws to the caller.
                configDoc.Load(ProxyConst.CONFIG_FILE_PATH);
                // A missing proxy element gives an empty result.
                XmlNode proxyNode = configDoc.SelectSingleNode("/configuration/proxy");
                // A missing proxy element or a missing file both give an empty dictionary, never
                // null.
                if (proxyNode == null) return proxyInfo;

                // This key order must match the one used in SaveProxyAddress.
                string[] keys = { ProxyConst.KEY_PROXYTYPE, ProxyConst.KEY_HOST, ProxyConst.KEY_PORT, ProxyConst.KEY_USERNAME, ProxyConst.KEY_PASSWORD };
                // Non-element children such as comments are skipped by the name test.
                foreach (XmlNode childNode in proxyNode.ChildNodes)
                {
                    foreach (string key in keys)
                    {
                        // Only the five known element names are collected. Any other element is
                        // ignored. A repeated element name makes Add throw ArgumentException, and
                        // no catch here handles it.
                        if (childNode.Name == key) proxyInfo.Add(key, childNode.InnerText);
                    }
                }
            }
            // The dictionary can hold any subset of the five keys.
            return proxyInfo;
        }

        /// <summary>
        /// 保存代理配置
        /// </summary>
        /// <returns>保存成功返回true</returns>
        public bool SaveProxyAddress(string type, string host, string port, string userName, string password)
        {
            // Any failure gives false.
            try
            {
                if (!File.Exists(ProxyConst.CONFIG_FILE_PATH))
                {
                    return false;
                }
                XmlDocument configDoc = new XmlDocument { XmlResolver = null };
                // A malformed file is caught below and gives false.
                configDoc.Load(ProxyConst.CONFIG_FILE_PATH);
                // A missing proxy element returns false.
                XmlNode proxyNode = configDoc.SelectSingleNode("/configuration/proxy");
                if (proxyNode == null)
                {
                    return false;
                }

                // keys and values are paired by index, so their orders must match.
                string[] keys = { ProxyConst.KEY_PROXYTYPE, ProxyConst.KEY_HOST, ProxyConst.KEY_PORT, ProxyConst.KEY_USERNAME, ProxyConst.KEY_PASSWORD };
                // values follows the same order as keys.
                string[] values = { type, host, port, userName, password };
                // Existing children are updated in place only when they already carry a CDATA
                // first child. A plain-text child makes cdata null, the assignment throws, and the
                // catch returns false. Keys absent from a non-empty proxy element are not added.
                if (proxyNode.ChildNodes.Count > 0)
                {
                    //已有代理节点，更新其中的值
                    foreach (XmlNode childNode in proxyNode.ChildNodes)
                    {
                        // Each child is compared against every key, so the order of children does
                        // not matter.
                        for (int i = 0; i < keys.Length; i++)
                        {
                            // Names are compared exactly, with case sensitivity.
                            if (childNode.Name == keys[i])
                            {
                                XmlCDataSection cdata = childNode.FirstChild as XmlCDataSection;
                                // Only the CDATA text is changed. The element itself and its
                                // position stay as they are.
                                cdata.Value = values[i];
                            }
                        }
                    }
                }
                else
                {
                    //没有代理节点，逐个创建
                    for (int i = 0; i < keys.Length; i++)
                    {
                        // The new elements are created without a namespace. They match
                        // GetProxyInfo only because it compares plain element names.
                        XmlElement element = configDoc.CreateElement(keys[i]);
                        // The values are stored as CDATA, so special characters need no escaping.
                        element.AppendChild(configDoc.CreateCDataSection(values[i]));
                        // The elements are appended in the fixed key order: type, host, port, user
                        // name and password.
                        proxyNode.AppendChild(element);
                    }
                }
                // The file is saved with the credentials stored as plain CDATA text.
                configDoc.Save(ProxyConst.CONFIG_FILE_PATH);
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, including a proxy child without CDATA, is logged and reported as
                // false.
                LogHelper.WriteLog("异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 更新自动升级服务器地址
        /// </summary>
        /// <param name="strNewFTPServerAddress">新的升级服务器地址</param>
        public void UpdateAutomaticUpdateAddress(string strNewFTPServerAddress)
        {
            // The file is loaded only after the guards pass.
            XmlDocument updateDoc = new XmlDocument { XmlResolver = null };
            if (!File.Exists(ProxyConst.UPDATE_FILE_PATH))
            {
                // A missing update file is logged and the method returns without an error.
                LogHelper.WriteLog("找不到制定的XML文件");
                return;
            }
            // An empty address is rejected before the file is parsed, so the file is left
            // unchanged.
            if (string.IsNullOrEmpty(strNewFTPServerAddress))
            {
                LogHelper.WriteLog("自动升级服务器地址不能为空");
                return;
            }

            // Load happens only after both guards pass.
            updateDoc.Load(ProxyConst.UPDATE_FILE_PATH);
            string scheme = strNewFTPServerAddress.Substring(0, strNewFTPServerAddress.IndexOf("//") + 2).ToLower();
            if (scheme != "http://" && scheme != "https://")
            {
                // The http scheme is prepended only when neither http nor https is present.
                strNewFTPServerAddress = "http://" + strNewFTPServerAddress;
            }

            // The element must be directly under the Version root.
            XmlNode urlNode = updateDoc.SelectSingleNode("/Version/UpdateUrl");
            if (urlNode == null)
            {
                // The new UpdateUrl element is created without a namespace and appended to the
                // document root. If the root is not Version, the next lookup of /Version/UpdateUrl
                // still fails.
                urlNode = updateDoc.CreateNode(XmlNodeType.Element, "UpdateUrl", "");
                // This throws when the document has no root element.
                updateDoc.DocumentElement.AppendChild(urlNode);
            }
            // Setting InnerText replaces any CDATA child with plain escaped text. This differs
            // from SaveUpdateAddress, which keeps the CDATA form.
            urlNode.InnerText = strNewFTPServerAddress;
            // The update file is saved immediately.
            updateDoc.Save(ProxyConst.UPDATE_FILE_PATH);
        }

        #endregion

        #region 获取应用程序URL等配置
        /// <summary>
        /// 获取应用程序URL等配置
        /// </summary>
        /// <param name="service">服务名称</param>
        /// <returns>服务URL</returns>
        private string GetServiceMainUrl(string service)
        {
            // This check is active only in Debug builds.
            System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(service), "服务标识（service）不应该为空");

            // The result stays empty when the host is blank.
            string fullUrl = string.Empty;

            // The service name is trimmed before lookup.
            XmlNode serviceNode = xmlDocument.SelectSingleNode("/configuration/services/" + service.Trim());

            // A missing service throws below.
            if (serviceNode != null)
            {
                // This throws NullReferenceException when the service element has no host
                // attribute. An empty host skips every step and returns "", which
                // GetLoginServiceUrl then turns into a bare relative name.
                if (serviceNode.Attributes["host"].Value != "")
                {
                    //1.取服务器地址
                    fullUrl = serviceNode.Attributes["host"].Value.Trim();
                    //2.如果配置了端口则加上
                    if (serviceNode.Attributes["port"] != null
                        && !string.IsNullOrEmpty(serviceNode.Attributes["port"].Value))
                    {
                        if (fullUrl[fullUrl.Length - 1] == Path.VolumeSeparatorChar /*冒号*/ || serviceNode.Attributes["port"].Value.Trim()[0] == Path.VolumeSeparatorChar
                            /*冒号*/)
                        {
                            // The value is appended without trimming, so spaces in the port
                            // attribute carry into the URL.
                            fullUrl += serviceNode.Attributes["port"].Value;
                        }
                        else
                        {
                            // The untrimmed port value is appended after the colon.
                            fullUrl = fullUrl + Path.VolumeSeparatorChar /*冒号*/ + serviceNode.Attributes["port"].Value;
                        }
                    }

                    if (!fullUrl.ToLower().StartsWith("http://") && !fullUrl.ToLower().StartsWith("https://"))
                    {
                        // A missing scheme defaults to plain http.
                        fullUrl = "http://" + fullUrl;
                    }

                    //.最后确保如果地址没有"/"则加上
                    if (!(fullUrl[fullUrl.Length - 1] == Path.AltDirectorySeparatorChar))
                    {
                        // The forward slash is added after the scheme so that path joins work.
                        fullUrl += Path.AltDirectorySeparatorChar;
                    }
                }
            }
            else
            {
                // The message names the missing service.
                string errMsg = string.Format("没有找到服务[{0}]的配置信息", service);
                // A missing service element throws. Every URL getter built on this method
                // therefore fails hard when the services section lacks the node.
                throw new Exception(errMsg);
            }
            // The result is "" when the host attribute is empty.
            return fullUrl;
        }

        /// <summary>
        /// 获取应用程序URL等配置
        /// </summary>
        /// <param name="service">服务名称</param>
        /// <param name="xPath">XPath</param>
        /// <returns>服务URL</returns>
        private string GetServiceUrlByXPath(string service, string xPath)
        {
            // This check is active only in Debug builds.
            System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(service), "服务标识（service）不应该为空");
            // This check is active only in Debug builds.
            System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(xPath), "xPath 不应该为空");

            // The base URL is always computed first, even when CurrentServiceUrl overrides it. A
            // missing service element therefore throws here before the override is considered.
            string fullUrl = GetServiceMainUrl(service);
            // A non-empty CurrentServiceUrl wins over the configured host and port. Its setter
            // guarantees a trailing slash, so relative paths still join cleanly.
            if (!string.IsNullOrEmpty(CurrentServiceUrl))
                fullUrl = this.CurrentServiceUrl;

            //获取其他URL
            XmlNode serviceNode = xmlDocument.SelectSingleNode("/configuration/services/" + service.Trim());
            // The service node was already proven to exist by GetServiceMainUrl above, so it is
            // not null here.
            XmlNode xNode = serviceNode.SelectSingleNode(xPath);
            // A missing element throws below.
            if (xNode != null)
            {
                // The text is not trimmed, so leading spaces defeat the "http" test.
                string url = xNode.InnerText;
                if (!string.IsNullOrEmpty(url))
                {
                    // Any value starting with "http", including "https", is treated as absolute
                    // and returned without the base URL or the override.
                    if (url.StartsWith("http"))
                        return url;
                    else if (url.StartsWith(Path.AltDirectorySeparatorChar.ToString()))
                    {
                        url = url.Remove(0, 1);
                    }

                    // The base URL already ends with a slash, so the relative path joins directly.
                    return fullUrl + url;
                }
            }
            // Only the path appears in the message, not the service name.
            string errMsg = string.Format("没有找到[{0}]的配置信息", xPath);
            // An empty or missing path throws. This differs from GetServiceNodeValue, which
            // returns null for the same case.
            throw new Exception(errMsg);
        }
        /// <summary>
        /// 根据xpath获取配置服务的class方法
        /// </summary>
        /// <returns></returns>
        private string GetClassName(string service, string xPath)
        {
            // This check is active only in Debug builds.
            System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(service), "服务标识（service）不应该为空");
            // This check is active only in Debug builds.
            System.Diagnostics.Debug.Assert(!string.IsNullOrEmpty(xPath), "xPath 不应该为空");


            //获取其他URL
            XmlNode serviceNode = xmlDocument.SelectSingleNode("/configuration/services/" + service.Trim());
            // No prior call proves the service node exists, so a missing service element throws
            // NullReferenceException here rather than the descriptive exception below.
            XmlNode xNode = serviceNode.SelectSingleNode(xPath);
            if (xNode != null)
            {
                // The text is not trimmed.
                string className = xNode.InnerText;
                if (!string.IsNullOrEmpty(className))
                {
                    // Only one leading slash is stripped, and an absolute value is returned
                    // unchanged.
                    if (className.StartsWith(Path.AltDirectorySeparatorChar.ToString()))
                    {
                        className = className.Remove(0, 1);
                    }
                    // The text is returned without joining it to any base URL.
                    return className;
                }
            }
            string errMsg = string.Format("没有找到[{0}]的配置信息", xPath);
            // A missing class name throws.
            throw new Exception(errMsg);
        }
        #endregion

        #region 获取项目管理配置信息
        /// <summary>
        /// 获取项目管理配置信息，默认项目查询时间范围
        /// </summary>
        /// <returns></returns>
        public int GetMyProjectDayScope()
        {
            string myProjectDayScope = "";
            // This is a top-level element, not an appSettings key.
            XmlNode NodeMyProjectDayScope = xmlDocument.SelectSingleNode("/configuration/PrjManagerOption/dayScope");
            if (NodeMyProjectDayScope != null)
            {
                // The text is not trimmed before it is parsed.
                myProjectDayScope = NodeMyProjectDayScope.InnerText;
            }

            // The default scope is 90 days.
            if (string.IsNullOrEmpty(myProjectDayScope)) myProjectDayScope = "90";
            // Non-numeric text throws FormatException. Whitespace-only text is not treated as
            // empty and also throws.
            return int.Parse(myProjectDayScope);
        }
        #endregion



        #region 是否显示 开标限价
        /// <summary>
        /// 是否显示 开标限价
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsShowBidOpeningLimitPrice()
        {
            // TryParse ignores case and surrounding spaces.
            string val = this.GetAppSettingsKeyValue("IsShowBidOpeningLimitPrice");
            bool isShow = false;
            // A missing key or unparsable text gives false.
            bool.TryParse(val, out isShow);
            return isShow;
        }

        #endregion

        #region 是否显示 操作注意事项
        /// <summary>
        /// 是否显示 操作注意事项
        /// </summary>
        /// <returns></returns>
        public bool GetApplyIsShowAnnotation()
        {
            // A missing key gives false.
            string val = this.GetAppSettingsKeyValue("IsShowApplyAnnotation");
            if (!string.IsNullOrEmpty(val))
            {
                // Only a value equal to "true", ignoring case, enables the annotation.
                if (val.ToLower() == "true")
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region 需要替换的语言
        /// <summary>
        /// 需要替换的语言
        /// </summary>
        /// <returns></returns>
        public string GetLanguage()
        {
            // A missing key gives "".
            string val = this.GetAppSettingsKeyValue("Language");
            if (!string.IsNullOrEmpty(val))
            {
                return val;
            }
            // A non-empty value is returned, otherwise "". The two paths differ only in the source
            // of the empty string.
            return "";
        }
        #endregion

        #region 是否可以第二次提交标书
        /// <summary>
        /// 是否可以第二次提交标书
        /// </summary>
        /// <returns></returns>
        public string GetIsTenderTurnNego()
        {
            // A missing key gives "".
            string val = this.GetAppSettingsKeyValue("IsTenderTurnNego");
            if (!string.IsNullOrEmpty(val))
            {
                return val;
            }
            // A missing key gives "".
            return "";
        }

        /// <summary>
        /// 是否显示开标记录是否回显对应的评标标准的值
        /// </summary>
        /// <returns></returns>
        public string GetIsShowOfferToRemind()
        {
            // A missing key gives "".
            string val = this.GetAppSettingsKeyValue("IsShowOfferToRemind");
            if (!string.IsNullOrEmpty(val))
            {
                return val;
            }
            // A missing key gives "".
            return "";
        }
        #endregion

        #region 报价单位
        /// <summary>
        /// 报价单位
        /// </summary>
        /// <returns></returns>
        public string GetPriceUnit()
        {
            string val = this.GetAppSettingsKeyValue("PriceUnit");
            // A missing key gives "".
            return val;
        }
        #endregion
        #region 投标费用缴纳方式
        /// <summary>
        /// 投标费用缴纳方式
        /// </summary>
        /// <returns></returns>
        public string GetBidFeeBuyType()
        {
            string val = this.GetAppSettingsKeyValue("BidFeeBuyType");
            // A missing key gives "".
            return val;
        }
        #endregion
        /// <summary>
        /// 是否显示金额提示
        /// </summary>
        /// <returns></returns>
        public bool GetIsShowAmountReminder()
        {
            string val = this.GetAppSettingsKeyValue("IsShowAmountReminder");
            // The empty check duplicates what Equals already ensures, because "" never equals
            // "true".
            return !string.IsNullOrEmpty(val) && val.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        public bool GetIsSelectZP()
        {
            string val = this.GetAppSettingsKeyValue("IsSelectZP");
            // Only "true", ignoring case, enables the flag. The key getter never returns null.
            return !string.IsNullOrEmpty(val) && val.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// 系统默认的多价格输入框单元格接受的最大字符数
        /// </summary>
        /// <returns></returns>
        public int GetMutilPriceCellMaxLength()
        {
            int num = 0;
            string val = this.GetAppSettingsKeyValue("MutilPriceCellMaxLength");
            if (!string.IsNullOrEmpty(val))
            {
                // Any integer that parses is returned, including zero or a negative number. Text
                // that does not parse falls back to 500, the same as a missing key.
                if (int.TryParse(val,out num))
                {
                    return num;
                }
                else
                {
                    // Unparsable text gives 500.
                    return 500;
                }
            }
            // A missing key gives 500.
            return 500;
        }


        /// <summary>
        /// 是否允许本地时间与服务器时间存在差值
        /// </summary>
        /// <returns></returns>
        public string GetAllowDValueBetweenLocalAndServerTime()
        {
            // A missing key gives "".
            string val = this.GetAppSettingsKeyValue("AllowDValueBetweenLocalAndServerTime");
            if (!string.IsNullOrEmpty(val))
            {
                return val;
            }
            // A missing key gives "".
            return "";
        }

        /// <summary>
        /// 登录时获取用户类型
        /// </summary>
        /// <returns></returns>
        public string GetLoginUserType()
        {
            // A missing key gives "".
            string val = this.GetAppSettingsKeyValue("LoginUserType");
            if (!string.IsNullOrEmpty(val))
            {
                return val;
            }
            // A missing key gives "".
            return "";
        }

        public bool GetAppSettingsIsCurrencySelect()
        {
            string val = this.GetAppSettingsKeyValue("IsCurrencySelect");
            if (!string.IsNullOrEmpty(val))
            {
                // Only "true", ignoring case, gives true. Any other text gives false.
                return val.ToLower() == "true" ? true : false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 缴纳保证金邮费选项是否必须勾选
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsMustPayBond()
        {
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
            // A missing key gives false.
            return !string.IsNullOrEmpty(val) && val.Equals("true", StringComparison.CurrentCultureIgnoreCase);

        }

        public string GetSelectedCAId()
        {
            //CA证书选择时的默认项
            string noCAId = this.GetAppSettingsKeyValue("NoCAId");
            // An empty value means no default certificate is selected.
            if (string.IsNullOrEmpty(noCAId))
            {
                // A missing key gives "". This assignment only restates that.
                noCAId = "";
            }
            return noCAId;
        }

        public string GetNoCATenderMethods()
        {
            // A missing key gives "".
            string noCATenderMethods = this.GetAppSettingsKeyValue("NoCATenderMethods");
            // A missing key gives "". This assignment only restates that.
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
            // A missing key returns "", so the result is false.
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
            // A missing key falls back to "01".
            string val = this.GetAppSettingsKeyValue("ClarifyQuestionsType");
            if (string.IsNullOrEmpty(val))
            {
                // "01" is the default when the key is missing or empty.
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
            // The value is lower-cased before comparing.
            string val = this.GetAppSettingsKeyValue("IsClarifyReceipt");
            if (!string.IsNullOrEmpty(val))
            {
                // A missing key and any value other than "true" both give false.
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
            // The key starts with a lower-case letter, and the match is case-sensitive.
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
            // A missing key gives false.
            return !string.IsNullOrEmpty(val) && val.Equals("true", StringComparison.CurrentCultureIgnoreCase);
        }
        /// <summary>
        /// 开启视频会议功能
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsVideoConferencing()
        {
            // The value is lower-cased before comparing.
            string val = this.GetAppSettingsKeyValue("IsVideoConferencing");
            if (!string.IsNullOrEmpty(val))
            {
                // The value is lower-cased before comparing, so any capitalisation of "true"
                // enables the feature.
                if (val.ToLower() == "true")
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 获取投标人工具的工作路径
        /// </summary>
        /// <returns></returns>
        public string GetWorkPath()
        {
            //记录路径
            string workPath = "";
            //改变
            string commonApplicationData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
            // The folder name must match the one used by the other work-path methods.
            string torvomexDir = System.IO.Path.Combine(commonApplicationData, "WELRITECData");
            // The override file is read only when it exists. Its path is used only if the folder
            // still exists. Otherwise resolution falls through to the XML value, then to the
            // Documents folder, then to a drive scan.
            if (System.IO.File.Exists(Path.Combine(torvomexDir, "TorvoMexFilePath.txt")))
            {
                // The override file's last line wins.
                workPath = GetChangedWorkPath();
                if (!string.IsNullOrEmpty(workPath) && Directory.Exists(workPath))
                {
                    // A valid override path is returned without being saved again.
                    return workPath;
                }
            }

            //从XML配置文件中读取
            XmlNode xNode = xmlDocument.SelectSingleNode("/configuration/workPath");
            // Empty text is ignored.
            if (xNode != null && !string.IsNullOrEmpty(xNode.InnerText))
            {
                workPath = xNode.InnerText;
            }

            //放在“我的文档”下
            if (string.IsNullOrEmpty(workPath))
            {
                //获取 "我的文档" 目录
                workPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "TorvoMexFile");
            }

            // This also covers a configured path that was deleted.
            if (!Directory.Exists(workPath))
            {
                // Once the chosen folder is found to be missing, a fallback drive path always
                // replaces it, even when it came from the config or from Documents.
                workPath = "";
                //放在第一个可见控制器
                DriveInfo[] drives = DriveInfo.GetDrives();
                // Index 0 is skipped so that the first fixed drive after the first listed drive is
                // chosen. Only when no later fixed drive exists does the first listed drive of any
                // type get used.
                for (int i = 0; i < drives.Length; i++)
                {
                    // The first listed drive is skipped.
                    if (i > 0)
                    {
                        // Only fixed drives are considered.
                        if (drives[i].DriveType.Equals(DriveType.Fixed))
                        {
                            // drives[i].Name already ends with a backslash, such as "D:\", so the
                            // result has a doubled separator, such as "D:\\guoxinfile". Windows
                            // path APIs accept this.
                            workPath = drives[i].Name + "\\guoxinfile";
                            // The loop stops at the first fixed drive found after index 0.
                            break;
                        }
                    }
                }
                // With no drives at all, workPath stays "". Then SaveWorkPath, the override file
                // and CreateDirectory("") all receive an empty path, and CreateDirectory throws
                // ArgumentException.
                if (workPath == "" && drives.Length > 0)
                {
                    // The first listed drive is used only as a last resort, whatever its type.
                    workPath = drives[0].Name + "\\guoxinfile";
                }

                // The fallback is saved to both the XML file and the override file before the
                // folder is created. A later CreateDirectory failure still leaves the new path
                // recorded.
                this.SaveWorkPath(workPath);
                this.SaveChangedWorkPathToFile(workPath);
                // The folder is created only on the fallback path. An existing configured folder
                // is returned unchanged.
                if (!Directory.Exists(workPath))
                {
                    Directory.CreateDirectory(workPath);
                }
            }

            // The returned path may still be missing on disk when it came straight from the
            // override file or the config, because the folder is only created on the fallback
            // path.
            return workPath;
        }

        /// <summary>
        /// 读取修改后的工作路径
        /// </summary>
        /// <returns></returns>
        public string GetChangedWorkPath()
        {
            // The folder name must match the other work-path methods.
            string commonApplicationData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
            // The shared folder is under CommonApplicationData, so the override applies to every
            // user of the machine.
            string torvomexDir = System.IO.Path.Combine(commonApplicationData, "WELRITECData");
            // This file name must match the one used in GetWorkPath and SaveChangedWorkPathToFile.
            string fileName = System.IO.Path.Combine(torvomexDir, "TorvoMexFilePath.txt");
            string readWorkPath = "";

            try
            {
                // A missing file gives "".
                if (System.IO.File.Exists(fileName))
                {
                    string str;
                    // The file is read with the default encoding.
                    using (System.IO.StreamReader sw = new System.IO.StreamReader(fileName))
                    {
                        // Every line is read and only the last one is kept. An empty trailing line
                        // is not returned by ReadLine, so a final newline does not blank the path.
                        while ((str = sw.ReadLine()) != null)
                        {
                            readWorkPath = str;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Read errors are logged and swallowed, and the method returns "". GetWorkPath
                // then falls back to the XML setting.
                Comm.Library.LogHelper.WriteLog("读取修改后路径出错", ex);
            }

            // An empty result means no override is in effect.
            return readWorkPath;
        }

        /// <summary>
        /// 是否保存了修改后的工作路径  
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsSaveWorkPathChange()
        {
            // The value is read fresh on every call.
            string val = this.GetAppSettingsKeyValue("IsSaveWorkPathChange");
            bool isSave = false;
            // TryParse leaves false for a missing or invalid value, so the override file is not
            // written by default.
            bool.TryParse(val, out isSave);
            return isSave;
        }

        /// <summary>
        /// 保存修改后的工作路径到文件
        /// </summary>
        /// <param name="changedWrokPath"></param>
        public void SaveChangedWorkPathToFile(string changedWrokPath)
        {
            // The override file is written only when IsSaveWorkPathChange parses as true.
            // Otherwise GetWorkPath keeps reading any older file already present.
            if (GetAppSettingsIsSaveWorkPathChange())
            {
                try
                {
                    // The folder is shared by all users of the machine.
                    string commonApplicationData = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
                    string torvomexDir = System.IO.Path.Combine(commonApplicationData, "WELRITECData");

                    // The directory is created if it is missing.
                    if (!System.IO.Directory.Exists(torvomexDir))
                    {
                        // The shared data folder is created on first save.
                        System.IO.Directory.CreateDirectory(torvomexDir);
                    }

                    //创建地址文件
                    using (StreamWriter sw = new StreamWriter(Path.Combine(torvomexDir, "TorvoMexFilePath.txt"), false))
                    {
                        // Only the path is written, without a newline.
                        sw.Write(changedWrokPath);
                        // Close is redundant inside the using block, which disposes the writer
                        // anyway.
                        sw.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Write failures are logged and ignored.
                    Comm.Library.LogHelper.WriteLog("保存修改后工作路径出错", ex);
                }
            }
        }

        /// <summary>
        /// 获取制作标书中视频会议URL
        /// </summary>
        /// <returns></returns>
        public string GetVideoConferenceUrl()
        {
            // This fails with an exception when videoConferenceUrl is not configured.
            return GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/videoConferenceUrl");
        }

        /// <summary>
        /// 是否使用二维码登录
        /// </summary>
        /// <returns></returns>
        public bool GetIsUserQRCode()
        {
            // A missing key gives false.
            string useRemoteAccessVal = GetAppSettingsKeyValue("IsUserQRCode");
            if (!string.IsNullOrEmpty(useRemoteAccessVal))
            {
                // The comparison lower-cases the value first, so "TRUE" counts as on.
                if (useRemoteAccessVal.ToLower() == "true") return true;
            }
            return false;
        }

        /// <summary>
        /// 二维码配置成开，CA证书登录显示该选项
        /// </summary>
        /// <returns></returns>
        public string GetIsCertScanLogin()
        {
            // The key starts with a lower-case letter, and XPath matching of it is case-sensitive.
            string val = this.GetAppSettingsKeyValue("isCertScanLogin");
            if (!string.IsNullOrEmpty(val))
            {
                return val;
            }
            return "";
        }

        /// <summary>
        /// 获取平台的Ca类型
        /// </summary>
        /// <returns></returns>
        public string GetPlatformCaType()
        {
            //投标人专有的配置文件无效
            string platformCaType = "";
            // The lookup reads a top-level element rather than an appSettings key, so it cannot be
            // set through SetAppSettingsKeyValue.
            XmlNode nodeTenderMethod = xmlDocument.SelectSingleNode("/configuration/platformCaType");
            if (nodeTenderMethod != null &&
                !string.IsNullOrEmpty(nodeTenderMethod.InnerText))
            {
                platformCaType = nodeTenderMethod.InnerText;
            }

            // An empty or missing element gives "".
            return platformCaType;
        }
        /// <summary>
        /// 获取平台的PDF类型
        /// </summary>
        /// <returns></returns>
        public string GetPlatformPDFType()
        {
            //投标人专有的配置文件无效
            string platformCaType = "";
            // A missing element gives "".
            XmlNode nodeTenderMethod = xmlDocument.SelectSingleNode("/configuration/platformPDFType");
            if (nodeTenderMethod != null &&
                !string.IsNullOrEmpty(nodeTenderMethod.InnerText))
            {
                platformCaType = nodeTenderMethod.InnerText;
            }

            // An empty or missing element gives "".
            return platformCaType;
        }
        /// <summary>
        /// 获取二维码的Ca类型
        /// </summary>
        /// <returns></returns>
        public string GetQRCodeCaType()
        {
            //投标人专有的配置文件无效
            string platformCaType = "";
            // A missing element gives "".
            XmlNode nodeTenderMethod = xmlDocument.SelectSingleNode("/configuration/QRCodeCaType");
            if (nodeTenderMethod != null &&
                !string.IsNullOrEmpty(nodeTenderMethod.InnerText))
            {
                platformCaType = nodeTenderMethod.InnerText;
            }

            // An empty or missing element gives "".
            return platformCaType;
        }

        /// <summary>
        /// 获取二维码的PDF类型
        /// </summary>
        /// <returns></returns>
        public string GetQRCodePDFType()
        {
            //投标人专有的配置文件无效
            string platformCaType = "";
            // A missing element gives "".
            XmlNode nodeTenderMethod = xmlDocument.SelectSingleNode("/configuration/QRCodePDFType");
            if (nodeTenderMethod != null &&
                !string.IsNullOrEmpty(nodeTenderMethod.InnerText))
            {
                platformCaType = nodeTenderMethod.InnerText;
            }

            // An empty or missing element gives "".
            return platformCaType;
        }

        /// <summary>
        /// 环境监测中是否需要使用以下证书认证功能 ：0：不使用；1：使用
        /// </summary>
        /// <returns></returns>
        public string GetIsCertAuthentication()
        {
            // The raw text is returned.
            string val = this.GetAppSettingsKeyValue("IsCertAuthentication");
            if (!string.IsNullOrEmpty(val))
            {
                return val;
            }
            // A missing key gives "". Per the summary, the expected values are "0" or "1".
            return "";
        }
        
        #endregion

        #endregion
    }
}
