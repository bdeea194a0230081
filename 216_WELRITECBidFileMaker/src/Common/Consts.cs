/*
 * Holds process-wide static state for the bid file maker, with no instances. It defines the fixed
 * names of the XML, PDF and database files in a bid package and their XML root nodes, plus
 * bookmark names and prefixes. It also tracks the current tender, package and edit folder, shared
 * PDF editor instances, and localized UI labels. Labels are resolved through one lazily created
 * LangHelper, which falls back to built-in Chinese text. Some switches are read from SettingConfig
 * on every access, while others are captured once when the type initializes. BidEditPath must be
 * set before IsHaveHtmlPrice is called, because the HTML price file is looked up in that folder.
 */
using System.Collections.Generic;
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary;
using WELRITEC.BaseModel;
using WELRITEC.BidFileMaker.Model;
using WELRITEC.Res;
using PDF.Interface;

namespace WELRITEC.BidFileMaker.Common
{
    public class Consts
    {

        #region 紧急报价需求产品功能点
        /// <summary>
        /// 紧急报价xml格式文件名称
        /// </summary>
        public const string MulPriceItem_XmlFileName = "MulPriceFileItem.xml";
        /// <summary>
        /// 紧急报价要求文档根节点
        /// </summary>
        public const string BidOpening_RootName = "bidPriceList";
        /// <summary>
        /// 紧急报价新书签
        /// </summary>
        public const string Mulprice_Bookmark = "gxebdItem_mulprice";
        /// <summary>
        /// 紧急报价要求书签
        /// </summary>
        public const string MulInstruction_Bookmark = "mulpriceinstruction";
        /// <summary>
        /// 紧急报价名称书签
        /// </summary>
        public const string MulName_Bookmark = "mulpricename";
        /// <summary>
        /// 紧急报价标题书签
        /// </summary>
        public const string MulTitle_Bookmark = "mulpricetitle";
        /// <summary>
        /// 紧急报价单位书签
        /// </summary>
        public const string MulUnit_Bookmark = "mulpriceunit";
        /// <summary>
        /// 是否是保存之前通过保存获得的是否有操作导致标段信息变动
        /// </summary>
        public static bool MulPriceGridChanged;

        /// <summary>
        /// 投标信封
        /// </summary>
        public const string TenderEnvelopName = "BidEnvelop.xml";

        /// <summary>
        /// 附件索引
        /// </summary>
        public const string BidAppendixIndexFileName = "BidAppendix.xml";

        /// <summary>
        /// 投标文件结构
        /// </summary>
        public const string TenderStructXmlName = "TenderStruct.xml";

        /// <summary>
        /// 投标文件目录
        /// </summary>
        public const string TenderDocumentXmlName = "BidFileIndex.xml";

        /// <summary>
        /// Name of the backup copy of the bid file index, kept beside BidFileIndex.xml.
        /// </summary>
        public const string TenderDocumentBackupXmlName = "BidFileIndexBackup.xml";
        /// <summary>
        /// 标书目录xml根节点名
        /// </summary>
        public const string BidFileIndexXmlRootName = "bidFileItemList";

        /// <summary>
        /// 标书结构xml根节点名
        /// </summary>
        public const string TenderStructXmlRootName = "chapterList";

        /// <summary>
        /// 附件目录表
        /// </summary>
        public const string TenderAppendixXmlName = "TenderAppendix.xml";

        /// <summary>
        /// 报价数据表
        /// </summary>
        public const string PriceXmlName = "BidPrice.xml";

        /// <summary>
        /// 报价数据表(临时)
        /// </summary>
        public const string PriceXmlTempName = "BidPriceTemp.xml";

        /// <summary>
        /// 招标单位限制只能对gxebdprice 这个书签赋值
        /// </summary>
        public const string BidPriceId = "gxebdprice_lowercase";

        /// <summary>
        /// Base name for the purchase file; it has no extension, so callers supply one.
        /// </summary>
        public const string PurchaseFileName = "PurchaseFile";

        /// <summary>
        /// Name of the XML file that stores document properties.
        /// </summary>
        public const string DocPropsFileName = "DocProps.xml";

