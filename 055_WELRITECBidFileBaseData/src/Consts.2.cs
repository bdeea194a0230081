using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Comm.Controls;
using WELRITEC.AppFrame;
using Comm.Library.Log;


using System.Data.OleDb;
using WELRITEC.EvaluationFactorsModels;
using WELRITEC.BaseModel;
using WELRITEC.PriceModels;
using WELRITEC.BaseLibrary;
using WELRITEC.Internationalized;

namespace WELRITEC.BidFileBaseData
{
    /// <summary>
    /// 此命名空间中使用的常量定义  BidFileBaseInfo.xml
    /// </summary>
    public static class Consts
    {
        /// <summary>
        /// Shared lists of bid file index items for the whole plugin; they stay null until some
        /// code assigns them.
        /// </summary>
        public static List<BidFileIndexItem> BidFileInfoList;
        public static List<BidFileIndexItem> BusinessTechnologyFileInfoList;
        public static List<BidFileIndexItem> BusinessFileInfoList;
        public static List<BidFileIndexItem> TechnologyFileInfoList;
        public static List<BidFileIndexItem> BidPriceFileInfoList;
        public static List<BidFileIndexItem> BillFileInfoList;
        public static BidFileIndexItem BidPriceFileItem;
     
        public static List<BidFileIndexItem> EQ_BidFileIndexItemList;

        /// <summary>
        /// 投标标段父级文件夹 
        /// </summary>
        public static BidFileIndexItem BusinessRootItem;

        /// <summary>
        /// 技术标段父级文件夹 
        /// </summary>
        public static BidFileIndexItem TechnologyRootItem;

        /// <summary>
        /// 商务技术标段(父级文件夹) 
        /// </summary>
        public static BidFileIndexItem BTRootItem;
        /// <summary>
        /// Starts as an empty list, so readers see null only if something assigns null to it.
        /// </summary>
        public static List<RespItemInfo> ListRespItem = new List<RespItemInfo>();




        /// <summary>
        /// Keyed by string; values are stored as object, so callers must cast back to the type they
        /// put in.
        /// </summary>
        public static Dictionary<string, object> EditorsDic = new Dictionary<string, object>();
        private static String bidEditPath;

        public static String CurrKeyPDFSignType;

        public static BidPriceTableItemInfo BidPriceTableItemInfo { get; set; }
        public static string StartParams { get; set; }

        #region 文件存放路径
 
        /// <summary>
        /// EQ文件名后可自动拼上（文档中保存）
        /// </summary>
        public const string EQRespItemFileName = "RespItemEQ.xml";
        public const string ATRespItemFileName = "RespItemAT.xml";

        /// <summary>
        /// 投标标段数据文件 
        /// </summary>
        public const string BidFileBaseInfoFileName = "BidFileBaseInfo.xml";
        /// <summary>
        /// 分包报价Xml数据文件 
        /// </summary>
        public const string MulPriceItem_XmlFileName = "MulPriceFileItem.xml";
        public const string BillMDBFileName = "bill.mdb";

        /// <summary>
        /// 投标信封文件
        /// </summary>
        public const string TenderEnvelopName = "BidEnvelop.xml";
        /// <summary>
        /// 码表索引文件
        /// </summary>
        public const string BidAppendixIndexFileName = "BidAppendix.xml";

        /// <summary>
        /// 评审指标文件
        /// </summary>
        public const string EvalFactorsXmlName = "EvaluationFactors.xml";
        /// <summary>
        /// 招标文件结构（各标段对应的模板）
        /// 以标段Id开头
        /// </summary>
        public const string TenderStructXmlName = "TenderStruct.xml";

        /// <summary>
        /// 招标文件结构（各标段对应的模板）
        /// 以标段Id开头
        /// 保存时使用的临时文件名
        /// </summary>
        public const string TenderStructXmlName_T = "TenderStruct_T.xml";

