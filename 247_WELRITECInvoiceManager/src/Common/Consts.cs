/*
 * Loads invoice-related switches and values for the invoice manager from a shoppingCart.config
 * file in the Template\ShoppingCart folder beside the running assembly, and exposes the shared
 * user info, membership object and language helper. The class is a lazily built singleton:
 * reaching Instance runs the private constructor, which creates the static getConfigFile reader
 * that every settings method then reads through. Most methods read one key through
 * GetAppSettingsKeyValue, treat "true" in any letter case as on, and turn read errors into a fixed
 * default. A few also keep the raw value in a field for other code to read later.
 */
using System;
using WELRITEC.Internationalized;
using System.Windows.Forms;
using WELRITEC.GetProjectConfigFile;
using WELRITEC.BaseModel.User;
using System.Reflection;
using System.IO;
using WELRITEC.ProjectManagerCommonInfo;
using WELRITEC.Membership;

namespace WELRITEC.InvoiceManager.Common
{
    /// <summary>
    /// 公共变量
    /// </summary>
    public class Consts
    {
        /// <summary>
        /// Lock target for Instance's creation; it is private, so no code outside this class can
        /// take the same lock.
        /// </summary>
        private static readonly object _obj = new object(); //用线程lock创建只会创建一次的单例
        private static Consts instance = null;

        /// <summary>
        /// 用线程lock创建只会创建一次的单例，模式
        /// </summary>
        public static Consts Instance
        {
            get
            {
                // The outer check lets every call after the first skip the lock; the inner check
                // stops a thread that waited on the lock from building a second instance, which
                // would also replace the config reader.
                if (instance == null)
                {
                    lock (_obj)
                    {
                        if (instance == null)
                        {
                            instance = new Consts();
                        }
                    }
                }
                return instance;
            }
        }
        /// <summary>
        /// 用户信息
        /// </summary>
        public static WELRITEC.BaseModel.User.UserInfo userInfo { get; set; }
        /// <summary>
        /// 发票信息税率数值配置项（ TrueFalse-是否需要增值税发票,，True-是，False-否）：
        /// </summary>
        public bool IsNeedValueAddedTaxInvoiceLbl = false;

        /// <summary>
        /// PayeeInformationTab
        /// </summary>
        public bool IsNeedPayee= false;

        /// <summary>
        /// 获取购买招标文件是需要指定发票的 【true,false】
        /// </summary>
        public string BidDocumentInvoiceType = "";

        /// <summary>
        /// 获取购买招标文件是需要指定发票的 【true,false】
        /// </summary>
        public bool LoadBidDocumentInvoiceType()
        {
            try
            {
                // The raw value is kept in BidDocumentInvoiceType so callers can read it later;
                // the return value only reports whether the key held anything.
                BidDocumentInvoiceType = getConfigFile.GetAppSettingsKeyValue("BidDocumentInvoiceType");
                // A null or empty value gives false; any non-empty text, even "false", gives true.
                if (String.IsNullOrEmpty(BidDocumentInvoiceType))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Read errors are logged and reported as false, and BidDocumentInvoiceType keeps
                // its earlier value because the assignment never ran.
                Comm.Library.Log.LogHelper.WriteLog("读取购买招标文件是否需要指定发票配置发生错误：" + ex.Message, ex);
                return false;
            }
        }


        /// <summary>
        /// 发票号码长度配置项
        /// </summary>
        public static string InvoiceNumberLength;

        /// <summary>
        /// 发票正则匹配式设置项
        /// </summary>
        public static string InvoiceRegular;
        /// <summary>
        /// 是否需要增值税发票,，True-是，False-否
        /// </summary>
        public bool IsNeedValueAddedTaxInvoice()
        {
            try
            {
                string strIsNeedValueAddedTaxInvoice = getConfigFile.GetAppSettingsKeyValue("NeedValueAddedTaxInvoice");
                // Case-insensitive match, so "True" or "TRUE" turn it on; a null value throws on
                // Equals and lands in the catch.
                IsNeedValueAddedTaxInvoiceLbl = strIsNeedValueAddedTaxInvoice.Equals("true",StringComparison.CurrentCultureIgnoreCase);
                return IsNeedValueAddedTaxInvoiceLbl;
            }
            catch (Exception ex)
            {
                // On failure false is returned, but IsNeedValueAddedTaxInvoiceLbl is not reset and
                // keeps whatever the last successful read stored.
                return false;
            }
        }