        /// <summary>
        /// Name of the XML index file for the bid price tables.
        /// </summary>
        public const string BidPriceTableIndexFileName = "BidPriceTableIndex.xml";

        /// <summary>
        /// Name of the XML file that stores custom properties.
        /// </summary>
        public const string CustomPropertyFileName = "CustomProperty.xml";

        /// <summary>
        /// 附件Root名称
        /// </summary>
        public const string taRootName = "appendices";

        /// <summary>
        /// 清单及计价子库文件名
        /// </summary>
        public const string BillFileName = "bill.mdb";
        #endregion


        /// <summary>
        /// 如果为True，该文档需要构造工程结构
        /// </summary>
        public static bool IsNeedBidFileStruct = false;

        /// <summary>
        /// Shared PDF editor slot. It is null until other code assigns an IPdf implementation, so
        /// readers must check for null.
        /// </summary>
        public static IPdf PDFEditor = null;

        /// <summary>
        /// Separate PDF editor slot used for signing. It starts null, like the other editor slots.
        /// </summary>
        public static IPdf PDFEditorSign = null;

        /// <summary>
        /// PDF editor slot for the EQ composite document named by EQCompositeFileName.
        /// </summary>
        public static IPdf EQPDFEditor = null;

        /// <summary>
        /// PDF editor slot that goes with the edit type held in EQEditorType.
        /// </summary>
        public static IPdf EditTypePDFEditor = null;

        /// <summary>
        /// Default file name for the EQ composite PDF. It is a mutable static rather than a const,
        /// so it can be reassigned at run time.
        /// </summary>
        public static string EQCompositeFileName = "EQCompositeFileName.pdf";

        /// <summary>
        /// 编辑标段文件的类型字段
        /// </summary>
        public static string EQEditorType { get; set; }

        /// <summary>
        /// 技术标的类型字段
        /// </summary>
        public static string TechnologyTypeName = "Technology";

        /// <summary>
        /// 商务标的类型字段
        /// </summary>
        public static string BusinessTypeName = "Business";

        /// <summary>
        /// Fallback type name used beside TechnologyTypeName and BusinessTypeName.
        /// </summary>
        public static string DefaultTypeName = "SystemChapterType";

        /// <summary>
        /// 当前打开的标段文件项数据
        /// </summary>
        public static string BidFileDataItemFilePath = "";

        /// <summary>
        /// 当前文件是二维码签章的文件（不需要弹出定制化签章面板）
        /// </summary>
        public static bool isHaveQRCodeSignPic = false;

        /// <summary>
        /// 紧急报价附件PDF实例
        /// </summary>
        public static IPdf PDFPriceAttachment = null;

        /// <summary>
        /// PDF instance for the bill attachment, the counterpart of PDFPriceAttachment. It starts
        /// null.
        /// </summary>
        public static IPdf PDFBillAttachment = null;

        /// <summary>
        /// Signing type of the current key PDF. It stays null until assigned.
        /// </summary>
        public static string CurrKeyPDFSignType = null;

        /// <summary>
        /// 是否需要弹出定制化签章窗口，由配置文件控制
        /// </summary>
        public static bool IsNeedSignature
        {
            // Queried from the system configuration on every read, so a configuration change takes
            // effect without restarting.
            get { return SettingConfig.SystemConfigManager().GetAppSettingsIsNeedSignature(); }
        }

        /// <summary>
        /// 文档更改标志 紧急报价编制切换界面 现在切换无保存选择直接切换
        /// </summary>
        public static bool IsChangedDoc = false;

        private static string bTName;

        private static string offerFileName;

        private static string inventoryFileName;

        /// <summary>
        /// 商务技术文件名称
        /// </summary>
        public static string BTName
        {
            // The getter always asks the language resource for key Consts_BTName and falls back to
            // the Chinese literal when the key is absent. The same key-plus-fallback pattern is
            // used by every localized label below.
            get { return GetLangHelperInstance().GetValueByKey("Consts_BTName", "商务技术文件"); }
            set { bTName = value; }
        }

        public static string OfferFileName
        {
            get { return GetLangHelperInstance().GetValueByKey("Consts_OfferFileName", "报价文件"); }
            set { offerFileName = value; }
        }