        /// <summary>
        /// XXX.index文章档目录索引文件名
        /// :由标段 ID拼成   
        /// </summary>
        public const string TenderDocumentXmlName = "BidFileIndex.xml";
        /// <summary>
        /// 标的目录索引备份文件
        /// XXX_B.index备份文件
        /// </summary>
        public const string TenderDocumentBackupXmlName = "BidFileIndexBackup.xml";

        /// <summary>
        /// 招标附件
        /// </summary>
        public const string TenderAppendixXmlName = "TenderAppendix.xml";
        /// <summary>
        /// 标的报价
        /// </summary>
        public const string PriceXmlName = "BidPrice.xml";
        /// <summary>
        /// 标的报价
        /// 保存付的临时文件
        /// </summary>
        public const string PriceXmlTempName = "BidPriceTemp.xml";

        /// <summary>
        /// 标的报价
        /// 保存付的临时文件
        /// </summary>
        public const string BidPriceTableIndexFileName = "BidPriceTableIndex.xml";
        /// <summary>
        /// 标书目录结构
        /// </summary>

        public const string BidFileIndexTreeXml = "BidFileIndexTree.xml";
        /// <summary>
        /// 小窗口自适应内容功能配置文件名
        /// </summary>
        public const string FormAutoSizeConfigFile = "FormAutoSizeConfig.xml";
        /// <summary>
        /// 标书属性文件
        /// </summary>
        public const string DocPropsFileName = "DocProps.xml";
        /// <summary>
        /// 项目   、项目系统
        /// </summary>
        public const string TechnologyTypeName = "Technology";
        public const string TechnologySystemTypeName = "TechnologySystem";
        public const string TechnologyAttachmentTypeName = "TechnologyAttachment";
        /// <summary>
        /// 商务   、商务系统
        /// </summary>
        public const string BusinessTypeName = "Business";
        public const string BusinessSystemTypeName = "BusinessSystem";
        public const string BusinessAttachmentTypeName = "BusinessAttachment";

        /// <summary>
        /// 商务技术
        /// </summary>
        public const string BTTypeName = "BusinessTechnology";
        public const string BTAttachmentTypeName = "BusinessTechnologyAttachment";
        public const string BTSystemTypeName = "BusinessTechnologySystem";

        public const string BTPTypeName = "BusinessTechnologyPrice";
        public const string BTPSystemTypeName = "BusinessTechnologyPriceSystem";
        public const string BidPriceSystemAttachment = "BidPriceSystemAttachment";
        public const string BTPAttachmentTypeName = "BusinessTechnologyBidPriceAttachment";

        /// <summary>
        /// 开标一览表
        /// </summary>
        public const string BidPriceTypeName = "BidPrice";

        /// <summary>
        /// 清单对应标段中的一览表
        /// </summary>
        public const string GoodsPriceTypeName = "ItemizedPriceTable";

        /// <summary>
        /// 开标一览表
        /// </summary>
        public const string BidPriceSystemTypeName = "BidPriceSystem";
        
        public const string BidPriceAttachmentTypeName = "BidPriceAttachment";

        /// <summary>
        /// 报价清单
        /// </summary>
        public const string BillTypeName = "Bill";
        public const string BillAttachmentTypeName = "BillAttachment";

        
        public const string BillSystemAttachment = "BillSystemAttachment";

        /// <summary>
        /// 系统报价文件夹
        /// </summary>
        public const string SystemTypeName = "system";
        

        public const string BillFileName = "清单文件";

        #endregion


        public const string BidFileIndexXmlRootName = "bidFileItemList";
        public const string RespItemXmlFileRootName = "respItems";

        public const string TenderStructXmlRootName = "chapterList";

        #region bidfileindex 中的Itemid 

        /// <summary>
        /// Item id codes for a single section: "01" business, "02" technical, "03" price, "04"
        /// bill.
        /// </summary>
        public const string Z_BusinessType = "01";
        public const string Z_TechnicalType = "02";
        public const string Z_PriceType = "03";
        public const string Z_BillType = "04";

