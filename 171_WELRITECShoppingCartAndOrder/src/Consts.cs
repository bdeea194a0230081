/*
 * Holds the shopping-cart and order module's shared code values and reads its feature switches
 * from a config file. Static string codes identify goods types, invoice types, payment modes and
 * order states. The lazily created singleton builds the static getConfigFile reader from
 * Template\ShoppingCart\shoppingCart.config beside the assembly, then caches the
 * getIsHNFreeDocument value. Most instance methods fetch one appSettings key and return it raw,
 * treat it as a case-insensitive "true" flag, or parse a positive number with a default. Several
 * also store what they read in public fields that other code reads later, and a few helpers build
 * download objects, invoice URLs and local folders.
 */
using WELRITEC.GetProjectConfigFile;
using WELRITEC.Internationalized;
using WELRITEC.Membership;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WELRITEC.BiddingProject.BLL.Model;
using System.IO;
using WELRITEC.BaseLibrary;
using Comm.Library.FileTransferV3;
using Comm.Library.Log;
using WELRITEC.ShoppingCarAndOrderService;
using WELRITEC.ProjectManagerCommonInfo.Controller;
using Comm.Library.XML;
using WELRITEC.BiddingProject.BLL;
using TenderInfoController = WELRITEC.ProjectManagerCommonInfo.Controller.TenderInfoController;

namespace WELRITEC.ShoppingCartAndOrder
{
    /// <summary>
    /// 系统配置功能
    /// </summary>
    public class Consts
    {
        /// <summary>
        /// Win32 message number for WM_PARENTNOTIFY (0x0210). Windows Forms Message.Msg values are
        /// ints, so they can be compared with it directly.
        /// </summary>
        public const int WM_PARENTNOTIFY = 528;

        /// <summary>
        /// These three are static and mutable, so one value is shared by every caller in the
        /// process; each starts as an empty string.
        /// </summary>
        public static string link = "";
        public static string tel = "";
        public static string payWay = "";

        /// <summary>
        /// 购买招标文件
        /// </summary>
        public static string BidDocFeeType = "00";

        /// <summary>
        /// 投标服务费服务费
        /// </summary>
        public static string BidServiceFee = "01";

        /// <summary>
        /// 投标保证金
        /// </summary>
        public static string BidDeposite = "02";

       /// <summary>
       /// 交易服务费
        /// </summary>
       public static string PlatformServiceCharge = "03";

       /// <summary>
       /// 中标服务费
       /// </summary>
       public static string BidWinningServiceFee = "04";

        /// <summary>
        /// 交易服务费
        /// </summary>
       public static string TransactionServiceFee = "05"; //交易服务费

        /// <summary>
        /// 按项目售卖
        /// </summary>
        public static string SellByProjectType = "01";
        /// <summary>
        /// 发票类型	00普票01专票02纸票专票
        /// </summary>
        public static string InvoiceType_ZP = "01";
        /// <summary>
        /// Invoice codes share the "00"–"02" text with the goods-type, pay-type and order-status
        /// codes, so a bare code means something only next to the field it came from. Comparing
        /// against the named field rather than a literal keeps callers in step if a code changes.
        /// </summary>
        public static string InvoiceType_PP = "00";
        public static string InvoiceType_ZPZZ = "02";

        /// <summary>
        /// "支付方式 01在线 02线下
        /// </summary>
        public static string PayType_OnLine = "01";
        /// <summary>
        /// "02" is also the text of BidDeposite, InvoiceType_ZPZZ and OrderStatus_Cancel, so a
        /// check must use the field for the kind of value being tested.
        /// </summary>
        public static string PayType_OffLine = "02";

        /// <summary>
        /// 状态 00待支付（生成订单后，未支付状态）; 01已完成 02已取消
        /// </summary>
        public static string OrderStatus_UnPay = "00";
        /// <summary>
        /// These string status codes are unrelated to the integer OrderStatus enum at the end of
        /// the class, and no code here converts between the two.
        /// </summary>
        public static string OrderStatus_Finish = "01";
        public static string OrderStatus_Cancel = "02";

        /// <summary>
        /// 获取配置文件的接口
        /// </summary>
        public static GetConfigFile getConfigFile = null;

        //顶部提示购物车配置
        private GetConfigFile getTopUpConfigFile = null;

        /// <summary>
        /// Left null until GetLangHelperInstance first runs, then reused. Because it is static, one
        /// helper serves every caller.
        /// </summary>
        private static LangHelper langHelper = null;

        /// <summary>
        /// 是否点击了顶部提示关闭
        /// </summary>
        public static bool hasClickCloseTip = false;

        /// <summary>
        /// 是否点击了批量下载
        /// </summary>
        public static bool IsOperated
        {
            // Static auto-property, so a value set by one form is seen by all others; it starts
            // false and nothing resets it automatically.
            get;
            set;
        }




        /// <summary>
        /// NULL常量
        /// </summary>
        /// <returns></returns>
        public string None()
        {
            // Returns the same two-character text as BidDocFeeType, InvoiceType_PP and
            // OrderStatus_UnPay, so a value produced by None() cannot be told apart from those
            // codes by comparison alone.
            return "00";
        }

        /// <summary>
        /// Lock object taken by the Instance getter while it creates the singleton.
        /// </summary>
        private static readonly object _obj = new object();

        #region 单一实例
        /// <summary>
        /// 单列实体
        /// </summary>
        private static Consts instance = null;

        /// <summary>
        /// 获取实体
        /// </summary>
        public static Consts Instance
        {
            // The first access runs the private constructor, which builds the config reader from
            // disk and reads a key. That first call therefore costs file I/O, and any exception
            // from building the reader surfaces here.
            get
            {
                if (instance == null)
                {
                    lock (_obj)
                    {
                        // Running the constructor here assigns the static getConfigFile that every
                        // key reader in the class dereferences. Code that reads
                        // Consts.getConfigFile directly before the first Instance access sees
                        // null.
                        instance = new Consts();
                    }
                }
                // Later calls return the same object, so instance fields such as _tenderNoNumber
                // and the cached flags are shared application-wide.
                return instance;
            }
        }
        #endregion


        /// <summary>
        /// Folder name segment used by TenderFeeVoucherFilePath, which appends
        /// "\\TenderFeeVoucherFiles" to it under the local project path. Callers set it before
        /// reading that property.
        /// </summary>
        public string _tenderNoNumber = "";

        /// <summary>
        /// Cached result of SoldByStage(). It stays false until that method runs and is refreshed
        /// only when the method is called again.
        /// </summary>
        public bool IsSoldByStage = false;

        /// <summary>
        /// Cached result of HasSaleAgreement(). It is false before the first call and keeps its
        /// last value if a later read fails.
        /// </summary>
        public bool hasSaleAgreement = false;