        public static string InventoryFileName
        {
            get { return GetLangHelperInstance().GetValueByKey("Consts_InventoryFileName", "清单文件"); }
            set { inventoryFileName = value; }
        }

        /// <summary>
        /// Picks the resource key from IsIncludeNotPublicBid. The exact string "01" selects
        /// Consts_BusinessName_mb; any other value, including the empty default, selects
        /// Consts_BusinessName_swb.
        /// </summary>
        public static string BusinessName
        {
            get { return IsIncludeNotPublicBid == "01" ? GetLangHelperInstance().GetValueByKey("Consts_BusinessName_mb", "明标部分") : GetLangHelperInstance().GetValueByKey("Consts_BusinessName_swb", "商务标文件"); }
        }

        /// <summary>
        /// Mirrors BusinessName. When IsIncludeNotPublicBid is "01" the key is
        /// Consts_TechnicalName_ab; otherwise it is Consts_TechnicalName.
        /// </summary>
        public static string TechnicalName
        {
            get { return IsIncludeNotPublicBid == "01" ? GetLangHelperInstance().GetValueByKey("Consts_TechnicalName_ab", "暗标部分") : GetLangHelperInstance().GetValueByKey("Consts_TechnicalName", "技术标文件"); }
        }

        /// <summary>
        /// Private localized name, exposed read-only through ApplicationName.
        /// </summary>
        private static string applicationName
        {
            get { return GetLangHelperInstance().GetValueByKey("Consts_applicationName", "投标文件"); }
        }

        public static string ApplicationName
        {
            get { return applicationName; }
        }
       

        /// <summary>
        /// Index item lists for the bid file and its business and technology sections. They start
        /// null until the index is loaded, so readers must handle null.
        /// </summary>
        public static List<BidFileIndexItem> BidFileInfoList;//投标文件名称

        public static List<BidFileIndexItem> BusinessTechnologyFileInfoList; //技术标或商务标文件名称

        public static List<BidFileIndexItem> BusinessFileInfoList;//商务标文件名称

        public static List<BidFileIndexItem> TechnologyFileInfoList; //技术标文件名称

        /// <summary>
        /// Localized label for the evaluation explanation entry.
        /// </summary>
        public static string EvaExplain
        {
            get { return GetLangHelperInstance().GetValueByKey("Consts_EvaExplain", "评审说明"); }
        }

        /// <summary>
        /// Localized label for the link to the evaluation factor response table.
        /// </summary>
        public static string EvalFactorsLink
        {
            get { return GetLangHelperInstance().GetValueByKey("Consts_EvalFactorsLink", "评审指标响应一览表"); }
        }

        /// <summary>
        /// 标书报价文件根节点
        /// </summary>
        public static List<BidFileIndexItem> BidPriceFileInfoList;

        /// <summary>
        /// 标书清单文件根节点
        /// </summary>
        public static List<BidFileIndexItem> BillFileInfoList;

        /// <summary>
        /// 当前编辑文件是否已经转换为pdf
        /// </summary>
        public static bool IsConverted;

        /// <summary>
        /// 是否开启币种选择功能
        /// </summary>
        public static bool IsCurrencySelect = SettingConfig.SystemConfigManager().GetAppSettingsIsCurrencySelect();

        /// <summary>
        /// 是否启用预算提示功能
        /// </summary>
        public static bool IsBudgetTips
        {
            get { return SettingConfig.SystemConfigManager().GetAppSettingsIsBudgetTips(); }
        }

        /// <summary>
        /// 是否强制绑定打分点初始化
        /// </summary>
        public static bool IsBindingEvaluation
        {
            get { return SettingConfig.SystemConfigManager().GetAppSettingsIsBindingEvaluation(); }
        }

        /// <summary>
        /// 清单文件对象
        /// </summary>
        public static BidFileIndexItem BidPriceFileItem = null;

        /// <summary>
        /// 清单文件对象集合
        /// </summary>
        public static List<BidFileIndexItem> EQ_BidFileIndexItemList = null;

        /// <summary>
        /// 目录首节点
        /// </summary>
        public static BidFileIndexItem BusinessRootItem = null;

        /// <summary>
        /// 目录首节点
        /// </summary>
        public static BidFileIndexItem TechnologyRootItem = null;