        /// <summary>
        /// Combined sections are written as comma-separated codes and are always compared as whole
        /// strings, so "02,01" would match none of them.
        /// </summary>
        public const string Z_BTType = "01,02";
        public const string Z_BTPType = "01,02,03";
        #endregion

        #region 编辑区的文件夹
        /// <summary>
        /// Edit-buffer folder names, one per section code; BidEditDirectory picks one based on
        /// ParamMakeType.
        /// </summary>
        public const string BusinessEditDirectory = "EBB";
        public const string TechnicalEditDirectory = "EBT";
        public const string PriceEditDirectory = "EBP";
        public const string BTEditDirectory = "EBBT";
        public const string BTPDirectory = "EBBTP";
        #endregion



        /// <summary>
        /// Null or empty values are ignored and the previous path is kept. Otherwise each pair of
        /// backslashes becomes one in a single pass, so three backslashes in a row become two.
        /// </summary>
        public static string BidEditPath
        {
            get { return Consts.bidEditPath; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                    Consts.bidEditPath = value.Replace("\\\\", "\\");
                
            }
        }

        /// <summary>
        /// Used only when ParamMakeType matches none of the section codes.
        /// </summary>
        private static string bidEditDirectory = "EditBuffer";

        /// <summary>
        /// 用于控制分段编译时相关信息的返回
        /// </summary>
        public static string BidEditDirectory
        {
            // ParamMakeType must equal a code exactly. Its default "01,02,03" equals Z_BTPType, so
            // the default result is "EBBTP".
            get
            {
                switch (ParamMakeType)
                {
                    case Z_BusinessType:
                        return BusinessEditDirectory;
                    case Z_TechnicalType:
                        return TechnicalEditDirectory;
                    case Z_PriceType:
                        return PriceEditDirectory;
                    case Z_BTType:
                        return BTEditDirectory;
                    case Z_BTPType:
                        return BTPDirectory;
                    default:
                        return bidEditDirectory;
                }
            }
        }

        /// <summary>
        /// 用于控制分段编译时相关信息的返回
        /// </summary>
        public static string BidTypeName
        {
            // Returns an empty string for Z_BTPType, which is the default ParamMakeType, and for
            // any unknown code.
            get
            {
                switch (ParamMakeType)
                {
                    case Z_BusinessType:
                        return "商务标";
                    case Z_TechnicalType:
                        return "技术标";
                    case Z_PriceType:
                        return "价格标";
                    case Z_BTType:
                        return "商务技术标";
                    default:
                        return "";
                }
            }
        }

        public static string BidIndexFileXmlStr
        {
            get;
            set;
        }

        /// <summary>
        /// 当前hostapp的项目路径
        /// </summary>
        public static string BidPath { get; set; }
        public static string TenderNo { get; set; }
        public static string TenderName { get; set; }
        public static string StageId { get; set; }
        public static string IsNeedBidServiceFee { get; set; }
        public static string BidServiceFeeStatus { get; set; }
        public static string TenderMethord { get; set; }
        public static string HasBill { get; set; }
        public static string LimitPrice { get; set; }
        public static string TenderNoNumber { get; set; }
        public static string PackId { get; set; }
        public static string PackCode { get; set; }
        public static string PackName { get; set; }
        public static string PlatCode { get; set; }
        public static string BidOpeningTime { get; set; }
        public static string SubmitStartTime { get; set; }
        public static string SubmitEndTime { get; set; }

        public static bool IsViewBidFile { get; set; }
        //当前项目可能是多完主账号/子账号登录
        public static ISmartPluginContainer HostApp { get; set; }

