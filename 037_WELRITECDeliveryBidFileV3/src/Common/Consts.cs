/*
 * Holds process-wide state for the bid delivery tool and a reader for its own config file. The
 * public static fields and properties carry login credentials, tokens, the bid edit folder, stage
 * identifiers and encryption method codes, all shared by every caller in the process. Constant and
 * read-only file names are used to find the XML files inside that folder. A lazily created
 * singleton owns a GetConfigFile reader for Config\WELRITEC.DeliveryBidFileV3.config beside the
 * assembly, and the instance readers return app-setting values through it. Several of those
 * readers log any exception and return an empty string. The class also caches a LangHelper and
 * computes lowercase hex MD5 signatures.
 */
using System;
using System.Text;
using WELRITEC.BaseModel;
using WELRITEC.GetProjectConfigFile;
using System.IO;
using WELRITEC.BaseLibrary;
using System.Security.Cryptography;
using System.Reflection;
using Comm.Library.Log;
using WELRITEC.Internationalized;

namespace WELRITEC.DeliveryBidFileV3.Common
{
    /// <summary>
    /// 常量
    /// </summary>
    public class Consts
    {
        #region 公共配置项
        /// <summary>
        /// 当前登录用户名
        /// </summary>
        public static string UserName = "";

        /// <summary>
        /// 密码
        /// </summary>
        public static string Password = "";

        /// <summary>
        /// Starts empty. Because it is public static, one value is shared by every reader in the
        /// process.
        /// </summary>
        public static string AccessToken = "";

        /// <summary>
        /// 标书制作工具临时存放路径
        /// </summary>
        public static string BidEditPath = "";

        #endregion

        #region "配置属性"
        /// <summary>
        /// Stays null until something assigns it, so readers must handle null.
        /// </summary>
        public static DeliveryBidStartParaInfo StartParaInfo = null;

        /// <summary>
        /// 启动参数名称
        /// </summary>
        public static string deliveryBidStartParaName = "deliveryBidStartPara";
        #endregion

        #region  "固定属性"

        /// <summary>
        /// DocProps的XML中的属性配置
        /// </summary>
        public const string DocPropsFileName = "DocProps.xml";

        /// <summary>
        /// BidPrice.xml的XML中的属性配置
        /// </summary>
        public const string BidPriceFileName = "BidPrice.xml";

        /// <summary>
        /// BidAppendix.xml的XML中的属性配置
        /// </summary>
        public const string BidAppendixIndexFileName = "BidAppendix.xml";

        /// <summary>
        /// 标书的XML中的属性配置文件名称
        /// </summary>
        public const string EQTenderDocumentXmlName = "EQBidFileIndex.xml";

        /// <summary>
        /// TenderStruct.xml文件名
        /// </summary>
        public const string TenderStructXmlName = "TenderStruct.xml";
        /// <summary>
        /// TenderStruct.xml的根节点
        /// </summary>
        public const string TenderStructXmlRootName = "chapterList";
        #endregion

        //标书创建的时候服务器的解密方式
        public static string decMethod;

        //单位内部签收加密方式
        public static string roundID;

        //标书加密方式--扫码加密 or CA 加密
        public static string tenderMethod;

        /// <summary>
        /// Filled by GetLangHelperInstance on its first call and reused after that.
        /// </summary>
        private static LangHelper langHelper;

        //机构类型
        public static string CaOrgType;

        /// <summary>
        /// 平台code
        /// </summary>
        public static string PlatformCode;

        /// <summary>
        /// The singleton holds the only Consts object, so this is in effect the single config
        /// reader. NewConfigFileClass replaces it.
        /// </summary>
        private GetConfigFile getConfigFile;

        /// <summary>
        /// 构造方法私有化
        /// </summary>
        Consts()
        {
            // The reader is built here, so the instance methods can use getConfigFile as soon as
            // Instance returns.
            NewConfigFileClass();
        }