        /// <summary>
        /// 目录首节点
        /// </summary>
        public static BidFileIndexItem BTRootItem = null;

        /// <summary>
        /// 投标文件XML字符串
        /// </summary>
        public static string BidIndexFileXmlStr = "";

        /// <summary>
        /// 签章图片
        /// </summary>
        public static string SignPicBase64Str = null;

        /// <summary>
        /// Read from the application configuration file when the class first loads. AppSettings.Get
        /// returns null when the importBidFileType key is missing, so this can be null.
        /// </summary>
        public static string ImportBidFileType = System.Configuration.ConfigurationManager.AppSettings.Get("importBidFileType");

        /// <summary>
        /// Price table information for the current bid. It starts null.
        /// </summary>
        public static BidPriceTableItemInfo BidPriceTableItemInfo = null;

        /// <summary>
        /// Backing fields for the bid location properties below. The edit directory defaults to the
        /// relative name EditBuffer.
        /// </summary>
        private static string bidPath;
        private static string docId;
        private static string bidEditPath;
        private static string bidEditDirectory = "EditBuffer";
        /// <summary>
        /// Bid totals carried over from the bill modules, kept as strings and empty until a bill
        /// supplies them.
        /// </summary>
        public static string TotalPriceFromBridatoBill = "";
        public static string TotalPriceFromRALVOBEXBill = "";

        /// <summary>
        /// Relative name of the temporary edit directory. The user id defaults to Anonymous until
        /// UserId is set.
        /// </summary>
        public static string BidEditTempDirectory = "EditTemp";
        private static string defaultUserId = "Anonymous";
        /// <summary>
        /// Token kept for the session; it is empty until assigned.
        /// </summary>
        public static string AccessToken = "";
        #region 标段书签以gxebd_unprotect_{标段说明或序号}_ 格式编制
        /// <summary>
        /// Prefix for editable section bookmarks. A full name is built as this prefix plus a
        /// section description or number plus a trailing underscore, as the region title describes.
        /// </summary>
        public static string EditBookMark = "gxebdItem_unprotect_";
        #endregion

        /// <summary>
        /// 公告ID，可用于从网站查询公告相信信息
        /// </summary>
        public static string BulletinId = string.Empty;

        /// <summary>
        /// Identity of the current tender. These start empty and are filled when a project is
        /// opened or created.
        /// </summary>
        public static string TenderNo = string.Empty;
        public static string TenderName = string.Empty;
        private static string packId = string.Empty;

        /// <summary>
        /// 分段类型
        /// </summary>
        public static string StageType = "01";

        /// <summary>
        /// 是否需要交纳服务费
        /// </summary>
        public static string IsNeedBidServiceFee = "";//“”|”00“|”01“

        /// <summary>
        /// 是否已交纳服务费
        /// </summary>
        public static string BidServiceFeeStatus = "";//“”|”00“|”01“

        /// <summary>
        /// 组织机构代码信息
        /// </summary>
        public static string OrgCode;

        /// <summary>
        /// Method code string, defaulting to "01".
        /// </summary>
        public static string decMethod = "01";

        /// <summary>
        /// 专家评审方法1综合评估法 2最小评风险法  新接口方式 01 综合评估法 02最低评标价法
        /// </summary>
        public static string TenderMethord = "";

        /// <summary>
        /// 是否有工程量清单
        /// </summary>
        public static string HasBill = "";

        /// <summary>
        /// 最高限价
        /// </summary>
        public static string LimitPrice = "";

        /// <summary>
        /// 预算金额
        /// </summary>
        public static string BiddingBudget = "";

        /// <summary>
        /// Backing fields for the tender and package identity properties below. TenderNo_Old and
        /// PackCode_Old are public fields that hold earlier values next to the current ones.
        /// </summary>
        private static string tenderNoNumber = string.Empty;
        private static string packCode = string.Empty;
        public static string TenderNo_Old;
        public static string PackCode_Old;
        private static string packName = string.Empty;
        private static string tempTenderPath;
        private static bool isCreateByDownLoadProject = false;

        /// <summary>
        /// Name of the file currently being edited. It is empty until set.
        /// </summary>
        private static string currentFileName = "";