        /// <summary>
        /// The host's master account always wins over a value set here. A set value is returned
        /// only when there is no host or no master account. Every read writes a log line.
        /// </summary>
        public static string UserId
        {
            get
            {
                if (HostApp != null && HostApp.MasterAccountInfo != null)
                {
                    LogHelper.WriteLog("Get UserId from Host:" + HostApp.MasterAccountInfo.LoginAccount);
                    return HostApp.MasterAccountInfo.LoginAccount;
                }
                LogHelper.WriteLog("Get UserId from def:" + defaultUserId);
                return defaultUserId;
            }
            // Also copies the value into ApplicationConsts.UserName, so both stay in step when the
            // value is set.
            set
            {
                LogHelper.WriteLog("set UserId:" + value);
                defaultUserId = value;
                ApplicationConsts.UserName = defaultUserId;
            }

        }
        /// <summary>
        /// Returned when no user id has been set and no host account is available.
        /// </summary>
        static string defaultUserId = "Anonymous";
        public static string Password { get; set; }
        public static string AccessToken { get; set; }

        /// <summary>
        /// Created lazily on first use without a lock, so two threads calling this at the same time
        /// could each create an instance.
        /// </summary>
        public static LangHelper GetLangHelperInstance()
        {
            if (langHelper == null)
            {
                langHelper = new LangHelper("WELRITEC.BidFileBaseData");
            }
            return langHelper;
        }
        static LangHelper langHelper { get; set; }
        public static bool IsNeedBidFileStruct { get; set; }
        public static string IsIncludeNotPublicBid { get; set; }
        public static string OrgCode { get; set; }//当前登录的组织机构代码(CA)
        public static string ProjectBuyersName { get; set; }//当前项目的采购人
        public static string BidFileIndexXml
        {
            get { return TenderDocumentXmlName; }
        }
        public static bool IsAttachmentItem { get; set; }
        public static string OrganizationName { get; set; }
        public static string BidStartTime { get; set; }
        public static string BidEndTime { get; set; }


        /// <summary>
        /// 当前操作类型（查看 或 制作响应文件
        /// </summary>
        public static MainOperType CurrentOperType { get; set; }

        /// <summary>
        /// 采购预算
        /// </summary>
        public static string BiddingBudget { get; set; }
        public static bool HasDataChange { get; set; }
        public static bool HasBandFactorInEditor { get; set; }
        public static bool IsFactorDeleRespItem { get; set; }
        public static bool IsBillChange { get; set; }
        public static bool QualNotShowSaveMes { get; set; }
        public static bool IsBillNotShowSaveMes { get; set; }
 
        public static bool IsBillInitInNaviSwitch { get; set; }
        public static bool IsFactorModifyRespItem { get; set; }
        public static bool IsRespItemChanged { get; set; }
        public static bool IsOperInProcess { get; set; }

        static string billType="";
        public static bool IsChangedDoc = false;
        public static string BillType
        {
            get
            {
                if (string.IsNullOrEmpty(billType))
                {
                    String docPropsFile = System.IO.Path.Combine(BidEditPath, "DocProps.xml");
                    DocProps docProps = Comm.Library.XML.XmlSerializerHelper.DeserializerFromFile<DocProps>(docPropsFile);
                    billType = docProps.BillType;
                    return billType;
                }
                else
                {
                    billType = "00";
                    return billType;
                }
 
            }
        }

        /// <summary>
        /// Read from the system configuration on every access; nothing is cached here.
        /// </summary>
        public static int GenerateFileCountLimit
        {
            get
            {
                return SettingConfig.SystemConfigManager().GetGenerateFileCountLimit();
            }
        }
        public static string IsPack { get; set; }


        public static bool SavePriceWhileBillChange { get; set; }
        //论证设标及启动的参数信息
        public static string[] StartArgs { get; set; }

        /// <summary>
        /// “BusinessName”BidStage：01商务标；02技术标；03价格标；04商务技术标；05商务技术价格标
        /// </summary>
        public static string BidStage { get; set; }

        public static object BidPriceEditor { get; set; }

        public static string ApplicationName
        {
            get { return "投标文件"; }
        }
        public static string BidFileRootName
        {
            get { return Consts.BidFileIndexXmlRootName; }
        }

        public static string NotImportStr
        {
            get { return "未导入文件"; }
        }