        /// <summary>
        /// 发票号码长度
        /// </summary>
        public string InvoiceNumberLengthControl()
        {
            try
            {
                // Stored as raw text in the static InvoiceNumberLength; no numeric parsing happens
                // here, so the value reaches callers unchanged.
                InvoiceNumberLength = getConfigFile.GetAppSettingsKeyValue("InvoiceNumberLength");
                return InvoiceNumberLength;
            }
            catch (Exception ex)
            {
                // On failure the empty string is returned while the static InvoiceNumberLength
                // keeps its earlier value.
                return "";
            }
        }

        /// <summary>
        /// 是否需要普通发票
        /// </summary>
        public bool NeedCommercialInvoice()
        {
            try
            {
                string strVar = getConfigFile.GetAppSettingsKeyValue("hasCommercialInvoice");
                // Unlike most switches here, a null or empty key means true, so ordinary invoices
                // stay enabled unless the config says otherwise; a present value counts only if it
                // lowercases to "true".
                if (!string.IsNullOrEmpty(strVar))
                {
                    return string.Equals("true", strVar.ToLower());
                }
                else
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                // Errors also fall back to true, matching the empty-key default.
                return true;
            }
        }

        /// <summary>
        /// 是否需要特殊发票
        /// </summary>
        public bool GetAppSettingsVATSpecial()
        {
            // There is no try/catch here, so an exception from the config reader reaches the
            // caller; an empty or null value gives false.
            string vatSpecial = getConfigFile.GetAppSettingsKeyValue("vatSpecial");
            if (!string.IsNullOrEmpty(vatSpecial))
            {
                return string.Equals("true", vatSpecial.ToLower());
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 发票号码正则匹配式设置
        /// </summary>
        public string InvoiceNumberRegular()
        {
            try
            {
                // Kept raw in the static InvoiceRegular; it is not compiled or checked as a
                // pattern here. On failure "" is returned and the field keeps its earlier value.
                InvoiceRegular = getConfigFile.GetAppSettingsKeyValue("InvoiceRegular");
                return InvoiceRegular;
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        /// <summary>
        /// 是否不需要开户行信息
        /// </summary>
        public bool IsNeedNotPayeeInformation()
        {
            try
            {
                string strIsNeedValueAddedTaxInvoice = getConfigFile.GetAppSettingsKeyValue("NeedNotPayeeInformation");
                // Reads the NeedNotPayeeInformation key; a case-insensitive "true" sets
                // IsNeedPayee to true, so that field carries this key's value.
                IsNeedPayee = strIsNeedValueAddedTaxInvoice.Equals("true", StringComparison.CurrentCultureIgnoreCase);
                return IsNeedPayee;
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("读取是否需要收款人信息配置发生错误：" + ex.Message, ex);
                // Here the field is reset to false on error, so after a failed read IsNeedPayee
                // never holds an older value.
                IsNeedPayee = false;
                return false;
            }
        }

        /// <summary>
        /// 配置的发票信息服务类型
        /// </summary>
        public string TenderServiceIsHasSpecialInvoice()
        {
            // The raw value is returned with no default and no error handling; callers interpret
            // it.
            return getConfigFile.GetAppSettingsKeyValue("TenderServiceIsHasSpecialInvoice");
        }

        /// <summary>
        /// 获取自动还是手动带入用户配置发票信息
        /// 自动带入:autoLoadInvoiceInfo=true
        /// 手动带入：autoLoadInvoiceInfo=false
        /// 根据值实现不同的功能
        /// </summary>
        public string IsAutoLoadInvoiceInfo()
        {
            // Per the summary, "true" means auto fill and "false" manual entry, but no parsing
            // happens here; the raw string is returned.
            return getConfigFile.GetAppSettingsKeyValue("autoLoadInvoiceInfo");
        }

        /// <summary>
        /// 是否可以编辑用的配置
        /// </summary>
        public string IsInvoiceInfoCanEdit()
        {
            // Raw canEdit value; exceptions from the reader are not caught here.
            return getConfigFile.GetAppSettingsKeyValue("canEdit");
        }

        /// <summary>
        /// 收件人,收件人地址,收件人电话 必须填写标记
        /// </summary>
        public bool IsCheckTakerMustFillIn()
        {
            try
            {
                string strVar = getConfigFile.GetAppSettingsKeyValue("CheckTakerMustFillIn");
                // If the reader returns null, ToLower throws and the catch turns it into false, so
                // only a value lowercasing to "true" enables the check.
                if (strVar.ToLower() == "true")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 发票单独填写使用的模式
        /// </summary>
        public bool IsIndependentAddForm()
        {
            try
            {
                string strVar = getConfigFile.GetAppSettingsKeyValue("isIndependentAddForm");
                // Same pattern as IsCheckTakerMustFillIn: null, errors or any text other than
                // "true" in some letter case yield false.
                if (strVar.ToLower() == "true")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 普票也自动带入信息且不可编辑
        /// </summary>
        public string IsCommercialnvoiceAotoFillIn()
        {
            try
            {
                // The raw string is handed back; errors are logged and give "".
                string strVar = getConfigFile.GetAppSettingsKeyValue("isCommercialInvoiceAotoFillIn");
                return strVar;
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("是否普票也自动带入信息且不可编辑配置发生错误：" + ex.Message, ex);
                return "";
            }
        }

        /// <summary>
        /// 校验发票信息中收件人邮政编码的格式、收件人电话、固定电话的格式，标记
        /// </summary>
        public bool IsCheckTakerFormat()
        {
            try
            {
                string strVar = getConfigFile.GetAppSettingsKeyValue("CheckTakerFormat");
                if (!string.IsNullOrEmpty(strVar))
                {
                    // OrdinalIgnoreCase comparison, so "TRUE" and "True" both enable the format
                    // checks; null or empty gives false.
                    return string.Equals("true", strVar,StringComparison.OrdinalIgnoreCase);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("获取是否校验收件人信息格式配置发生错误：", ex);
                return false;
            }
        }

        /// <summary>
        /// 校验发票信息中发票信息中发票号码，标记
        /// </summary>
        public bool IsCheckInvoiceNumber()
        {
            try
            {
                string strVar = getConfigFile.GetAppSettingsKeyValue("CheckInvoiceNumber");
                if (!string.IsNullOrEmpty(strVar))
                {
                    // Same parsing as IsCheckTakerFormat, applied to the CheckInvoiceNumber key.
                    return string.Equals("true", strVar,StringComparison.OrdinalIgnoreCase);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Comm.Library.Log.LogHelper.WriteLog("获取是否校验收件人信息格式配置发生错误：", ex);
                return false;
            }
        }

        /// <summary>
        /// Not cached: every read calls Membership.GetIMemberShip again, so each access returns
        /// whatever that call gives at that moment.
        /// </summary>
        public static IMemberShip MeberShip
        {
            get
            {
                return WELRITEC.Membership.Membership.GetIMemberShip();
            }
        }

        /// <summary>
        /// Static and set by the constructor through NewConfigFileClass; every settings method
        /// reads through it, so reassigning it or calling NewConfigFileClass again switches all
        /// later reads to the new reader.
        /// </summary>
        public static GetConfigFile getConfigFile = null;
        static LangHelper langHelper;
        private GetConfigFile getTopUpConfigFile = null;

        /// <summary>
        /// The path is resolved from the directory of this class's assembly, not the working
        /// directory; an assembly in C:\App gives C:\App\Template\ShoppingCart\shoppingCart.config.
        /// </summary>
        public void NewConfigFileClass()
        {
            //初始化配置文件类
            string strTemplatePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(this.GetType().Assembly.Location), "Template\\ShoppingCart\\shoppingCart.config");
            getConfigFile = new GetConfigFile(strTemplatePath);
        }

        /// <summary>
        /// Private so that instances come only from Instance; building it is what makes
        /// getConfigFile usable by the settings methods.
        /// </summary>
        private Consts()
        {
            NewConfigFileClass();

        }

        /// <summary>
        /// 获取当前单例的LangHelper
        /// </summary>
        public static LangHelper GetLangHelperInstance()
        {
            string language = WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetLanguage();
            // Created on the first call with the fixed name "WELRITEC.InvoiceManager" and the same
            // object is returned on later calls.
            if (langHelper == null)
                langHelper = new LangHelper("WELRITEC.InvoiceManager");
            return langHelper;
        }
    }
}