        /// <summary>
        /// 是否是HTML格式报价文件
        /// </summary>
        public static bool IsHtmlPrice = false;

        /// <summary>
        /// Backing field for HostApp. While it is null, UserId falls back to the default user id.
        /// </summary>
        private static ISmartPluginContainer hostApp;

        public static string BidPath
        {
            get { return bidPath; }
            set { bidPath = value; }
        }

        public static string DocId
        {
            get { return docId; }
            set { docId = value; }
        }

        /// <summary>
        /// Edit folder for the open bid, used by IsHaveHtmlPrice to find the HTML price file.
        /// </summary>
        public static string BidEditPath
        {
            get { return bidEditPath; }
            set
            {
                // A null or empty value is ignored, so the previous path stays in effect and the
                // mirrored value is not touched.
                if (!string.IsNullOrEmpty(value))
                {
                    // Collapses each doubled backslash into one in a single left-to-right pass.
                    // For example, C:\\Bid\\Edit becomes C:\Bid\Edit, and a run of three
                    // backslashes becomes two.
                    bidEditPath = value.Replace("\\\\", "\\");
                    // The parts 216 embeds (230's bill, 103's factor link page) read the edit folder from 055's Consts.
                    WELRITEC.BidFileBaseData.Consts.BidEditPath = bidEditPath;
                }
            }
        }

        public static string BidEditDirectory
        {
            get { return bidEditDirectory; }
            set { bidEditDirectory = value; }
        }

        public static string TenderNoNumber
        {
            get { return tenderNoNumber; }
            set { tenderNoNumber = value; }
        }

        public static string PackId
        {
            get { return packId; }
            set { packId = value; }
        }

        public static string PackCode
        {
            get { return packCode; }
            set { packCode = value; }
        }

        public static string PackName
        {
            get { return packName; }
            set { packName = value; }
        }

        public static string TempTenderPath
        {
            get { return tempTenderPath; }
            set { tempTenderPath = value; }
        }

        public static bool IsCreateByDownLoadProject
        {
            get { return isCreateByDownLoadProject; }
            set { isCreateByDownLoadProject = value; }
        }

        public static string CurrentFileName
        {
            get { return currentFileName; }
            set { currentFileName = value; }
        }

        /// <summary>
        /// Reports whether an HTML version of the price file exists in the edit folder, and records
        /// the answer in the static IsHtmlPrice.
        /// </summary>
        public static bool IsHaveHtmlPrice(string priceFileName, ref string priceHFileName)
        {
            try
            {
                // Only the file name without its extension is kept, so the folder of priceFileName
                // is ignored. For example, D:\x\BidPrice.xml gives BidPrice, and the method looks
                // for BidEditPath\BidPrice.htm.
                string priceFileNameNotExt = System.IO.Path.GetFileNameWithoutExtension(priceFileName);
                string priceFileNameHtm = System.IO.Path.Combine(BidEditPath, priceFileNameNotExt + ".htm");
                if (System.IO.File.Exists(priceFileNameHtm))
                {
                    // The ref argument is written only on a hit. On a miss or an error the
                    // caller's value is left unchanged.
                    priceHFileName = priceFileNameHtm;
                    IsHtmlPrice = true;
                    return true;
                }

                // A miss resets the flag, so a stale true from an earlier file does not remain.
                IsHtmlPrice = false;
                return false;
            }
            catch (System.Exception ex)
            {
                // If BidEditPath is still null, Path.Combine throws, which lands here. The result
                // is false, and IsHtmlPrice keeps whatever value it had before.
                Comm.Library.LogHelper.WriteLog(ex.Message, ex);
                return false;
            }
        }

        /// <summary>
        /// 河北版本清单计价子库文件名
        /// </summary>
        private static string billTemplateDBPath = WELRITEC.BaseLibrary.Application.GetBidMakerTemplatePath() + System.IO.Path.DirectorySeparatorChar + "BillTemplate" + System.IO.Path.DirectorySeparatorChar;

        /// <summary>
        /// ZGH版本清单计价子库文件名
        /// </summary>
        private static string ralvobexBillTemplateDbPath = WELRITEC.BaseLibrary.Application.GetBidMakerTemplatePath() + System.IO.Path.DirectorySeparatorChar + "RALVOBEXBillTemplate" + System.IO.Path.DirectorySeparatorChar;