        /// <summary>
        /// 重新new GetConfigFile实例化类
        /// </summary>
        public void NewConfigFileClass()
        {
            // The path is built from the folder of the assembly file, not the working directory.
            // For example, an assembly in C:\Tool gives
            // C:\Tool\Config\WELRITEC.DeliveryBidFileV3.config. Calling this again swaps in a new
            // reader for the same file.
            getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(
                    GetType().Assembly.Location), "Config\\WELRITEC.DeliveryBidFileV3.config"));
        }

        /// <summary>
        /// 是否需要服务端解密
        /// </summary>
        /// <returns></returns>
        public static bool IsBidFileServerDecryption()
        {
            // Returns true only when decMethod is exactly "01" (EncryptBySweepCode). A null or
            // empty value, "00" or any other string gives false.
            return !string.IsNullOrEmpty(decMethod) && decMethod == EncryptBySweepCode;
        }


        /// <summary>
        /// 获取多语言帮助工具
        /// </summary>
        /// <returns></returns>
        public static LangHelper GetLangHelperInstance()
        {
            string langName = (SettingConfig.SystemConfigManager().GetLanguage());
            // Creates the LangHelper once, with a fixed resource name. Later calls return the same
            // object whatever the current language setting is.
            if (langHelper == null)
                langHelper = new LangHelper("WELRITEC.DeliveryBidFileV3");
            return langHelper;
        }

        #region"配置属性"

        /// <summary>
        /// 投标方式 E：电子 P：纸质
        /// </summary>
        public static string BidType { get; set; }

        /// <summary>
        /// 本次标段的标段ID
        /// </summary>
        public static string StageId { get; set; }

        /// <summary>
        /// 标文件结构化树结点的Xml文件名
        /// </summary>
        public static string BidFileIndexTreeFileName
        {
            // Fixed name with no setter, so it cannot be changed at run time.
            get { return "BidFileIndexTree.xml"; }
        }

        /// <summary>
        /// 标书关系Id
        /// </summary>
        public static string BidFileRelationId { get; set; }

        /// <summary>
        /// 招标阶段  1:资审;3:投标标
        /// </summary>
        public static string StageType { get; set; }

        /// <summary>
        /// 手机号
        /// </summary>
        public static string MobilePhone { get; set; }


        #endregion

        /// <summary>
        /// 读取投标工具的使用剩余天数提示的方式（默认倒计时）
        /// </summary>
        /// <returns></returns>
        public static string GetBidRemainerType()
        {
            // This static method goes through Instance, so its first call creates the singleton
            // and its config reader. It has no try/catch, so any exception from the reader reaches
            // the caller.
            return Instance.getConfigFile.GetAppSettingsKeyValue("bidRemainerType");
        }
        /// <summary>
        /// 投标信封存储的本地文件名
        /// </summary>
        public static string BidEnvelopeFileName
        {
            get { return "BidEnvelop.xml"; }
        }

        /// <summary>
        /// 使用扫码加密
        /// </summary>
        public static string EncryptBySweepCode
        {
            // This code is compared with decMethod in IsBidFileServerDecryption.
            get { return "01"; }
        }

        /// <summary>
        /// 使用密钥加密
        /// </summary>
        public static string EncryptByCa
        {
            // This code, and any value other than EncryptBySweepCode, means
            // IsBidFileServerDecryption returns false.
            get { return "00"; }
        }

        /// <summary>
        /// 投标阶段
        /// </summary>
        public static string BidStage { get; set; }

        /// <summary>
        /// Root element name for the start-parameter list XML.
        /// </summary>
        public static string StartParaInfoRootName { get { return "deliveryBidStartParaInfoList"; } }

        public static string BidIndexFileXmlStr = "";

        public static string isIncludeNotPublicBid = "";

        public static string orgCode = "";

        /// <summary>
        /// False until something sets it.
        /// </summary>
        public static bool IsNeedBidFileStruct = false;
        /// <summary>
        /// These three names are plain mutable strings, not constants, so any code can reassign
        /// them.
        /// </summary>
        public static string TechnologyTypeName = "Technology";
        public static string BusinessTypeName = "Business";
        public static string DefaultTypeName = "SystemChapterType";

        /// <summary>
        /// Lock object used only when the singleton is first created.
        /// </summary>
        private static readonly object _obj = new object();
        private static Consts instance = null;

        /// <summary>
        /// 配置实例
        /// </summary>
        public static Consts Instance
        {
            get
            {
                // The first null check skips the lock once the instance exists. The second check
                // inside the lock stops two threads that race here from each building a Consts.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                            instance = new Consts();
                    }
                }
                return Consts.instance;
            }
        }

        /// <summary>
        /// 是否想录入项目负责人信息
        /// 录入-01 不录入-02
        /// </summary>
        /// <returns>true：录入 false：不录入</returns>
        public bool GetIsWantInputLeadInfo()
        {
            // Returns true only for an exact, case-sensitive "01". "02", an empty value or a
            // missing key all give false.
            bool isWant = Instance.getConfigFile.GetAppSettingsKeyValue("isWantInputLeadInfo") == "01";
            return isWant;
        }

        /// <summary>
        /// 该项目是否返回是否下载完毕
        /// </summary>
        /// <returns></returns>
        public bool GetNotHaveReceiptInfo()
        {
            // Returns true only when the hasReceiptInfo setting is exactly "00". Any other value,
            // including empty, gives false.
            bool isHave = Instance.getConfigFile.GetAppSettingsKeyValue("hasReceiptInfo") == "00";
            return isHave;
        }

        /// <summary>
        /// 是否需要不需要导出保障信封功能
        /// </summary>
        /// <returns>01：需要，00：不需要</returns>
        public string GetIsNeedNotExportGuaranteeEnvelopeFunction()
        {
            try
            {
                // Returns the raw setting text ("01" or "00" by the doc comment). A failed read is
                // logged and returns "", which callers cannot tell apart from an empty setting.
                return getConfigFile.GetAppSettingsKeyValue("needNotExportGuaranteeEnvelopeFunction");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取是否不需要导出保障信封功能配置发生错误", ex);
                return "";
            }
        }

        /// <summary>
        /// 是否需要资格预审时投标应用文案
        /// </summary>
        /// <returns>01：需要，00：不需要</returns>
        public string GetIsNeedShowQualificationStageCopywritingFunction()
        {
            try
            {
                // Same pattern as the guarantee-envelope reader: the raw value on success, ""
                // after logging an exception.
                return getConfigFile.GetAppSettingsKeyValue("needShowQualificationStageCopywritingFunction");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取是否需要资格预审时投标界面应用对应的文案提示功能配置发生错误", ex);
                return "";
            }
        }

        /// <summary>
        /// 获取IP对应的内容的URL
        /// </summary>
        /// <returns></returns>
        internal string GetIpContentUrl()
        {
            // No try/catch here: reader exceptions reach the caller.
            return this.getConfigFile.GetAppSettingsKeyValue("IpContentUrl");
        }

        /// <summary>
        /// 计算签名
        /// </summary>
        /// <returns></returns>
        public string GetMD5(string appKey, string content)
        {
            // The key is put in front of the content with no separator. For example, appKey "k"
            // and content "v" hash the string "kv".
            string key2 = appKey + content;
            MD5CryptoServiceProvider x = new MD5CryptoServiceProvider();
            // The text is hashed as UTF-8 bytes, so non-ASCII content gives the same signature on
            // any machine.
            byte[] bytes = Encoding.UTF8.GetBytes(key2);
            byte[] inputBytes = x.ComputeHash(bytes);
            x.Clear();
            string ret = "";
            for (int i = 0; i < inputBytes.Length; i++)
            {
                // ToString("X") gives uppercase hex with no leading zero, so PadLeft makes each
                // byte two characters. For example, byte 10 becomes "A" and then "0A", and byte
                // 255 stays "FF". The 16-byte hash gives 32 characters.
                ret += inputBytes[i].ToString("X").PadLeft(2, '0');
            }
            // Lowercases the whole string, so "0A" ends up as "0a".
            return ret.ToLower();
        }

        /// <summary>
        /// 读取MD5签名计算配置项
        /// </summary>
        /// <returns></returns>
        public string GetMD5SettingsValue()
        {
            try
            {
                string getMD5SettingsValue = getConfigFile.GetAppSettingsKeyValue("getMD5SettingsValue");
                // An empty or missing value is only logged. It is still returned to the caller as
                // it is.
                if (string.IsNullOrEmpty(getMD5SettingsValue))
                {
                    LogHelper.WriteLog("获取读取MD5签名计算配置项为空");
                }
                return getMD5SettingsValue;
            }
            catch (Exception ex)
            {
                // An exception returns "", the same result the caller gets for an empty setting.
                LogHelper.WriteLog("获取读取MD5签名计算配置项发生错误，将返回空值", ex);
                return "";
            }
        }

        /// <summary>
        /// 读取是否需要获取电脑Mac地址
        /// </summary>
        /// <returns></returns>
        public string GetIsNeedMacAddressFunction()
        {
            try
            {
                string getIsNeedMacAddressFunction = getConfigFile.GetAppSettingsKeyValue("isNeedMacAddress");
                // Empty is logged but returned unchanged. Only an exception forces "".
                if (string.IsNullOrEmpty(getIsNeedMacAddressFunction))
                {
                    LogHelper.WriteLog("读取是否需要获取电脑Mac地址配置项为空");
                }
                return getIsNeedMacAddressFunction;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取是否需要获取电脑Mac地址配置项发生错误，将返回空值", ex);
                return "";
            }
        }

        /// <summary>
        /// 读取是否需要获取电脑硬盘信息
        /// </summary>
        /// <returns></returns>
        public string GetIsNeedHardDiskIdFunction()
        {
            try
            {
                string getIsNeedHardDiskIdFunction = getConfigFile.GetAppSettingsKeyValue("isNeedHardDiskId");
                // Same contract as the MAC-address reader: empty is logged and returned, an
                // exception gives "".
                if (string.IsNullOrEmpty(getIsNeedHardDiskIdFunction))
                {
                    LogHelper.WriteLog("读取是否需要获取电脑硬盘信息配置项为空");
                }
                return getIsNeedHardDiskIdFunction;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取是否需要获取电脑硬盘信息配置项发生错误，将返回空值", ex);
                return "";
            }
        }

        /// <summary>
        /// 读取是否需要获取电脑IP
        /// </summary>
        /// <returns></returns>
        public string GetIsNeedIpAddressFunction()
        {
            try
            {
                string getIsNeedIpAddressFunction = getConfigFile.GetAppSettingsKeyValue("isNeedIpAddress");
                // Same contract again for the IP setting.
                if (string.IsNullOrEmpty(getIsNeedIpAddressFunction))
                {
                    LogHelper.WriteLog("读取是否需要获取电脑IP配置项为空");
                }
                return getIsNeedIpAddressFunction;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取是否需要获取电脑IP配置项发生错误，将返回空值", ex);
                return "";
            }
        }
        /// <summary>
        /// 统一事务编码
        /// </summary>
        public static string UnifiedTransactionCode = "";
        /// <summary>
        /// AppService令牌
        /// </summary>
        public static string AccessToken_AppService = "";
        /// <summary>
        /// 登录用(角色)类型
        /// </summary>
        public static string LoginUserType = "";
    }
}
