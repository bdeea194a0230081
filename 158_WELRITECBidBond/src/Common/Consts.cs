/*
 * Holds the bid bond module's shared settings and helpers: one lazily created instance plus a set
 * of static members. Most instance methods read a single appSettings key through the GetConfigFile
 * reader. The constructor builds that reader from Config\bidBond.config next to the assembly, so
 * it exists before any getter runs. Flag getters turn an absent or empty value into false and
 * compare other values with "true". String getters pass the raw value through, and the ones
 * wrapped in try/catch log and return an empty string on failure. The static members expose
 * membership, the current tender, language lookup, price-unit text and a per-tender certificate
 * folder, and NumtoChinese spells amounts in Chinese capital numerals.
 */
using WELRITEC.GetProjectConfigFile;
using Comm.Library.Log;
using WELRITEC.Internationalized;
using WELRITEC.BidBondPayService.Model;
using WELRITEC.BidBondPayService;
using Comm.Library;
using WELRITEC.ProjectService.Model;
using WELRITEC.ShoppingCartAndOrder.Interface;
using WELRITEC.ShoppingCartAndOrder;
using WELRITEC.BaseLibrary;

using WELRITEC.Membership;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;

using LogHelper = Comm.Library.Log.LogHelper;

namespace WELRITEC.BidBond.Common
{
    class Consts
    {
        public enum BidBondStatus
        {
            NotPay,         //未支付
            HasPay,         //已支付
            Generaging,     //生成中
            Unknown
        }

        /// <summary>
        /// The numbered values are powers of two (1, 2, 4, 8), so they can be combined bitwise; for
        /// example Cheque | EGuarantee is 10. No [Flags] attribute is applied.
        /// </summary>
        public enum BidBondTransferType
        {
            Unkonwn = 0,
            Certificate = 1,    //转账凭证
            Cheque = 2,         //支票
            GuaranteeCertificate = 4,   //保函
            EGuarantee = 8      //电子保函
        }

        #region 字段   
        GetConfigFile getConfigFile;
        #endregion

        #region 属性
        /// <summary>
        /// These are two-character status codes kept as strings. HasPay is also the value that
        /// GetAppSettingIsAlwaysShowCertUpload compares the config value against.
        /// </summary>
        public const string NotPay = "00";
        public const string HasPay = "01";
        public const string PayBack = "02";

        /// <summary>
        /// 单例
        /// </summary>
        private static readonly object _obj = new object();
        private static Consts instance = null;