        /// <summary>
        /// Instance flag with no config behind it. Since there is a single instance, setting it
        /// changes what every later reader sees.
        /// </summary>
        public bool isShoppingCartToPayInfo = false;

        /// <summary>
        /// 改变支付时购物车订单的流程
        /// </summary>
        public bool isShoppingCartPayToCreateOrder = false;

        /// <summary>
        /// 是否是特定客户的项目
        /// </summary>
        public bool IsBRIDAVAN = false;

        /// <summary>
        /// Raw value of the FreeDocumentWriteContactInformation key, stored by the method of that
        /// name; empty before that method runs.
        /// </summary>
        public string freeDocumentWriteContactInformation = "";

        //功能选项请在此处添加
        public string IsNeedPayDocumentPrice = "";

        /// <summary>
        /// Raw showTipGoodsType value stored by OrderTipFunctionByGoodsType; empty until that
        /// method has run.
        /// </summary>
        public string ShowTipGoodsType = "";

        /// <summary>
        ///是否是免费标书
        /// </summary>
        public string freeDocumentHN = "";

        /// <summary>
        /// 使用的浏览器类型
        /// </summary>
        public string useBrowserType = "";

        /// <summary>
        /// The order matters: NewConfigFileClass must assign getConfigFile before
        /// GetIsHNFreeDocument dereferences it. An exception from the first call escapes through
        /// the Instance getter, while the second logs its own failures and returns "".
        /// </summary>
        private Consts()
        {
            //初始化配置文件
            NewConfigFileClass();

            //是否是免费标书
            GetIsHNFreeDocument();
        }