        /// <summary>
        /// True only when CreateMethod equals the price code "03"; a null CreateMethod gives false.
        /// </summary>
        public static bool IsCreateByOneself
        {
            get { return Consts.CreateMethod == Z_PriceType; }
        }
        /// <summary>
        /// True only when CreateMethod equals the technical code "02".
        /// </summary>
        public static bool IsCreateByImport
        {
            get { return Consts.CreateMethod == Z_TechnicalType; }
        }
        /// <summary>
        /// @"水印添加：开标一览表" 
        /// </summary>
        public static string BidPriceName
        {
            // Falls back to the built-in label when language support is off; the key
            // "BidPriceName" supplies the same label as its default.
            get
            {
                if (GetLangHelperInstance().GetIsSupportLanguage())
                {
                    return GetLangHelperInstance().GetValueByKey("BidPriceName", "开标一览表");
                }
                else
                    return "开标一览表";
            }
        }

        /// <summary>
        /// 水印添加：经济标底
        /// </summary>
        public static string BillName
        {
            get { return "清单"; }
        }

        public static string CreateMethod { get; set; }

        public static string EQEditorType { get; set; }

        public static string AttachmentListTypeName
        {
            get { return "附件列表"; }
        }

        public static string deleteStr
        {
            get { return "删除"; }
        }
        public static string ImportStr
        {
            get { return "导入"; }
        }
        public static string ImportResponseStr
        {
            get { return "添加"; }
        }


        public static string MiniTemplatePluginName
        {
            get { return "MiniTemplate"; }
        }
        public static string EQPluginName
        {
            get { return "EnterpriseQualification"; }
        }
        public static string EQCompositeFileName = "EQCompositeFileName.pdf";
        public static string BidAttachedFileName = "BidAttachedFileName.pdf";
        public static string ALLDataItemInfoXMLName = "ALLDataItemInfo.xml";

        public static string TemplateFileDri = "Chapters\\TenderDocument";

        public static string EnterpriseQualificationNodeName
        {
            get { return "EnterpriseQualification"; }
        }
        public static string BidAttacedTableNodeName
        {
            get { return "AttachmentTable"; }
        }
        public static string BidCoverNodeName
        {
            get { return "BidCover"; }
        }
        public static string BidCatalogueNodeName
        {
            get { return "BidCatalogue"; }
        }

        /// <summary>
        /// StageType defaults to "01", so this is true until StageType is changed.
        /// </summary>
        public static bool HasBidPrice
        {
            get
            {
                return Consts.StageType == Z_BusinessType;
            }
        }

        public static string DefaultTypeName = "SystemChapterType";
        public static string ChapterId { get; set; }

        /// <summary>
        /// decMethod defaults to "00", so this stays false until it is set to "01".
        /// </summary>
        public static bool IsServiceCertDec
        {
            get
            {
                return Consts.decMethod == Z_BusinessType;
            }
        }

        public static string SelfEvaluatesPath
        {
            get { return "SelfEvaluates.xml"; }
        }

        public static string RespItemXmlFileName
        {
            get { return "RespItem.xml"; }
        }

        public static string OldGenerateFileName
        {
            get { return "OldGenerateFileName.xml"; }
        }

        public static string NoPdfFileItem
        {
            get { return "-3"; }
        }

        public static string EvalFactorsLink
        {
            get { return "评审指标响应一览表"; }
        }
        public static string BTName
        {
            get { return "商务技术文件"; }
        }
        public static string BusinessName
        {
            get { return "商务标文件"; }
        }
        public static string TechnicalName
        {
            get { return "技术标文件"; }
        }

        public static string EconomyName
        {
            get { return "经济标文件"; }
        }

        /// <summary>
        /// These are mutable fields, not constants; several properties above switch on their
        /// current values.
        /// </summary>
        public static string ParamMakeType = "01,02,03";
        public static string StageType = "01";

        /// <summary>
        /// BIM化过程中用来判断参数使用状态
        /// </summary>
        public static string decMethod = "00";

     

    }
}