        /// <summary>
        /// Uses double-checked locking. The unlocked null test skips the lock once the instance
        /// exists, and the second test inside the lock stops two threads that both saw null from
        /// each building one. Objects created directly with new are separate from this shared
        /// instance.
        /// </summary>
        public static Consts Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                            instance = new Consts();
                    }
                }

                return instance;
            }
        }

        private string serviceNodeName = "service";
        /// <summary>
        /// Filled as a side effect of GetAppSettingsUseBrowser, so it stays empty until that method
        /// has run at least once.
        /// </summary>
        public string useBrowserType = "";
        #endregion

        #region 构造函数
        public Consts()
        {
            // The reader must be built here because every instance getter below goes through
            // getConfigFile.
            NewConfigFileClass();
        }

        #endregion

        /// <summary>
        /// Fetched from Membership on every access rather than cached. BidBondController checks
        /// both this and its LoginAccount for null before using them.
        /// </summary>
        public static IMemberShip MemberShip
        {
            get
            {
                return WELRITEC.Membership.Membership.GetIMemberShip();
            }
        }

        /// <summary>
        /// Can only be assigned from inside this assembly. CertFilePath reads TenderNoNumber from
        /// it, so it must be set before that property is used.
        /// </summary>
        public static TenderProjectPacks TenderProjectPacks
        {
            get;
            internal set;
        }


        public static string CertFilePath
        {
            get
            {
                // Builds <local project path>\<TenderNoNumber>\BidBondFiles; for example, tender
                // T001 gives ...\T001\BidBondFiles. The folder is created on each read if it is
                // missing, so callers always get an existing directory.
                string m_certFilePath = Path.Combine(TenderInfoController.Instance.GetLocalProjectPath(), TenderProjectPacks.TenderNoNumber + "\\BidBondFiles");
                if (!Directory.Exists(m_certFilePath))
                {
                    Directory.CreateDirectory(m_certFilePath);
                }

                return m_certFilePath;
            }
        }

        /// <summary>
        /// 获取价格单位，未指定时返回“元”
        /// </summary>
        /// <param name="bidPriceUnit"></param>
        /// <returns></returns>
        internal static string PriceUnitStr(string bidPriceUnit)
        {
            // Any non-empty unit is returned unchanged. Null or empty falls back to the localized
            // "yuan" entry, whose default text is 元.
            if (!string.IsNullOrEmpty(bidPriceUnit))
            {
                return bidPriceUnit;
            }

            return GetLangHelperInstance().GetValueByKey("yuan", "元");
    }

        /// <summary>
        /// 获取中英文语言库实例
        /// </summary>
        public static LangHelper GetLangHelperInstance()
        {
            // Created on the first call with the module's resource name and reused afterwards.
            // Unlike Instance, this check takes no lock.
            if (langHelper == null)
                langHelper = new LangHelper("WELRITEC.BidBond");
            return langHelper;
        }

        private static LangHelper langHelper;

        public static string language
        {
            get
            {
                // Read from the system settings on each access, so a language change is picked up
                // without restarting.
                string lang = SettingConfig.SystemConfigManager().GetLanguage();
                return lang;
            }
        }

        /// <summary>
        /// Converts an amount to Chinese capital-numeral text. It first rounds with Math.Round's
        /// default half-to-even rule, so 0.125 becomes 0.12 and 0.135 becomes 0.14. It then walks
        /// the digits from the lowest upward, pairing each with a unit, and finally collapses
        /// redundant zeros by repeated table replacement.
        /// </summary>
        public string NumtoChinese(decimal num)//价格数值转中文
        {
            //四舍五入成=2位小数
            num = Math.Round(num, 2);

            // Digit d maps to chnNumChar[d], so the loop below indexes this array directly with
            // each remainder.
            string[] chnNumChar = new string[] { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };
            // Index 1 is 分 (hundredths), 2 is 角 (tenths), 3 is 元, and 4 to 11 run from 拾 to 亿.
            // Index 0 is never reached because unitPos starts at 1.
            string[] chnUnitChar = new string[] { "", "分", "角", "元", "拾", "佰", "仟", "万", "拾", "佰", "仟", "亿" };
            // needReplace[i] is rewritten to replaced[i], so the two lists must stay the same
            // length and in the same order.
            List<string> needReplace = new List<string>() {"零拾","零佰","零仟","零万","零亿","亿万","零元","零零","零角","零分"};
            List<string> replaced = new List<string>() { "零", "零", "零", "万", "亿", "亿", "元", "零", "", "" };
            var FormatNum = "";  //首位  
            // 整 is added only for whole amounts; 100 gets it, 100.5 does not.
            string tail = num % 1 == 0 ? "整" : "";  //末尾
            string result = "";
            // Scales the amount to an integer number of cents so each loop pass peels off one
            // digit; 1005.50 becomes 100550.
            long number = (long)(num * 100);  //将value转化为 整数类型的  
            int unitPos = 1;
            while (number != 0)
            {
                // For 1005.50 the passes produce 零分, 伍角, 伍元, 零拾, 零佰 and 壹仟, giving 壹仟零佰零拾伍元伍角零分.
                var d = number % 10;
                result = chnNumChar[d] + chnUnitChar[unitPos] + result;
                number /= 10;
                // After 亿 (index 11) the unit wraps back to 拾 (index 4), so digits above 亿 reuse
                // 拾佰仟万拾佰仟亿.
                unitPos = (unitPos < 11) ? unitPos + 1 : 4;
            }
            //处理中文、数字结尾问题
            var matchString = needReplace.Where(tb => result.Contains(tb)).FirstOrDefault();
            //第一次 大写金额转换
            while (matchString != null)
            {
                // Each pass takes the first entry, in list order, that still occurs and replaces
                // every occurrence, repeating until nothing matches. 壹仟零佰零拾伍元伍角零分 goes through 零拾,
                // 零佰, 零零 and 零分 to become 壹仟零伍元伍角. For 100, 壹佰零拾零元零角零分 becomes 壹佰元 before the tail
                // is added.
                var index = needReplace.IndexOf(matchString);
                result = result.Replace(needReplace[index], replaced[index]);
                matchString = needReplace.Where(tb => result.Contains(tb)).FirstOrDefault();
            }
            // An amount of zero never enters the loop, so it returns an empty string with no 整.
            // FormatNum is always empty at this point.
            result = result == "" ? "" : FormatNum + result + tail;
            return result;
        }

        /// <summary>
        /// 获取支付方式名称，未配置时为电汇
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsOnlinName()
        {
            // Returns the configured name, or 电汇 when the key is absent or empty.
            string m_result = getConfigFile.GetAppSettingsKeyValue("payTypeName");
            if (string.IsNullOrEmpty(m_result))
            {
                m_result = "电汇";
            }

            return m_result;
        }

        /// <summary>
        /// 获取线下输入保证金
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsNoBond()
        {
            // This comparison is case-sensitive, unlike the other flags, so only the exact text
            // "true" turns it on and "True" does not.
            string m_result = getConfigFile.GetAppSettingsKeyValue("noBondUpload");
            return m_result.Equals("true");
        }

        /// <summary>
        /// 获取是否有电话银行保证金支付
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsHasCharging()
        {
            // An absent or empty value gives false, any casing of "true" gives true, and anything
            // else gives false. The flag getters that follow use the same rule.
            string m_result = getConfigFile.GetAppSettingsKeyValue("hasChargingFunction");
            if (!string.IsNullOrEmpty(m_result))
            {
                return string.Equals("true", m_result.ToLower());
            }
            return false;
        }

        /// <summary>
        /// 获取是否存在服务费池
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsServiceFeePool()
        {
            string m_result = getConfigFile.GetAppSettingsKeyValue("isServiceFeePool");
            if (!string.IsNullOrEmpty(m_result))
            {
                return string.Equals("true", m_result.ToLower());
            }
            return false;
        }

        /// <summary>
        /// 是否显示开户行信息
        /// </summary>
        /// <returns></returns>
        public bool GetBankAccountInfo()
        {
            string m_result = getConfigFile.GetAppSettingsKeyValue("showBankAccountTip");
            if (!string.IsNullOrEmpty(m_result))
            {
                return string.Equals("true", m_result.ToLower());
            }
            return false;
        }

        /// <summary>
        /// 获取是否支持保函保证金支付
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsLetterGuarantee()
        {
            // Any exception from the reader also yields false, with nothing logged.
            try
            {
                string m_result = getConfigFile.GetAppSettingsKeyValue("isLetterGuarantee");
                if (!string.IsNullOrEmpty(m_result))
                {
                    return string.Equals("true", m_result.ToLower());
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 获取是否显示保证金信息
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsShowBondInfos()
        {
            string m_result = getConfigFile.GetAppSettingsKeyValue("isShowBondInfos");
            if (!string.IsNullOrEmpty(m_result))
            {
                return string.Equals("true", m_result.ToLower());
            }
            return false;
        }

        /// <summary>
        /// 获取是否有滚动条
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingHasSscrollBar()
        {
            string m_result = getConfigFile.GetAppSettingsKeyValue("hasScrollBar");
            if (!string.IsNullOrEmpty(m_result))
            {
                return string.Equals("true", m_result.ToLower());
            }
            return false;
        }

        public bool GetAppSettingHasShowAllTip()
        {
            string m_result = getConfigFile.GetAppSettingsKeyValue("hasShowAllTip");
            if (!string.IsNullOrEmpty(m_result))
            {
                return string.Equals("true", m_result.ToLower());
            }
            return false;
        }

        /// <summary>
        /// 是否是跳页
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingHasJumpPages()
        {
            string m_result = getConfigFile.GetAppSettingsKeyValue("hasJumpPages");
            if (!string.IsNullOrEmpty(m_result))
            {
                return string.Equals("true", m_result.ToLower());
            }
            return false;
        }


        /// <summary>
        /// 获取是否有特定项目的保函配置
        /// </summary>
        /// <returns></returns>
        public string HasShowDifferentProjectLetterGuarantee()
        {
            try
            {
                // Returns the raw value. A read failure is logged and reported as an empty string,
                // and the string getters further down use the same wrapper.
                return getConfigFile.GetAppSettingsKeyValue("showDifferentProjectLetterGuarantee");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取是否有特定项目保函的配置发生错误", ex);
                return "";
            }
        }

        /// <summary>
        /// 获取选择保函时可申请的保函系统（"编码:名称"，以分号分隔）
        /// </summary>
        /// <returns></returns>
        public string GetGuaranteeSystems()
        {
            try
            {
                return getConfigFile.GetAppSettingsKeyValue("guaranteeSystems");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("读取可申请的保函系统配置发生错误", ex);
                return "";
            }
        }

        public string GetServiceUrl()
        {
            // Looks up the service URL at this relative XPath under the service node.
            return getConfigFile.GetServiceUrlByXPath(serviceNodeName, "httpWebRequest/xxxxUrl");
        }

        /// <summary>
        /// 获取是否保证金有效性
        /// </summary>
        /// <returns></returns>
        public string GetIsBondEffective()
        {
            // This getter and the next three return the raw string with no default and no
            // exception handling, so callers interpret the value and see any read error.
            return getConfigFile.GetAppSettingsKeyValue("isBondEffective");
        }

        /// <summary> 
        /// 获取是否需要回显投标保证金支付的结果（确定电子保函，转账凭证，电子保函，获取文件等）
        /// </summary>
        /// <returns></returns>
        public string GetIsRecoverSubmitInfo()
        {
            return getConfigFile.GetAppSettingsKeyValue("isRecoverSubmitInfo");
        }

        /// <summary>
        /// 获取是否希望显示凭证的信息
        /// </summary>
        /// <returns></returns>
        public string GetIsShowPayVouchersInfo()
        {
            return getConfigFile.GetAppSettingsKeyValue("isShowPayVouchersInfo");
        }

        /// <summary>
        /// 获取是否有投标保证金最低支付金额信息
        /// </summary>
        /// <returns></returns>
        public string GetIsBailPriceMsg()
        {
            return getConfigFile.GetAppSettingsKeyValue("isBailPriceMsg");
        }

        /// <summary>
        /// 根据配置文件获取路径
        /// </summary>
        public void NewConfigFileClass()
        {
            // The path is resolved against the folder of the assembly that defines this type, not
            // the working directory. Calling this again replaces the reader used by all later
            // getters.
            getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), "Config\\bidBond.config"));
        }

        /// <summary>
        /// 订单中心
        /// </summary>
        public IOrderCenter OrderCenter
        {
            get
            {
                return WELRITEC.ShoppingCartAndOrder.Interface.OrderCenter.Instance;
            }
        }

        /// <summary>
        /// 购物车订单
        /// </summary>
        public IShoppingCartOrder ShoppingCartOrder
        {
            get
            {
                return WELRITEC.ShoppingCartAndOrder.Interface.ShoppingCartOrder.Instance;
            }
        }

        /// <summary>
        /// 获取本地投标文件项目路径
        /// </summary>
        /// <returns></returns>
        public string GetLocalProjectPath()
        {
            //根据线上投标也进行路径统一
            string localPath = WELRITEC.BaseLibrary.Application.GetApplicationProjectDataPath();
            // Appends a trailing separator so callers can concatenate file names directly. The
            // folder is created if it is missing.
            localPath = localPath + Path.DirectorySeparatorChar; ;
            if (!Directory.Exists(localPath))
                Directory.CreateDirectory(localPath);

            return localPath;
        }

        /// <summary>
        /// 获取是否显示投标保证金收款信息
        /// </summary>
        /// <returns></returns>
        public bool GetIsShowBondAccount()
        {
            try
            {
                // Read failures are logged and treated as false. The next three flag getters
                // follow the same pattern.
                string state = getConfigFile.GetAppSettingsKeyValue("isShowBondAccount");
                if (!string.IsNullOrEmpty(state))
                {
                    return string.Equals("true", state.ToLower());
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取是否显示投标保证金收款信息配置发生错误：", ex);
                return false;
            }

        }


        /// <summary>
        /// 获取保证金是否线下支付
        /// </summary>
        /// <returns></returns>
        public bool GetIsOfflineTransaction()
        {
            try
            {
                string IsOfflineTransaction = getConfigFile.GetAppSettingsKeyValue("isOfflineTransaction");
                if (!string.IsNullOrEmpty(IsOfflineTransaction))
                {
                    return string.Equals("true", IsOfflineTransaction.ToLower());
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取保证金是否线下支付配置发生错误：", ex);
                return false;
            }

        }

        /// <summary>
        /// 是否显示保证金提示信息
        /// </summary>
        /// <returns></returns>
        public bool GetIsShowBondPrompt()
        {
            try
            {
                string state = getConfigFile.GetAppSettingsKeyValue("isShowBondPrompt");
                if (!string.IsNullOrEmpty(state))
                {
                    return string.Equals("true", state.ToLower());
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取是否显示投标保证金提示信息配置发生错误：", ex);
                return false;
            }

        }

        /// <summary>
        /// 是否显示登录接口返回的机构单位名称
        /// </summary>
        /// <returns></returns>
        public bool GetIsShowOrgDepartName()
        {
            try
            {
                string state = getConfigFile.GetAppSettingsKeyValue("isShowOrgDepartName");
                if (!string.IsNullOrEmpty(state))
                {
                    return string.Equals("true", state.ToLower());
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取是否显示登录接口单位名称配置发生错误：", ex);
                return false;
            }
        }

        /// <summary>
        /// 对于投标保证金，免费的保证金也展示虚拟子账号信息
        /// </summary>
        /// <returns></returns>
        public string IsBidBondFreeShowAccountInfo()
        {
            try
            {
                return getConfigFile.GetAppSettingsKeyValue("isBidBondFreeShowAccountInfo");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取是否对于免费的保证金也展示虚拟子账号信息配置发生错误：", ex);
                return "";
            }
        }

        /// <summary>
        /// 保证金虚拟子账号信息加密显示点击并有弹窗功能
        /// </summary>
        /// <returns></returns>
        public string HasBidBondShowEncryptionAccountInfo()
        {
            try
            {
                return getConfigFile.GetAppSettingsKeyValue("hasBidBondShowEncryptionAccountInfo");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("保证金虚拟子账号信息加密显示点击并有弹窗功能配置发生错误：", ex);
                return "";
            }
        }

        internal bool GetAppSettingsUseBrowser()
        {
            try
            {
                // Stores the raw value in useBrowserType as a side effect. The return value only
                // says whether a non-empty value is configured, not what it is. If the read
                // throws, useBrowserType keeps its previous value.
                useBrowserType = getConfigFile.GetAppSettingsKeyValue("useBrowser");
                if (!string.IsNullOrEmpty(useBrowserType))
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("是否自由切换发票类型", ex);
                return false;
            }
        }

        internal string NeedUpLoadAttachmentFileTip()
        {
            try
            {
                return getConfigFile.GetAppSettingsKeyValue("needUpLoadAttachmentFileTip");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("上传附件前是否需要弹窗提示的配置项发生错误", ex);
                return "";
            }
        }
        /// <summary>
        /// 获取是否有保费功能
        /// </summary>
        public string HasPreminuFuction() {
            try
            {
                return getConfigFile.GetAppSettingsKeyValue("hasPreminuFuction");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取是否有保费功能配置发生错误：", ex);
                return "";
            }
        }
        /// <summary>
        /// 获取是否使用定制的凭证支付界面
        /// </summary>
        public string UseBRAVOVEXVoucherPaymentInfo()
        {
            try
            {
                return getConfigFile.GetAppSettingsKeyValue("useBRAVOVEXVoucherPaymentInfo");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取是否是否使用甲方的凭证支付界面配置发生错误：", ex);
                return "";
            }
        }
        /// <summary>
        /// 获取是否需要交易流水号、银行账户和银行账号名称的功能
        /// </summary>
        public string IsNeedBankInfoFuction()
        {
            try
            {
                return getConfigFile.GetAppSettingsKeyValue("isNeedBankInfoFuction");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取是否需要交易流水号、银行账户和银行账号名称的功能配置发生错误：", ex);
                return "";
            }
        }   
        /// <summary>
        /// 是否需要发票申请流程的标识字段
        /// </summary>
        public string IsNeedApplyInvoiceInfoFuction()
        {
            try
            {
                return getConfigFile.GetAppSettingsKeyValue("isNeedApplyInvoiceInfoFuction");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取是否需要发票申请流程配置发生错误：", ex);
                return "";
            }
        }

        /// <summary>
        /// 是否需要凭证支付时填写支付时间的标识字段
        /// </summary>
        public string IsNeedPayTimeInfoFuction()
        {
            try
            {
                return getConfigFile.GetAppSettingsKeyValue("isNeedPayTimeInfoFuction");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取是否需要凭证支付时候填写支付时间配置发生错误：", ex);
                return "";
            }
        }

        public bool GetAppSettingIsAlwaysShowCertUpload()
        {
            string m_result = getConfigFile.GetAppSettingsKeyValue("isAlwaysShowCertUpload");
            if (!string.IsNullOrEmpty(m_result))
                return string.Equals(HasPay, m_result.ToLower());

            return false;
        }
    }
}