        /// <summary>
        /// YT版本清单计价子库文件名
        /// </summary>
        private static string ytBillTemplateDbPath = WELRITEC.BaseLibrary.Application.GetBidMakerTemplatePath() + System.IO.Path.DirectorySeparatorChar + "YTBillTemplate" + System.IO.Path.DirectorySeparatorChar;

        /// <summary>
        /// 清单计价子库文件名
        /// </summary>
        public static string BillTemplateDBPath
        {
            // The value can be replaced at run time. The setter stores the value exactly as given
            // and does not add a trailing separator.
            get { return billTemplateDBPath; }
            set { billTemplateDBPath = value; }
        }

        /// <summary>
        /// 清单计价子库文件名（RALVOBEX）
        /// </summary>
        public static string RALVOBEXBillTemplateDBPath
        {
            get { return ralvobexBillTemplateDbPath; }
            set { ralvobexBillTemplateDbPath = value; }
        }

        /// <summary>
        /// 清单计价子库文件名（YT）
        /// </summary>
        public static string YTBillTemplateDBPath
        {
            get { return ytBillTemplateDbPath; }
            set { ytBillTemplateDbPath = value; }
        }


        /// <summary>
        /// 是否是多轮次
        /// </summary>
        public static bool IsMultipleRounds
        {
            // Hard-coded to false, so any code that branches on multiple rounds always takes the
            // single-round path.
            get { return false; }
        }

        /// <summary>
        /// 是否包含暗标文件
        /// </summary>
        public static string IsIncludeNotPublicBid = "";

        /// <summary>
        /// 是否放弃投标
        /// </summary>
        public static string IsGiveUpBid = "";

        /// <summary>
        /// 投标文件类型
        /// </summary>
        public static string bidDocumentType = "";

        /// <summary>
        /// 投标单位
        /// </summary>
        public static string OrganizationName = "";

        /// <summary>
        /// 投标开始时间 能够投标的时间
        /// </summary>
        public static string BidStartTime = "";

        /// <summary>
        /// 投标截止时间 超过这个时间递交无效
        /// </summary>
        public static string BidEndTime = "";

        /// <summary>
        /// 轮次ID
        /// </summary>
        public static string currentRoundsCode = "";

        public static string TotalPriceFromYTBill = "";

        /// <summary>
        /// Cached language helper, created by GetLangHelperInstance on first use and reused for
        /// every localized label here.
        /// </summary>
        private static WELRITEC.Res.LangHelper langHelper = null;

        /// <summary>
        /// 报价标的总额
        /// </summary>
        public static string TotalPriceFromBQZBBill = "";


        /// <summary>
        /// 河北版本清单计价子库文件名
        /// </summary>
        private static string bqzbBillTemplateDbPath = WELRITEC.BaseLibrary.Application.GetBidMakerTemplatePath() + System.IO.Path.DirectorySeparatorChar + "BQZBBillTemplate" + System.IO.Path.DirectorySeparatorChar;

        /// <summary>
        /// 清单计价子库文件名（秦皇岛版本）
        /// </summary>
        public static string BQZBBillTemplateDBPath
        {
            get { return bqzbBillTemplateDbPath; }
            set { bqzbBillTemplateDbPath = value; }
        }

        /// <summary>
        /// 是否支持多语言
        /// </summary>
        public static bool isSupportLanguage
        {
            get
            {
                // Delegates to the shared language helper, so the first read of this property also
                // creates that helper.
                return GetLangHelperInstance().isSupportLanguage;
            }
        }

        /// <summary>
        /// 报价单位
        /// </summary>
        public static string PriceUnit { get; set; }

        /// <summary>
        /// CA结果提示机构类型
        /// </summary>
        public static string CaOrgType = "";

        /// <summary>
        /// Backing field for Password. It is null until assigned.
        /// </summary>
        private static string password;

        /// <summary>
        /// 删除应用
        /// </summary>
        public static string deleteStr
        {
            get { return GetLangHelperInstance().GetValueByKey("Consts_deleteStr", "删除"); }
        }