        /// <summary>
        /// 初始化配置文件
        /// </summary>
        public void NewConfigFileClass()
        {
            // The path is resolved from the assembly's own folder rather than the working
            // directory, so it follows the DLL wherever it is deployed. Calling this again
            // replaces the static reader for all callers.
            getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), @"Template\ShoppingCart\shoppingCart.config"));
        }

        /// <summary>
        /// 是否是按阶段售票
        /// </summary>
        /// <returns></returns>
        public bool SoldByStage()
        {
            try
            {
                // Only the exact text "true", in any letter case, turns the flag on; "1", "yes"
                // and "" all give false. A null value makes Equals throw, and the catch then
                // returns false without touching IsSoldByStage, so the field can still hold an
                // earlier true.
                string soldByStage = getConfigFile.GetAppSettingsKeyValue("IsSoldByStage");
                IsSoldByStage = soldByStage.Equals("true", StringComparison.CurrentCultureIgnoreCase);
                return IsSoldByStage;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public string GetHasBuyBidingDocument()
        {
            // Returns the raw value with no parsing and no try. Callers interpret the text
            // themselves, and a read failure propagates to them.
            string hasBuyBidingDocument=getConfigFile.GetAppSettingsKeyValue("hasBuyBidingDocument");
            return hasBuyBidingDocument;
        }

        public bool GetBankAccountInfo()
        {
            // Lower-cases the value with the current culture and compares it ordinally with
            // "true". "True" and "TRUE" enable the tip, " true" with spaces does not, and a
            // missing or empty value gives false. No try wraps the read, so a reader failure
            // propagates.
            string showBankAccountTip = getConfigFile.GetAppSettingsKeyValue("showBankAccountTip");

            if (!string.IsNullOrEmpty(showBankAccountTip))
            {
                return string.Equals("true", showBankAccountTip.ToLower());
            }
            return false;
        }

        /// <summary>
        /// 获取项目价格的单位
        /// </summary>
        /// <returns></returns>
        internal static string BidPriceUnitStr(string bidPriceUnitStr)
        {
            // Any non-empty unit, even whitespace, is returned as given. Only null or "" falls
            // back to the localized "priceUnit" entry, with "元" as the default handed to
            // GetValueByKey. Example: "万元" comes back unchanged; "" returns the lookup result.
            if (!string.IsNullOrEmpty(bidPriceUnitStr))
            {
                return bidPriceUnitStr;
            }
            return GetLangHelperInstance().GetValueByKey("priceUnit", "元");
        }

       /// <summary>
       /// 是否是特定客户的项目
       /// </summary>
        public bool IsBRIDAVANProject()
        {
            // Rereads the key and overwrites the cached IsBRIDAVAN field on every successful call,
            // so the field is meaningful only after this has run at least once.
            try
            {
                // On failure, the catch returns false and leaves IsBRIDAVAN unchanged.
                string isBRIDAVAN = getConfigFile.GetAppSettingsKeyValue("IsBRIDAVAN");
                IsBRIDAVAN = isBRIDAVAN.Equals("true", StringComparison.CurrentCultureIgnoreCase);
                return IsBRIDAVAN;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        #region IsYCZJ
        /// <summary>
        /// 读取IsZJYS配置
        /// </summary>
        /// <returns></returns>
        public bool IsYCZJ()
        {
            try
            {
                // Reads the key IsZJYS and caches nothing. Only case-insensitive "true" returns
                // true; a throw or a null value returns false.
                string isYCZJ = getConfigFile.GetAppSettingsKeyValue("IsZJYS");
                return isYCZJ.Equals("true", StringComparison.CurrentCultureIgnoreCase);
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// 获取PayForm配置
        /// </summary>
        /// <returns></returns>
        public string PayForm()
        {
            // Raw PayForm value with no default and no try, so an empty result and a read
            // exception both reach the caller unchanged.
            string payForm = getConfigFile.GetAppSettingsKeyValue("PayForm");
            return payForm;
        }

        
        #region HasSaleAgreement 是否需要售卖协议
        /// <summary>
        /// 是否需要售卖协议
        /// </summary>
        /// <returns></returns>
        public bool HasSaleAgreement()
        {
            try
            {
                // The local variable shadows the field of the same name, which is why the field is
                // written through this.; the field is updated before it is returned.
                string hasSaleAgreement = getConfigFile.GetAppSettingsKeyValue("hasSaleAgreement");
                this.hasSaleAgreement = hasSaleAgreement.Equals("true", StringComparison.CurrentCultureIgnoreCase);
                return this.hasSaleAgreement;
            }
            catch (Exception ex)
            {
                // On failure the field keeps whatever value it held before.
                return false;
            }
        }
        #endregion

        /// <summary>
        /// 顶部提示点击关闭功能
        /// </summary>
        /// <returns></returns>
        public bool HasClickTipCloseFunction()
        {
            try
            {
                string hasClickTipClose = getConfigFile.GetAppSettingsKeyValue("hasClickTipClose");
                // Writes the static hasClickCloseTip, the same flag that records whether the user
                // closed the top tip. Calling this after a close click resets the flag to the
                // configured value.
                hasClickCloseTip = hasClickTipClose.Equals("true", StringComparison.CurrentCultureIgnoreCase);
                return hasClickCloseTip;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public bool GetAppSettingsHasShoppingCart()
        {
            try
            {
                string hasShoppingCart = getConfigFile.GetAppSettingsKeyValue("hasShoppingCart");
                // Unlike most switches here, this one defaults to on. A missing or empty key
                // enables the cart, and so does a read failure after it is logged. Only a present
                // value other than "true" (compared after ToLower) disables it. Example: "False"
                // gives false; "" gives true.
                if (!string.IsNullOrEmpty(hasShoppingCart))
                {
                    return hasShoppingCart.ToLower().Equals("true");
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(ex.Message, ex);
                return true;
            }
        }
        /// <summary>
        /// 影响下载文件后面获取支付状态的时间
        /// </summary>
        /// <returns></returns>
        public int GetPaymentStatusTime()
        {
            try
            {
                // The result defaults to 5 when the key is empty or parsing fails. Convert.ToInt32
                // accepts a sign and surrounding whitespace, so " 8 " yields 8 and "-3" yields -3.
                // "5.5" or "abc" throw FormatException, and values beyond int range throw
                // OverflowException; both fall back to 5.
                string paymentStatusTime = getConfigFile.GetAppSettingsKeyValue("paymentStatusTime");
                if (string.IsNullOrEmpty(paymentStatusTime))
                {
                    return 5;
                }
                return Convert.ToInt32(paymentStatusTime);
            }
            catch (Exception ex)
            {
                return 5;
            }
        }
        /// <summary>
        /// 会员接口
        /// </summary>
        public static IMemberShip MeberShip
        {
            get
            {
                // Asks GetIMemberShip on every access rather than storing the result, so each read
                // gets whatever that factory returns at that moment.
                return Membership.Membership.GetIMemberShip();
            }
        }

        /// <summary>
        /// 获取项目的本地路径
        /// </summary>
        /// <returns></returns>
        public string GetLocalProjectPath()
        {
            // Appends a separator so callers can concatenate file names directly. CreateDirectory
            // also creates missing parent folders and does nothing for an existing one, so the
            // Exists check only skips a redundant call.
            string path = WELRITEC.BaseLibrary.Application.GetApplicationProjectDataPath() + Path.DirectorySeparatorChar;
            if (!Directory.Exists(path))
                //如果项目存储目录不存在，则自动创建
                Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// 创建一个国际化帮助类
        /// </summary>
        /// <returns></returns>
        public static LangHelper GetLangHelperInstance()
        {
            // Builds one LangHelper for the "WELRITEC.ShoppingCartAndOrder" resource scope on
            // first use and returns that same helper afterwards.
            if (langHelper == null)
                langHelper = new LangHelper("WELRITEC.ShoppingCartAndOrder");
            return langHelper;
        }

        /// <summary>
        /// 获取分类
        /// </summary>
        /// <returns></returns>
        public List<WELRITEC.BiddingProject.BLL.Model.MainNavi> GetCategoryList()
        {
            // Reads topUp.xml from the same Template\ShoppingCart folder as the config and rereads
            // it on every call. "mainNaviList" is passed to the deserializer, and no try wraps the
            // call, so a missing or malformed file throws to the caller.
            string fileName = Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), @"Template\ShoppingCart\topUp.xml");
            List<WELRITEC.BiddingProject.BLL.Model.MainNavi> returnLists = XmlSerializerHelper.DeserializerFromFile<List<WELRITEC.BiddingProject.BLL.Model.MainNavi>>(fileName, "mainNaviList");
          
            return returnLists;
        }

        /// <summary>
        /// 获取配置->是否直接显示招标单位地址
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsIsBringOutAddress()
        {
            // Key bringOutAddress uses the same "true" test as GetBankAccountInfo; absent or empty
            // means false, and read errors propagate.
            string bringOutAddress = getConfigFile.GetAppSettingsKeyValue("bringOutAddress");

            if (!string.IsNullOrEmpty(bringOutAddress))
            {
                return string.Equals("true", bringOutAddress.ToLower());
            }
            return false;
        }

        /// <summary>
        /// 获取显示发票panel配置
        /// </summary>
        /// <returns></returns>
        internal string InvoicePanel()
        {
            // "00" is returned only when the read throws. A successful read returns the value as
            // it is, so an absent key yields whatever the reader returns for it rather than "00".
            string invoicePanel = "00";
            try
            {
                invoicePanel = getConfigFile.GetAppSettingsKeyValue("invoicePanel");
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("获取发票panel配置失败", ex);
            }

            return invoicePanel;
        }

        /// <summary>
        /// 是否显示在线支付
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsIsShowOnlinePayment()
        {
            // Raw value; callers decide what text means online payment is shown.
            string isShowOnlinePayment = getConfigFile.GetAppSettingsKeyValue("isShowOnlinePayment");

            return isShowOnlinePayment;
        }

        /// <summary>
        /// 获取配置->是否在个人信息中显示私营企业
        /// </summary>
        /// <returns></returns>
        internal bool GetIsShowPrivateEnterprise()
        {
            // Key showPrivateEnterprise; any value other than case-insensitive "true" gives false.
            string showPrivateEnterprise = getConfigFile.GetAppSettingsKeyValue("showPrivateEnterprise");

            if (!string.IsNullOrEmpty(showPrivateEnterprise))
            {
                return string.Equals("true", showPrivateEnterprise.ToLower());
            }
            return false;
        }

        /// <summary>
        /// 获取配置 -> 是否支持扫码充值功能
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsHasCharging()
        {
            // The key read is hasChargingFunction, not hasCharging; an empty value gives false and
            // read errors propagate.
            string hasCharging = getConfigFile.GetAppSettingsKeyValue("hasChargingFunction");

            if (!string.IsNullOrEmpty(hasCharging))
            {
                return string.Equals("true", hasCharging.ToLower());
            }
            return false;
        }

        /// <summary>
        /// 获取专票显示配置
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsVATSpecial()
        {
            // Key vatSpecial uses the same "true" test; the special-invoice option stays off
            // unless it is set.
            string vatSpecial = getConfigFile.GetAppSettingsKeyValue("vatSpecial");

            if (!string.IsNullOrEmpty(vatSpecial))
            {
                return string.Equals("true", vatSpecial.ToLower());
            }
            return false;
        }
       
        /// <summary>
        /// 获取配置->地址和电话
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsAddressPhone()
        {
            // Key addressPhone; absent, empty or any non-"true" text gives false.
            string addressPhone = getConfigFile.GetAppSettingsKeyValue("addressPhone");

            if (!string.IsNullOrEmpty(addressPhone))
            {
                return string.Equals("true", addressPhone.ToLower());
            }
            return false;
        }

        /// <summary>
        /// 获取配置->是否只用IE打开支付页面
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsJustIE()
        {
            // Key justIE; false unless the value lower-cases to exactly "true".
            string justIE = getConfigFile.GetAppSettingsKeyValue("justIE");

            if (!string.IsNullOrEmpty(justIE))
            {
                return string.Equals("true", justIE.ToLower());
            }
            return false;
        }

        /// <summary>
        /// 获取配置->是否使用cef打开浏览器
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsUseCef()
        {
            // Key useCef; false unless the value lower-cases to exactly "true".
            string useCef = getConfigFile.GetAppSettingsKeyValue("useCef");

            if (!string.IsNullOrEmpty(useCef))
            {
                return string.Equals("true", useCef.ToLower());
            }
            return false;
        }

        /// <summary>
        /// 获取配置->选择文件的数量
        /// </summary>
        /// <returns></returns>
        public int GetAppSettingsFileCount()
        {
            // TryParse overwrites fileCount, setting it to 0 when parsing fails, which is why 4 is
            // returned explicitly afterwards instead of the variable. Example: "6" gives 6; "0",
            // "-2", "x" or an empty value give 4.
            int fileCount = 4;
            string count = getConfigFile.GetAppSettingsKeyValue("fileCount");

            if (!string.IsNullOrEmpty(count) && int.TryParse(count, out fileCount) && fileCount > 0)
            {
                return fileCount;
            }
            return 4;
        }

        /// <summary>
        /// 获取配置->选择文件的类型
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsFileType()
        {
            string type = getConfigFile.GetAppSettingsKeyValue("fileExt");

            if (string.IsNullOrEmpty(type))
            {
                // Any non-empty value replaces the whole filter. The default is a file-dialog
                // filter made of display|pattern pairs whose first entry combines all three image
                // types.
                type = "所有文件|*.jpg;*.bmp;*.png|JPG|*.jpg|BMP|*.bmp|PNG|*.png";
            }
            return type;
        }

        /// <summary>
        /// 获取配置->选择文件的文件大小
        /// </summary>
        /// <returns></returns>
        public int GetAppSettingsFileSize()
        {
            int fileSizeLimit = 20;
            string size = getConfigFile.GetAppSettingsKeyValue("fileSize");

            // Same rule as GetAppSettingsFileCount with a default of 20: only a positive integer
            // is used. Example: "50" gives 50, while "0" or "20MB" give 20.
            if (!string.IsNullOrEmpty(size) && int.TryParse(size, out fileSizeLimit) && fileSizeLimit > 0)
            {
                return fileSizeLimit;
            }
            return 20;
        }

        /// <summary>
        /// 是否支持直接发票下载功能
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsShowDownloadInvoice()
        {
            // Key showDownloadInvoice; false unless set to "true" in any case.
            string downloadInvoice = getConfigFile.GetAppSettingsKeyValue("showDownloadInvoice");

            if (!string.IsNullOrEmpty(downloadInvoice))
            {
                return string.Equals("true", downloadInvoice.ToLower());
            }
            return false;
        }

        /// <summary>
        /// 服务费是否灵活支持根据项目进行打包和解耦
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsServiceFeeByProject()
        {
            // Key serviceFeeByProject; false unless set to "true" in any case.
            string serviceFeeByProject = getConfigFile.GetAppSettingsKeyValue("serviceFeeByProject");

            if (!string.IsNullOrEmpty(serviceFeeByProject))
            {
                return string.Equals("true", serviceFeeByProject.ToLower());
            }
            return false;
        }

        /// <summary>
        /// 是否支持投标服务费功能
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsHasBidServiceFeeFunction()
        {
            // Key hasBidServiceFeeFunction; false unless set to "true" in any case.
            string hasBidServiceFeeFunction = getConfigFile.GetAppSettingsKeyValue("hasBidServiceFeeFunction");

            if (!string.IsNullOrEmpty(hasBidServiceFeeFunction))
            {
                return string.Equals("true", hasBidServiceFeeFunction.ToLower());
            }
            return false;
        }

        /// <summary>
        /// 是否有 平台服务费功能
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsPlatformServiceCharge()
        {
            try
            {
                // Same "true" test, but wrapped in a try, so a read failure also yields false
                // instead of propagating.
                string hasPlatformServiceCharge = getConfigFile.GetAppSettingsKeyValue("hasPlatformServiceCharge");
                if (!string.IsNullOrEmpty(hasPlatformServiceCharge))
                {
                    return string.Equals("true", hasPlatformServiceCharge.ToLower());
                }
                return false;
            }
            catch (Exception ex)
            {
                // The failure is swallowed without logging.
                return false;
            }
        }

        /// <summary>
        /// 获取充值金额的配置项
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingsTopUpAmount()
        {
            // Raw topUpAmount text; its format is left to the caller to parse.
            string topUpAmount = getConfigFile.GetAppSettingsKeyValue("topUpAmount");
            return topUpAmount;
        }

        /// <summary>
        /// 获取配置文件->是否必须选择私营企业
        /// </summary>
        /// <returns></returns>
        internal bool GetMustPrivateEnterprise()
        {
            // Key mustPrivateEnterprise; false unless set to "true". It reads independently of
            // showPrivateEnterprise, so the two flags are never reconciled here.
            string mustPrivateEnterprise = getConfigFile.GetAppSettingsKeyValue("mustPrivateEnterprise");

            if (!string.IsNullOrEmpty(mustPrivateEnterprise))
            {
                return string.Equals("true", mustPrivateEnterprise.ToLower());
            }
            return false;
        }

        /// <summary>
        /// 是否联系人和电话
        /// </summary>
        /// <returns></returns>
        internal bool GetAppSettingsContactInfo()
        {
            // Key isContactInfo; false unless set to "true".
            string isContactInfo = getConfigFile.GetAppSettingsKeyValue("isContactInfo");

            if (!string.IsNullOrEmpty(isContactInfo))
            {
                return string.Equals("true", isContactInfo.ToLower());
            }
            return false;
        }

        /// <summary>
        /// 获取维护发票按钮配置
        /// </summary>
        /// <returns></returns>
        internal bool GetAppSettingsInvoiceInfoUpdate()
        {
            // Key invoiceInfoUpdate; false unless set to "true".
            string invoiceInfoUpdate = getConfigFile.GetAppSettingsKeyValue("invoiceInfoUpdate");

            if (!string.IsNullOrEmpty(invoiceInfoUpdate))
            {
                return string.Equals("true", invoiceInfoUpdate.ToLower());
            }
            return false;
        }

        /// <summary>
        /// 获取需要开票配置
        /// </summary>
        /// <returns></returns>
        internal bool GetAppSettingsIsWantToApplyInvoice()
        {
            // Key isWantToApplyInvoice; false unless set to "true".
            string isWantToApplyInvoice = getConfigFile.GetAppSettingsKeyValue("isWantToApplyInvoice");

            if (!string.IsNullOrEmpty(isWantToApplyInvoice))
            {
                return string.Equals("true", isWantToApplyInvoice.ToLower());
            }
            return false;
        }

        /// <summary>
        /// 提示进行CA签章添加配置项
        /// </summary>
        /// <returns></returns>
        internal bool GetAppSettingSpromptCASignature()
        {
            try
            {
                // Key spromptCASignature; false unless set to "true", and a read failure is
                // swallowed as false.
                string spromptCASignature = getConfigFile.GetAppSettingsKeyValue("spromptCASignature");
                if (!string.IsNullOrEmpty(spromptCASignature))
                {
                    return string.Equals("true", spromptCASignature.ToLower());
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        
        /// <summary>
        /// 获取发票申请需要的浏览器配置
        /// </summary>
        /// <returns></returns>
        internal bool GetAppSettingsUseBrowser()
        {
            try
            {
                // Stores the raw value in useBrowserType and returns true for any non-empty text.
                // Example: "cef" returns true and leaves "cef" in the field, so callers read the
                // browser type from the field afterwards.
                useBrowserType = getConfigFile.GetAppSettingsKeyValue("useBrowser");
                if (!string.IsNullOrEmpty(useBrowserType))
                {
                    return  true;
                }
                return false;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("是否自由切换发票类型", e);
                return false;
            }
        }

        /// <summary>
        /// 获取是否显示未查看消息人数的配置
        /// </summary>
        /// <returns></returns>
        internal bool GetAppSettingsShowMessageInfo()
        {
            try
            {
                // Key showNotShown; false unless set to "true", including when the read throws.
                string showNotShown = getConfigFile.GetAppSettingsKeyValue("showNotShown");
                if (!string.IsNullOrEmpty(showNotShown))
                {
                    return string.Equals("true", showNotShown.ToLower());
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// 维护发票是否为新版接口
        /// </summary>
        /// <returns></returns>
        public bool NewInvoiceInfo()
        {
            try
            {
                // Key newInvoiceInfo; the bare catch turns any failure into false without logging.
                string newInvoiceInfo = getConfigFile.GetAppSettingsKeyValue("newInvoiceInfo");
                if (!string.IsNullOrEmpty(newInvoiceInfo))
                {
                    return string.Equals("true", newInvoiceInfo.ToLower());
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 是否自由切换发票类型
        /// </summary>
        /// <returns></returns>
        public bool IsFreeSwitchInvoiceType()
        {
            try
            {
                // Unlike the switches above, this one is on only when the value is "01", so "true"
                // gives false. ToLower leaves digits unchanged, so only the exact text "01"
                // matches.
                string flag = getConfigFile.GetAppSettingsKeyValue("isFreeSwitchInvoiceType");
                if (!string.IsNullOrEmpty(flag))
                {
                    return string.Equals("01", flag.ToLower());
                }
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("是否自由切换发票类型", e);
            }
            return false;
        }

        public IDownloadFile GetDownloadFileInf(string downloadUrl, string savePath,string accessToken)
        {
            // Each call builds a new transfer object; nothing is cached or reused between
            // downloads.
            IDownloadFile downloadFileIntf = null;
            //创建文件传输底层对象
            //读入系统参数相关设置，设定允许的最大文件传输并发线程数
            //读入系统参数相关设置，设定文件传输过程中发生异常允许重试的次数
            int maxThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            // Both limits are read from system settings on each call, so a settings change applies
            // to the next download object created.
            int exceptionRetryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
           // The token is appended with "&", so downloadUrl must already contain a query string.
           // The caller's downloadUrl is not modified, only this local copy.
           downloadUrl = downloadUrl + "&accessToken=" + accessToken;
           downloadFileIntf = FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, maxThreadCount, exceptionRetryTimes);
            return downloadFileIntf;
        }

        public IDownloadFile GetDownloadFileInf(string downloadUrl, string savePath)
        {
            IDownloadFile downloadFileIntf = null;
            //创建文件传输底层对象
            //读入系统参数相关设置，设定允许的最大文件传输并发线程数
            //读入系统参数相关设置，设定文件传输过程中发生异常允许重试的次数
            int maxThreadCount = SettingConfig.SystemConfigManager().GetMaxFileTransferThreadCount();
            int exceptionRetryTimes = SettingConfig.SystemConfigManager().GetFileTransferExceptionRetryTimes();
            // Same as the token overload, but the URL is passed to the factory unchanged.
            downloadFileIntf = FileTransferFactory.GetDownloadFileIntf(savePath, downloadUrl, maxThreadCount, exceptionRetryTimes);
            return downloadFileIntf;
        }

        #region GetAppSettingsDirectDownloadInvoice 是否直接下载发票
        /// <summary>
        /// 是否直接下载发票
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsDirectDownloadInvoice()
        {
            // Key directDownloadInvoice; false unless set to "true", and read errors propagate.
            var directDownloadInvoice = getConfigFile.GetAppSettingsKeyValue("directDownloadInvoice");
            if (!string.IsNullOrEmpty(directDownloadInvoice))
            {
                return string.Equals("true", directDownloadInvoice.ToLower());
            }
            return false;
        }
        #endregion
        #region GetDirectDownloadInvoiceUrl 直接下载发票url
        /// <summary>
        /// 直接下载发票url
        /// </summary>
        /// <param name="goodType"></param>
        /// <param name="orderId"></param>
        /// <returns></returns>
        internal string GetDirectDownloadInvoiceUrl(string goodType, string orderId)
        {
            string downloadUrl = "";
            string fileType = "invoiceFile";
            // goodType "01" (the BidServiceFee code) selects bidServiceInvoiceFile; every other
            // value, including null, uses invoiceFile.
            if (goodType == "01")
            {
                fileType = "bidServiceInvoiceFile";
            }
            // Example: goodType "01" and orderId "A7" give the download service URL followed by
            // "?fileType=bidServiceInvoiceFile&bizId=A7". The service URL must therefore not carry
            // its own query string.
            downloadUrl = SettingConfig.SystemConfigManager().GetDownloadFileServiceUrl() + "?fileType=" + fileType + "&bizId=" + orderId;
            return downloadUrl;
        }
        #endregion 


        /// <summary>
        /// 配置文件中的购买招标文件时的发票类型（LoadBidDocumentInvoiceType 读取）
        /// </summary>
        public string BidDocumentInvoiceType = "";

        /// <summary>
        /// 读取配置文件中的购买招标文件时的发票类型
        /// </summary>
        /// <returns>配置了发票类型时为 true</returns>
        public bool LoadBidDocumentInvoiceType()
        {
            try
            {
                // The raw value is kept in BidDocumentInvoiceType. A failure is logged and, like an
                // absent key, returns false.
                BidDocumentInvoiceType = getConfigFile.GetAppSettingsKeyValue("BidDocumentInvoiceType");
                // Any non-empty value counts as configured; callers then read the actual type from
                // BidDocumentInvoiceType.
                return !string.IsNullOrEmpty(BidDocumentInvoiceType);
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取购买招标文件是否需要指定发票配置发生错误：" + e.Message, e);
                return false;
            }
        }

        /// <summary>
        /// 是否有按goodsType显示提示功能的配置
        /// </summary>
        /// <returns></returns>
        public bool OrderTipFunctionByGoodsType()
        {
            try
            {
                // Caches the raw value and reports only whether it is non-empty; the goods types
                // themselves are read from ShowTipGoodsType afterwards.
                ShowTipGoodsType = getConfigFile.GetAppSettingsKeyValue("showTipGoodsType");
                if (string.IsNullOrEmpty(ShowTipGoodsType))
                {
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取订单中心按goodsType显示提示功能的配置发生错误", e);
                return false;
            }
        }

        public bool FreeDocumentWriteContactInformation()
        {
            try
            {
                // Same pattern: the raw value goes into freeDocumentWriteContactInformation, and
                // the return value says only whether it was non-empty.
                freeDocumentWriteContactInformation = getConfigFile.GetAppSettingsKeyValue("FreeDocumentWriteContactInformation");
                if (string.IsNullOrEmpty(freeDocumentWriteContactInformation))
                {
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取东岳集团免费标书需要去支付界面填写联系人和电话的配置发生错误" + e.Message, e);
                return false;
            }
        }
        
        

        /// <summary>
        /// 是否 联系电话和联系人信息在发票申请界面显示
        /// </summary>
        /// <returns></returns>
        public bool NeedNotInvoiceManager()
        {
            try
            {
                // Key isNeedNotInvoiceManager; false unless set to "true", and failures are logged
                // and return false.
                string needNotInvoiceManager = getConfigFile.GetAppSettingsKeyValue("isNeedNotInvoiceManager");
                if (!string.IsNullOrEmpty(needNotInvoiceManager))
                {
                    return string.Equals("true", needNotInvoiceManager.ToLower());
                }
                return false;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取是否需要发票维护界面配置发生错误"+e.Message, e);
                return false;
            }
           
        }

        //订单中心是否直接显示分割线

        internal bool GetAppSettingsShowDashLine()
        {
            // Key showDashLine; false unless set to "true", and read errors propagate.
            string showDashLine = getConfigFile.GetAppSettingsKeyValue("showDashLine");

            if (!string.IsNullOrEmpty(showDashLine))
            {
                return string.Equals("true", showDashLine.ToLower());
            }
            return false;
        }

        /// <summary>
        /// 是否有凭证汇款信息功能
        /// </summary>
        public string HasVoucherInfo()
        {
            try
            {
                // Returns the raw text. On error it logs and returns "", so a read failure looks
                // to callers the same as an empty setting.
                string isHasVoucherInfo = getConfigFile.GetAppSettingsKeyValue("hasVoucherInfo");
                return isHasVoucherInfo;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取是否需要是否有凭证汇款信息功能配置发生错误" + e.Message, e);
                return "";
            }
        }

        /// <summary>
        /// 是否有销售方式
        /// </summary>
        public string HasSaleMethod()
        {
            // Raw hasSaleMethod value with no try, so read failures propagate.
            string isHasSaleMethod = getConfigFile.GetAppSettingsKeyValue("hasSaleMethod");
            return isHasSaleMethod;

        }

        /// <summary>
        /// 是否需要从项目字段获取
        /// </summary>
        public string HasItemTypes()
        {
            // Raw hasItemTypes value. GetStrGoodsType compares it with "01" to pick the label for
            // the bid service fee code.
            string isHasItemTypes = getConfigFile.GetAppSettingsKeyValue("hasItemTypes");
            return isHasItemTypes;

        }

        /// <summary>
        /// 招标服务费是否需要专票配置
        /// </summary>
        public string TenderServiceIsHasSpecialInvoice()
        {
            // Raw TenderServiceIsHasSpecialInvoice value with no default.
            string isSpecialInvoice = getConfigFile.GetAppSettingsKeyValue("TenderServiceIsHasSpecialInvoice");
            return isSpecialInvoice;
        }

        /// <summary>
        /// 获取或设置标书费发票文件路径
        /// </summary>
        public static string TenderFeeVoucherFilePath
        {
            get
            {
                // Combines TenderInfoController's project path with Instance._tenderNoNumber and
                // creates the folder on demand. Each read therefore touches the singleton and the
                // disk, and the result depends on _tenderNoNumber at that moment.
                string path = Path.Combine(TenderInfoController.Instance.GetLocalProjectPath(), Instance._tenderNoNumber + "\\TenderFeeVoucherFiles");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return path;
            }
        }

        /// <summary>
        /// 是否不需要邮寄详细地址
        /// </summary>
        /// <returns></returns>
        public string NeedNotMailingDetailedAddress()
        {
            try
            {
                // Raw value; on error it logs and returns "", like an empty setting.
                string needNotMailingDetailedAddress = getConfigFile.GetAppSettingsKeyValue("needNotMailingDetailedAddress");
                return needNotMailingDetailedAddress;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取是否有邮寄地址和详细地址配置发生错误"+e.Message, e);
                return "";
            }
           
        }

        /// <summary>
        /// 是否配置了对公转账支付方式
        /// </summary>
        /// <returns></returns>
        public string NeedCorporateTransferPayMode()
        {
            try
            {
                // Raw value; on error it logs and returns "", like an empty setting.
                string needCorporateTransferPayMode = getConfigFile.GetAppSettingsKeyValue("needCorporateTransferPayMode");
                return needCorporateTransferPayMode;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取是否需要对公转账配置发生错误" + e.Message, e);
                return "";
            }
           
        }

        /// <summary>
        /// 是否需要订单中心刷新某条订单信息功能，（我已付款）重新刷新该条订单
        /// </summary>
        /// <returns></returns>
        public string NeedRefreshOrderInfo()
        {
            try
            {
                // Raw value; on error it logs and returns "", like an empty setting.
                string needRefreshOrderInfo = getConfigFile.GetAppSettingsKeyValue("needRefreshOrderInfo");
                return needRefreshOrderInfo;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取是否需要刷新某条订单功能（我已付款）配置发生错误" + e.Message, e);
                return "";
            }
           
        }

        /// <summary>
        /// 是否仅支持一个项目下的标书的购买需求
        /// </summary>
        /// <returns></returns>
        public string NeedOnlySupportOneProjectDocFeesPay()
        {
            try
            {
                // Raw value; on error it logs and returns "", like an empty setting.
                string needOnlySupportOneProjectDocFeesPay = getConfigFile.GetAppSettingsKeyValue("needOnlySupportOneProjectDocFeesPay");
                return needOnlySupportOneProjectDocFeesPay;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取是否需要是否仅仅支持一个项目下的标书的购买配置发生错误" + e.Message, e);
                return "";
            }
           
        }

        /// <summary>
        /// 登录接口中的电话带入缴费联系人信息电话
        /// </summary>
        /// <returns></returns>
        public string HasDifferentTelPaymentContactNum()
        {
            try
            {
                // Raw value; on error it logs and returns "", like an empty setting.
                string hasDifferentTelPaymentContactNum = getConfigFile.GetAppSettingsKeyValue("hasDifferentTelPaymentContactNum");
                return hasDifferentTelPaymentContactNum;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取云杉平台（登录接口中的电话带入缴费联系人信息电话）配置发生错误" + e.Message, e);
                return "";
            }
           
        }

        /// <summary>
        /// 顶部提示是否全部展示
        /// </summary>
        /// <returns></returns>
        public string HasShownTipAll()
        {
            try
            {
                // Raw value; on error it logs and returns "", like an empty setting.
                string hasShownTipAll = getConfigFile.GetAppSettingsKeyValue("hasShownTipAll");
                return hasShownTipAll;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取顶部提示是否全部展示配置发生错误" + e.Message, e);
                return "";
            }
          
        }
        //配置收票人表单是否必填
        public string GetIsMailingAddressMustFillIn()
        {
            try
            {
                // Reads IsMailingAddressMustFillIn as raw text. This is separate from
                // IsCheckTakerMustFillIn, which reads CheckTakerMustFillIn and returns a bool.
                string isMailingAddressMustFillIn = getConfigFile.GetAppSettingsKeyValue("IsMailingAddressMustFillIn");
                return isMailingAddressMustFillIn;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取顶部提示是否全部展示配置发生错误" + e.Message, e);
                return "";
            }

        }

       /// <summary>
       /// 是否按项目售卖也传stageid
       /// </summary>
       /// <returns></returns>
        public string HasSoldByProjectAlsoNeedStageid()
        {
            try
            {
                // Raw value; on error it logs and returns "", like an empty setting.
                string hasSoldByProjectAlsoNeedStageid = getConfigFile.GetAppSettingsKeyValue("hasSoldByProjectAlsoNeedStageid");
                return hasSoldByProjectAlsoNeedStageid;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取是否按项目售卖也穿stageid配置发生错误" + e.Message, e);
                return "";
            }
           
        }

        /// <summary>
        /// 获取需要发票下载的流程
        /// </summary>
        public string GetInvoiceDownload()
        {
            try
            {
                // Raw InvoiceDownload value; on error it logs and returns "".
                string invoiceDownload = getConfigFile.GetAppSettingsKeyValue("InvoiceDownload");
                return invoiceDownload;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取发票下载流程配置发生错误" + e.Message, e);
                return "";
            }
            
        }
        #region WinningServiceFeePayFileType 中标服务费文件类型
        /// <summary>
        /// These identifiers are static fields rather than const, so they can be reassigned at
        /// runtime, and every reader sees the change.
        /// </summary>
        public static string WIN_SERVICE_FEE = "win_service_fee";
        public static string WinningServiceFeePayFile = "winningServiceFeePayFile";
        public static string PAY_TRADING_FEE = "pay_trading_fee";
        /// <summary>
        /// 中标服务费文件类型
        /// </summary>
        /// <returns></returns>
        public string WinningServiceFeePayFileType()
        {
            try
            {
                // Raw winningServiceFeePayFileType value; on error it logs and returns "".
                string winningServiceFeePayFileType = getConfigFile.GetAppSettingsKeyValue("winningServiceFeePayFileType");
                return winningServiceFeePayFileType;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取中标服务费文件类型配置发生错误" + e.Message, e);
                return "";
            }
           
        }
        #endregion
        #region GetAppSettingsOrderIsShowWinService 中标服务商模块是否显示
        /// <summary>
        /// 中标服务商模块是否显示 
        /// </summary>
        /// <returns></returns>
        public bool GetAppSettingsOrderIsShowWinService()
        {
            try
            {
                // Key IsShowWinService; false unless set to "true", and failures return false
                // without logging.
                string isShowWinService = getConfigFile.GetAppSettingsKeyValue("IsShowWinService");
                if (!string.IsNullOrEmpty(isShowWinService))
                {
                    return string.Equals("true", isShowWinService.ToLower());
                }
                return false;
            }
            catch (Exception e)
            {
                return false;
            }
            

        }
        #endregion

        /// <summary>
        /// 商品信息是否按项目名称显示
        /// </summary>

        /// <returns></returns>
        public string GetGoodsIsShowTenderName()
        {
            try
            {
                // Raw goodsIsShowTenderName value; on error it logs and returns "".
                string goodsIsShowTenderName = getConfigFile.GetAppSettingsKeyValue("goodsIsShowTenderName");
                return goodsIsShowTenderName;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取 商品信息是否按项目名称显示配置发生错误" + e.Message, e);
                return "";
            }
            
        }
        /// <summary>
        /// 通过goodType获取商品类型名称
        /// </summary>
        /// <param name="goodsType"></param>
        /// <returns></returns>
        public string GetStrGoodsType(string goodsType)
        {
            // Maps each of the six goods-type codes to display text by exact string comparison.
            // Codes outside "00"–"05", or null, fall through to null, so callers must handle a
            // null label.
            if (goodsType == Consts.BidDocFeeType)
            {
                return "招标文件";
            }
            else if (goodsType == Consts.BidServiceFee)
            {
                // Goes through Consts.Instance, which is the same singleton as this. The config is
                // reread on every "01" lookup, and HasItemTypes has no try, so a read error
                // propagates. Example: hasItemTypes "01" gives 平台使用费; any other value gives 投标服务费.
                if (Consts.Instance.HasItemTypes() == "01")
                {
                    return "平台使用费";
                }
                else
                {
                    return "投标服务费";
                }
            }
            else if (goodsType == Consts.BidDeposite)
            {
                return "投标保证金";
            }
            else if (goodsType == Consts.PlatformServiceCharge)
            {
                return "平台服务费";
            }
            else if (goodsType == Consts.BidWinningServiceFee)
            {
                return "中标服务费";
            }
            else if (goodsType == Consts.TransactionServiceFee)
            {
                return "交易服务费";
            }
            else
            {
                // An unknown code returns null rather than an empty string.
                return null;
            }
        }

        /// <summary>
        /// 是否支持免费标书功能
        /// </summary>
        /// <returns></returns>
        public string GetIsHNFreeDocument()
        {
            try
            {
                // Refreshes freeDocumentHN, which the constructor already filled at startup;
                // calling it again picks up the current config value.
                freeDocumentHN = getConfigFile.GetAppSettingsKeyValue("getIsHNFreeDocument");
                return freeDocumentHN;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取是否是北辰集团免费标书：" + e.Message, e);
                return "";
            }
        }

        /// <summary>
        /// 新的发票显示panel是否需要显示发票类型
        /// </summary>
        /// <returns></returns>
        public string IsNewInvoicePanelNeedShowInvoiceType()
        {
            try
            {
                // Raw value; on error it logs and returns "".
                string newInvoicePanelNeedShowInvoiceType = getConfigFile.GetAppSettingsKeyValue("isNewInvoicePanelNeedShowInvoiceType");
                return newInvoicePanelNeedShowInvoiceType;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("新的发票显示panel是否需要显示发票类型配置发生错误" + e.Message, e);
                return "";
            }
        }

        /// <summary>
        /// 是否显示发票panel的提示
        /// </summary>
        /// <returns></returns>
        public string IsShowInvoiceTip()
        {
            try
            {
                // Raw value; on error it logs and returns "".
                string isShowInvoiceTip = getConfigFile.GetAppSettingsKeyValue("isShowInvoiceTip");
                return isShowInvoiceTip;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("是否显示发票panel的提示配置发生错误" + e.Message, e);
                return "";
            }
            
        }
        /// <summary>
        /// 是否是有选择意向标段的功能
        /// </summary>
        /// <returns></returns>
        public string GetIsHasSelectIntendedBidSection()
        {
            try
            {
                // Returns the reader's result directly; a failure is logged and becomes "".
                return getConfigFile.GetAppSettingsKeyValue("isHasSelectIntendedBidSection");
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取是否有选择意向标段的功能发生错误："+ e.Message, e);
                return "";
            }
           
        }
        /// <summary>
        /// 是否显示服务费发票选择功能
        /// </summary>
        /// <returns></returns>
        public string HasShowServiceFeeChoseFuction()
        {
            try
            {
                // Returns the reader's result directly; a failure is logged and becomes "".
                return getConfigFile.GetAppSettingsKeyValue("hasShowServiceFeeChoseFuction");
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("是否有显示服务费发票选择功能配置发生错误：" + e.Message, e);
                return "";
            }
            
        }

        /// <summary>
        /// 是否不需要显示重新下单按钮
        /// </summary>
        /// <returns></returns>
        public string HasNotShowRePayBtn()
        {
            try
            {
                // Returns the reader's result directly; a failure is logged and becomes "".
                return getConfigFile.GetAppSettingsKeyValue("hasNotShowRePayBtn");
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("是否不需要显示重新下单按钮（南湖集团）功能配置发生错误：" + e.Message, e);
                return "";
            }
            
        }
        /// <summary>
        /// 获取是否是平台使用费配置.
        /// </summary>
        /// <returns></returns>
        public string GetAppSettingIsRXLMPlatformUsageFee()
        {
            try
            {
                // Returns the reader's result directly; a failure is logged and becomes "".
                return getConfigFile.GetAppSettingsKeyValue("isRXLMPlatformUsageFee");
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("读取是否是青松集团平台使用费的功能发生错误：" + e.Message, e);
                return "";
            }
            
        }

        /// <summary>
        /// 上传附件前是否需要弹窗提示
        /// </summary>
        /// <returns></returns>
        internal string NeedUpLoadAttachmentFileTip()
        {
            try
            {
                // Returns the reader's result directly; a failure is logged and becomes "".
                return getConfigFile.GetAppSettingsKeyValue("needUpLoadAttachmentFileTip");
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("上传附件前是否需要弹窗提示的配置项发生错误",e);
                return "";
            }
        }

        /// <summary>
        /// 获取是否收票人信息是否必填配置
        /// </summary>
        /// <returns></returns>
        public bool IsCheckTakerMustFillIn()
        {
            try
            {
                string value = getConfigFile.GetAppSettingsKeyValue("CheckTakerMustFillIn");
                if (!string.IsNullOrEmpty(value))
                {
                    // Uses an ordinal case-insensitive comparison instead of ToLower. For ordinary
                    // input it gives the same result as the other "true" switches, independent of
                    // the current culture.
                    return string.Equals("true", value, StringComparison.OrdinalIgnoreCase);
                }
                return false;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("获取收票人信息是否不必填配置发生错误：", e);
                return false;
            }
        }

        /// <summary>
        /// 获取是否需要发票申请流程配置
        /// </summary>
        /// <returns></returns>
        public string IsNeedApplyInvoiceInfoFuction()
        {
            try
            {
                // Raw value; on error it logs and returns "".
                return getConfigFile.GetAppSettingsKeyValue("isNeedApplyInvoiceInfoFuction");
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("获取是否需要发票申请流程配置发生错误：",e);
                return "";
            }
        }

        /// <summary>
        /// 获取是否需要凭证支付时候填写支付时间配置
        /// </summary>
        /// <returns></returns>
        public string IsNeedPayTimeInfoFuction()
        {
            try
            {
                // Raw value; on error it logs and returns "".
                return getConfigFile.GetAppSettingsKeyValue("isNeedPayTimeInfoFuction");
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("获取是否需要凭证支付时候填写支付时间配置发生错误：", e);
                return "";
            }
        }

        /// <summary>
        /// 获取是否校验发票抬头与供应商名称是否一致
        /// </summary>
        /// <returns></returns>
        public string IsNeedVerifyInvoiceHeaderFuction()
        {
            try
            {
                // Raw value; on error it logs and returns "".
                return getConfigFile.GetAppSettingsKeyValue("isNeedVerifyInvoiceHeaderFuction");
            }
            catch (Exception e)
            {
                LogHelper.WriteLog("获取是否校验发票抬头与供应商名称是否一致配置发生错误：", e);
                return "";
            }
        }

        /// <summary>
        /// 订单状态
        /// </summary>
        public enum OrderStatus
        {
            /// <summary>
            /// Integer-backed, with None = 0, so default(OrderStatus) is None. It is independent of
            /// the string OrderStatus_* codes above.
            /// </summary>
            None = 0,
            OnGoing = 1,
            Finished = 2,
        }
    }
}