        /// <summary>
        /// 导入应用
        /// </summary>
        public static string ImportStr
        {
            get { return GetLangHelperInstance().GetValueByKey("Consts_ImportStr", "导入"); }
        }

        /// <summary>
        /// 导入响应文件
        /// </summary>
        public static string ImportResponseStr
        {
            get { return GetLangHelperInstance().GetValueByKey("Consts_ImportResponseStr", "导入响应文件"); }
        }

        /// <summary>
        /// 已签章
        /// </summary>
        public static string FinishedSignature
        {
            get { return GetLangHelperInstance().GetValueByKey("Consts_FinishedSignature", "已签章"); }
        }

        /// <summary>
        /// 未签章
        /// </summary>
        public static string UnfinishedSignature
        {
            get { return GetLangHelperInstance().GetValueByKey("Consts_UnfinishedSignature", "未签章"); }
        }

        /// <summary>
        /// 绑定
        /// </summary>
        public static string Bindingstr
        {
            get { return GetLangHelperInstance().GetValueByKey("Consts_binding", "绑定"); }
        }

        /// <summary>
        /// 定位
        /// </summary>
        public static string Locationstr
        {
            get { return GetLangHelperInstance().GetValueByKey("Consts_Location", "定位"); }
        }

        /// <summary>
        /// 无需绑定
        /// </summary>
        public static string Nobindingstr
        {
            get { return GetLangHelperInstance().GetValueByKey("Consts_Nobinding", "无需绑定"); }
        }

        /// <summary>
        /// 币种
        /// </summary>
        public static List<CurrencyData> CurrencyDataList
        {
            get
            {
                // Calls CurrencyType.getCurrencyTypeList on every read; nothing is stored in this
                // class.
                return CurrencyType.getCurrencyTypeList();
            }
        }

        /// <summary>
        /// 获取多语言对象
        /// </summary>
        /// <returns></returns>
        public static WELRITEC.Res.LangHelper GetLangHelperInstance()
        {
            // Lazy initialization: the first call creates the helper for the WELRITEC.BidFileMaker
            // resource set, and later calls return the same instance.
            if (langHelper == null)
            {
                langHelper = new WELRITEC.Res.LangHelper("WELRITEC.BidFileMaker");
            }
            return langHelper;
        }

        /// <summary>
        /// 云平台版本标识
        /// </summary>
        public static string PlatformCode = "";

        /// <summary>
        /// 统一交易码
        /// </summary>
        public static string UnifiedTransactionCode = "";

        /// <summary>
        /// 应用服务平台token
        /// </summary>
        public static string AccessToken_AppService = "";

        /// <summary>
        /// 登录账号 类型
        /// </summary>
        public static string LoginUserType = "";
        /// <summary>
        /// Plugin host container. UserId prefers the host's master account whenever this is set.
        /// </summary>
        public static ISmartPluginContainer HostApp
        {
            get { return Consts.hostApp; }
            set { Consts.hostApp = value; }
        }

        public static string UserId
        {
            get
            {
                // The host account is used only when both the host and its MasterAccountInfo are
                // non-null; otherwise the stored default is returned. Each read writes a log line.
                if (HostApp != null && HostApp.MasterAccountInfo != null)
                {
                    Comm.Library.LogHelper.WriteLog("Get UserId from Host:" + HostApp.MasterAccountInfo.LoginAccount);
                    return HostApp.MasterAccountInfo.LoginAccount;//登录账号
                }
                else
                {
                    Comm.Library.LogHelper.WriteLog("Get UserId from def:" + defaultUserId);
                    return defaultUserId;
                }
            }
            // Updates the stored default and BaseLibrary's Application.UserName together. While a
            // host with account info is attached, the getter still returns the host login instead
            // of this value.
            set
            {
                Comm.Library.LogHelper.WriteLog("set UserId:" + value); defaultUserId = value;
                // Keeps Application.UserName equal to the value just stored in the default user
                // id.
                WELRITEC.BaseLibrary.Application.UserName = defaultUserId;
            }
        }

        /// <summary>
        /// Plain pass-through property over the static password field, with no processing on get or
        /// set.
        /// </summary>
        public static string Password
        {
            get { return Consts.password; }
            set { Consts.password = value; }
        }
    }
}
