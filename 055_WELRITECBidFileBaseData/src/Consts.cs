/*
 * Holds process-wide state and naming rules for making bid files: index-item lists, tender and
 * pack details, login data, file names and type names, all as statics shared by every caller that
 * references Consts. ParamMakeType is the main switch; BidEditDirectory and BidTypeName map its
 * code to a folder or a display name. StageType and CreateMethod are turned into boolean flags,
 * and several flags join ISNoCaTender with values read from BidFileMakerSettingConfig on each
 * access. The only instance state is a config reader built by the lazily created Instance.
 * BillType reads DocProps.xml under BidEditPath on demand. Apart from Instance, no member takes a
 * lock, so a value set by one caller is at once seen by all others.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using WELRITEC.GetProjectConfigFile;
using WELRITEC.AppFrame;
using WELRITEC.BaseModel;
using WELRITEC.PriceModels;
using WELRITEC.BaseHelper;
using WELRITEC.EvaluationFactorsModels;
using RespItemInfo = WELRITEC.EvaluationFactorsModels.RespItemInfo;
using WELRITEC.PluginHelper;
using Comm.Library.Security;
using Aspose.Pdf.Generator;
using WELRITEC.Internationalized;
using WELRITEC.BaseLibrary;
using Comm.Library.Log;
using Comm.Library.XML;
using Comm.Library.Zip;
using WELRITEC.FrmMessageBox;

namespace WELRITEC.BidFileBaseData
{
    public partial class Consts
    {
        /// <summary>
        /// These index lists are declared without initialisers, so each stays null until some
        /// caller assigns it; code reading them must not assume an empty list exists.
        /// </summary>
        public static List<BidFileIndexItem> BidFileInfoList;
        public static List<BidFileIndexItem> BusinessTechnologyFileInfoList;//商务技术标
        public static List<BidFileIndexItem> BusinessFileInfoList ;//商务标
        public static List<BidFileIndexItem> TechnologyFileInfoList;//技术标
        public static List<BidFileIndexItem> BidPriceFileInfoList;
        public static List<BidFileIndexItem> BillFileInfoList ;//清单标
        public static BidFileIndexItem BidPriceFileItem ;

        /// <summary>
        /// 公用索引LIST
        /// </summary>
        public static List<BidFileIndexItem> EQ_BidFileIndexItemList ;
        /// <summary>
        /// Holds the merged index of the two bid books; like the lists above it is null until
        /// assigned.
        /// </summary>
        public static BidPriceTableItemInfo BidPriceTableItemInfo { get; set; }//两个标书合并结构索引
        /// <summary>
        /// A mutable static field rather than a const, so any caller can reassign the file name for
        /// the whole process.
        /// </summary>
        public static string ALLDataItemInfoXMLName = "ALLDataItemInfo.xml";

        //自定义项根节点
        public static  BidFileIndexItem BusinessRootItem;//商务标
        public static  BidFileIndexItem TechnologyRootItem;//技术标
        public static  BidFileIndexItem BTRootItem;//是否需要添加商务技术标自定义项
                //投标文件制作工具启动参数

        public static BidFileIndexItem SAPGoodPrice;//正在打开的其它项

        public static string StartParams { get; set; }
        public static string GoodsPriceFileName = "ItemizedPriceTableIndex.xml";

        /// <summary>
        ///投标制作文件夹路径
        /// </summary>
        
        private static string bidEditPath;
        /// <summary>
        /// Folder where the bid being made is edited; BillType combines this path with
        /// DocProps.xml, so it must be set before BillType is first read.
        /// </summary>
        public static string BidEditPath
        {
            get { return bidEditPath; }
            set 
            {
                // Null or empty values are ignored, so the path can be replaced but never cleared.
                // Replace is a single left-to-right pass: two backslashes become one, three become
                // two and four become two, so C:\\Bids is stored as C:\Bids.
                if (!string.IsNullOrEmpty(value))
                    bidEditPath = value.Replace(@"\\", @"\");
            }
        }
        /// <summary>
        /// 当前编制器保存Key值
        /// </summary>
        public static string CurrKeyPDFSignType = null;
        /// <summary>
        /// 投标制作文件夹名称
        /// </summary>
        public static string BidEditDirectory {
            // Picks the edit folder by exact string match on ParamMakeType. Comma-separated codes
            // select folders for separate books, and the joined forms select the one-book folders;
            // for example the default "01,02,03" gives "EBBTP", while "0102" gives "EBOBT".
            get {
                string directoryName = null;
                // Matching is exact, so "02,01", "01,03" (Z_BPType) or a null ParamMakeType all
                // fall to the default branch and yield "EditBuffer".
                switch (ParamMakeType) {
                    case "01":
                        {
                            directoryName = BusinessEditDirectory;
                            break;
                        }
                    case "02":
                        {
                            directoryName = TechnicalEditDirectory;
                            break;
                        }
                    case "03":
                        {
                            directoryName = PriceEditDirectory;
                            break;
                        }
                
                    case "01,02":
                        {
                            directoryName = BTEditDirectory;
                            break;
                        }
                    case "01,02,03":
                        {
                            directoryName = BTPDirectory;
                            break; 
                        }
                    case "0103":
                        {
                            directoryName = OBPDirectory;
                            break;
                        }
                    case "0102":
                        {
                            directoryName = OBTDirectory;
                            break;
                        }
                    case "010203":
                        {
                            directoryName = OBTPDirectory;
                            break;
                        }
                   
                    // bidEditDirectory is a private static set to "EditBuffer" and never changed
                    // in this class, so every unmatched code shares that one folder.
                    default:
                        {
                            directoryName = bidEditDirectory;
                            break;
                        }
                }
                return directoryName;
            }
        }

        /// <summary>
        /// Display name for the current make type. Only the four codes below have a name, so the
        /// default "01,02,03" and every joined one-book code return an empty string.
        /// </summary>
        public static string BidTypeName
        {
            get
            {
                string typeName = "";
                switch (Consts.ParamMakeType)
                {
                    case "01":
                        {
                            typeName = "商务标";
                            break;
                        }
                    case "02":
                        {
                            typeName = "技术标";
                            break;
                        }
                    case "03":
                        {
                            typeName = "价格标";
                            break;
                        }
                    case "01,02":
                        {
                            typeName = "商务技术标";
                            break;
                        }
                    default:
                        {
                            typeName = "";
                            break;
                        }
                }
                return typeName;
            }
        }


        public const string EQRespItemFileName = "RespItemEQ.xml";
        public const string ATRespItemFileName = "RespItemAT.xml";
        /// <summary>
        /// 办公文件基础信息
        /// </summary>
        public const string BidFileBaseInfoFileName = "BidFileBaseInfo.xml";
        public const string MulPriceItem_XmlFileName = "MulPriceFileItem.xml";
        public const string BillMDBFileName = "bill.mdb";

        /// <summary>
        /// 招标文件结构描述 文件名
        /// </summary>
        public const string TenderEnvelopName = "BidEnvelop.xml"; 
        public const string BidAppendixIndexFileName = "BidAppendix.xml";

        /// <summary>
        /// The plain properties from here on are set by callers and start as null; none of them is
        /// checked or normalised here.
        /// </summary>
        public static string BidIndexFileXmlStr { get; set; }
        public static string BidPath { get; set; }
        public static string TenderNo { get; set; }
        public static string TenderName { get; set; }
        public static string StageId { get; set; }
        public static string IsNeedBidServiceFee { get; set; } //是否需要投标保证金标志
        public static string BidServiceFeeStatus { get; set; } //投标保证金状态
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
        public static bool IsViewBidFile { get; set; }//电子标书查看标记
        
        /// <summary>
        /// True only for StageType "00"; HasBidPrice needs "01", so any other StageType makes both
        /// flags false.
        /// </summary>
        public static bool IsPreQualification { get { return StageType == "00"; } }
        /// <summary>
        /// Both terms must hold. Because &amp;&amp; short-circuits, the settings config is only
        /// read when ISNoCaTender is true, and it is read again on every access, not cached.
        /// </summary>
        public static bool IsNoCAAndNoViewEncrypt { 
            get 
            {
                if (ISNoCaTender && BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsNoCAAndNoViewEncrypt())
                {
                    return true;
                }
                else { return false; } 
            } 
        }
        /// <summary>
        /// Same rule as IsNoCAAndNoViewEncrypt, but using the no-suffix setting.
        /// </summary>
        public static bool IsNoCAAndNoSuffix
        {
            get
            {
                if (ISNoCaTender && BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetIsNoCAAndNoSuffix())
                {
                    return true;
                }
                else { return false; }
            }
        }
        /// <summary>
        /// Maps the configured reminder code to a sign-limit mode. When ISNoCaTender is false the
        /// setting is not read at all and Normal is returned.
        /// </summary>
        public static Model.NoCASignLimitType noCASignLimitType
        {
            get
            {
                if (!ISNoCaTender)
                {
                    return Model.NoCASignLimitType.Normal;
                }
                else 
                {
                   var signct= BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetNoCASignLimitType();
                   // A switch on a null string matches no case in C#, so a null setting also ends
                   // at Normal.
                   switch (signct)
                    {
                       case "00":
                           {
                               return Model.NoCASignLimitType.NoRemindAndNoLimit;
                           }//不提醒+不限制
                       case "01":
                           {
                               return Model.NoCASignLimitType.RemindAndLimit;
                           }//提醒+限制
                       case "02":
                           {
                               return Model.NoCASignLimitType.RemindAndNoLimit;
                           }//提醒+不限制
                   }
                }
                // Reached for any code other than "00", "01" or "02", so an unknown value means
                // Normal rather than an error.
                return Model.NoCASignLimitType.Normal;
            }
        }//提醒方式类型
        public static bool IsIntelligentEval { 
            get
            {
                // Only the exact string "01" counts; the default "00", null or "1" all give false.
                if (IsIntelligentEvalParam == "01")
                {
                    return true;
                }
                else return false;
            } 
        }//是否是智能评审
        /// <summary>
        /// Public and mutable; IsIntelligentEval reads it on each access, so a later assignment
        /// changes the flag at once.
        /// </summary>
        public static  string IsIntelligentEvalParam = "00";
        public static bool IsIncludeNotPublicBid
        {
            get
            {
                // Null or empty gives false, as does any value other than the exact "01".
                if (!string.IsNullOrEmpty(IsIncludeNotPublicBidParam) && IsIncludeNotPublicBidParam == "01")
                {
                    return true;
                }
                else return false;
            }
        }//是否包含非公开招标项目
        public static  string IsIncludeNotPublicBidParam = "00";



        /// <summary>
        /// Lazily creates the single instance with double-checked locking. The outer check skips
        /// the lock once the instance exists, and the inner check stops two threads that both saw
        /// null from each building one. The constructor is private, so this getter is the only way
        /// to get an instance.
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
        } //获取客户端对象
        public static WELRITEC.AppFrame.ISmartPluginContainer HostApp{ get; set;} //获取主框架对象
        /// <summary>
        /// Instance-level reader for the plugin's own config file; the static members above do not
        /// use it.
        /// </summary>
        private GetConfigFile getConfigFile;
        /// <summary>
        /// Building the reader inside the constructor means Instance always returns an object whose
        /// config reader is ready.
        /// </summary>
        private Consts() { NewConfigFileClass(); }
        /// <summary>
        /// Public, so a caller can call it again to replace the reader, for example after the
        /// config file has changed on disk.
        /// </summary>
        public void NewConfigFileClass()
        {
            // The config is found beside this assembly's file, not the working directory:
            // <assembly folder>\Config\WELRITEC.BidFileBaseData.config.
            getConfigFile = new GetConfigFile(Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), @"Config\WELRITEC.BidFileBaseData.config"));
        }
        /// <summary>
        /// Reads IsMergeBidFileOnPreQualification from the plugin config. ToLower has no effect on
        /// digits, so only the exact value "01" returns true and every other value returns false.
        /// </summary>
        public bool GetAppSettingIsMergeBidFileOnPreQualification()
        {
            string settingValue = getConfigFile.GetAppSettingsKeyValue("IsMergeBidFileOnPreQualification");
            if (settingValue.ToLower() == "01")
            {
                return true;
            }
            else return false;
        }
        /// <summary>
        /// Lock object used only by Instance; it is created when the type is initialised, so it
        /// exists before the first lock.
        /// </summary>
        private static readonly object _obj = new object();
        private static Consts instance = null;
        #region 小工具版本3.0
     
        /// <summary>
        /// Prefers the host's login account whenever HostApp and its MasterAccountInfo are both
        /// set, and otherwise falls back to defaultUserId. Every read writes a log line.
        /// </summary>
        public static string UserId//从主框架获取当前登入会员账号
        {
            get
            {
                if (HostApp != null && HostApp.MasterAccountInfo != null)
                {
                    LogHelper.WriteLog("Get UserId from Host:" + HostApp.MasterAccountInfo.LoginAccount);
                    return HostApp.MasterAccountInfo.LoginAccount;
                }
                else
                {
                    LogHelper.WriteLog("Get UserId from def:" + defaultUserId);
                    return defaultUserId;
                }
            }
            // The setter stores only the fallback and copies it to ApplicationConsts.UserName.
            // While a host account is present the getter still returns the host's account, so a
            // value set here is not read back.
            set
            {
                LogHelper.WriteLog("set UserId:" + value);
                defaultUserId = value;
                ApplicationConsts.UserName = defaultUserId;
            }
        }
        /// <summary>
        /// The fallback returned until the setter runs or a host account becomes available.
        /// </summary>
        private static string defaultUserId = "Anonymous";

        /// <summary>
        /// 方便代码插件获得本插件的语言脚本
        /// </summary>
        /// <returns></returns>
        public static WELRITEC.Internationalized.LangHelper GetLangHelperInstance()
        {
            // Lazy creation without a lock; two threads calling at the same moment could each
            // build a helper, and the later assignment wins.
            if (langHelper == null)
            {
                langHelper = new WELRITEC.Internationalized.LangHelper("WELRITEC.BidFileBaseData");
            }
            return langHelper;
        }

        private static WELRITEC.Internationalized.LangHelper langHelper { get; set; }
        /// <summary>
        /// 划分资格业绩的全局开关
        /// </summary>
        public static bool IsNeedBidFileStruct { get; set; }
        public static string Password { get; set; }//从主框架获取当前登入会员密码
        public static string OrgCode { get; set; }//从主框架获取当前登入会员单位代码
        public static string ProjectBuyersName { get; set; } //招标人(项目建设单位)
        public static string AgenciesName { get; set; }//招标代理机构
        public static string ProjectName { get; set; }//招标项目名称
        // 为了在几个插件改动工程目录安全文件，将常用的文件名字提出，管理
        public static string TemplateFileDri = @"Chapters\TenderDocument";//模版文件夹
        public static string DefaultTypeName="SystemChapterType";

        /// <summary>
        /// Returns the same name as TenderDocumentXmlName, "BidFileIndex.xml".
        /// </summary>
        public static string BidFileIndexXml { get { return TenderDocumentXmlName; } }//文件表目录

        /// <summary>
        /// 自定义项使用用投标文件 
        /// </summary>
        public const string BidFileIndexXmlRootName = "bidFileItemList";
        public static bool IsAttachmentItem { get; set; }
        public const string RespItemXmlFileRootName = "respItems";
        public const string TenderStructXmlRootName = "chapterList";

        /// <summary>
        /// 开标地点   投标截至时间名称
        /// </summary>
        public static string OrganizationName { get; set; }
        public static string BidStartTime { get; set; } //开标时间
        public static string BidEndTime { get; set; }//投标时间

        public static MainOperType CurrentOperType { get; set; }//主操作类型

        public static string BiddingBudget { get; set; } //投标预算价

        private static string billType = "";
        /// <summary>
        /// Cached bill type read from DocProps.xml in BidEditPath.
        /// </summary>
        public static string BillType //清单类型
        {
            get
            {
                // An empty cache triggers a file read. If the file yields a null or empty
                // BillType, the cache stays empty and the file is read again on the next access.
                // Once filled, the cache is never reset here, so a later change to BidEditPath
                // does not refresh it.
                if (string.IsNullOrEmpty(billType))
                {
                    // Path.Combine throws ArgumentNullException if BidEditPath was never set.
                    string filePath = Path.Combine(BidEditPath, DocPropsFileName);
                    DocProps docprops = XmlSerializerHelper.DeserializerFromFile<DocProps>(filePath);
                    billType = docprops.BillType;
                    return billType;
                }
                else
                {
                    return billType;
                }
            }
        }//清单标类型



        /// <summary>
        /// Read from the settings config on each access, never cached.
        /// </summary>
        public static int GenerateFileCountLimit//线上招标标段对应子文件生成投标文件总数量限制
        {
            get { return BidFileMakerSettingConfig.BidFileMakerSettingConfigManager().GetGenerateFileCountLimit(); } 
        }
       
        public static string IsPack { get; set; }
        /// <summary>
        /// True only when StageType is "01"; it shares that field with IsPreQualification.
        /// </summary>
        public static bool HasBidPrice { get {return StageType=="01";} }   // 是否有开标一览表

        public static bool SavePriceWhileBillChange { get; set; }  //标志载入2.9程序时，清单编辑器里Modify不知道后刷新租价，保证价格表的数据是最前台的
        public static string[] StartArgs { get; set; }  //供TC用来判断是否做了客户端日期修改的

        /// <summary>
        /// 节点状态方式：false（新建） true（导入）
        /// </summary>
        public static string BidStage { get; set; } 
        /// <summary>
        /// 开标一览表
        /// </summary>
        public static object BidPriceEditor { get; set; }
        public static string CreateMethod { get; set; }
        /// <summary>
        /// CreateMethod "03" means self-created and "02" means imported; any other value, including
        /// null, makes both flags false.
        /// </summary>
        public static bool IsCreateByOneself { get { return CreateMethod == "03"; } }//01商务标 03经济标 
        public static bool IsCreateByImport { get { return CreateMethod == "02"; } }
        public static string BidFileRootName { get { return BidFileIndexXmlRootName; } }
        /// <summary>
        /// Shared map from a key to an editor object; values are typed as object, so callers cast
        /// them back themselves.
        /// </summary>
        public static Dictionary<string, object> EditorsDic = new Dictionary<string, object>();
        public static string EQEditorType { get; set; }

        /// <summary>
        /// Fallback folder name for BidEditDirectory when ParamMakeType matches no case.
        /// </summary>
        private static string bidEditDirectory = "EditBuffer";
        public static bool IsNewSAPPrice { get; set; }
        public static string CaOrgType { get; set; }
        public static string UnifiedTransactionCode { get; set;}
        public static string AccessToken { get; set; }//投标文件制作工具用于插件验证
        public static string AccessToken_AppService { get; set; }//投标文件制作工具用于AppService服务接口认证
        //获取当前用户信息
        public static string LoginUserType { get; set; }
        public static string ApplicationName
        {
            get { return "投标文件"; }
        }
        public static string NotImportStr { get { return "未导入文件"; } }

        /// <summary>
        /// Uses the language helper's entry when the plugin supports languages, and otherwise the
        /// built-in Chinese name. GetValueByKey is handed that same text as its default value.
        /// </summary>
        public static string BidPriceName
        {
            get
            {
                if (GetLangHelperInstance().GetIsSupportLanguage())
                {
                    return GetLangHelperInstance().GetValueByKey("BidPriceName", "开标一览表");
                }
                else return "开标一览表";
            }
        }
        public static string MiniTemplatePluginName { get { return "MiniTemplate"; } }
        public static string EQPluginName { get { return "EnterpriseQualification"; } }

        public static string decMethod = "00";//是否签章解密方式
        /// <summary>
        /// Only decMethod "01" selects service-certificate decryption; the default "00" does not.
        /// </summary>
        public static bool IsServiceCertDec { get { return decMethod == "01"; } }

        public static string SelfEvaluatesPath { get { return "SelfEvaluates.xml"; } }
        public static string StuctAutoValueXmlName { get { return "StuctAutoValue.xml"; } }
        public static string RespItemXmlFileName { get { return "RespItem.xml"; } }
        public static string OldGenerateFileName { get { return "OldGenerateFileName.xml"; } }


        #endregion


        /// <summary>
        /// Shared response-item list, created empty when the type is initialised rather than left
        /// null.
        /// </summary>
        public static List<RespItemInfo> ListRespItem = new List<RespItemInfo>();
        public static bool IsNoHaveScoreFactors = true;//6.30标签管理评审因素表下线影响分析插件上线标志
        public static bool IsNoHaveScoreFactorsData = true;//7.2自定义项无评审因素表引起开标一览表无法生成，批改标志
        /// <summary>
        /// Gate for the no-CA properties above. While it is false, IsNoCAAndNoViewEncrypt and
        /// IsNoCAAndNoSuffix are false and noCASignLimitType is Normal, without reading any config.
        /// </summary>
        public static bool ISNoCaTender=false;//投标人无CA标识不允许签章开关
        public static bool IsChangedDoc = false;

        #region 构件字段

        /// <summary>
        /// 形成构件 中的文件名
        /// </summary>
        public static string EQCompositeFileName = "EQCompositeFileName.pdf"; //企业资质
        /// <summary>
        /// File names for the generated component PDFs; they are mutable statics, so one assignment
        /// changes the name for every caller.
        /// </summary>
        public static string TECEQCompositeFileName = "TECEQCompositeFileName.pdf"; //技术
        public static string HonorEQCompositeFileName = "HonorEQCompositeFileName.pdf"; //荣誉
        public static string BidAttachedFileName = "BidAttachedFileName.pdf"; 

        /// <summary>
        /// 企业资质
        /// </summary>
        public static string EnterpriseQualificationNodeName { get { return "EnterpriseQualification"; } }
        /// <summary>
        /// Node names for the technology and honor variants; unlike EnterpriseQualificationNodeName
        /// they are fields and can be reassigned.
        /// </summary>
        public static string TEC_EnterpriseQualificationNodeName = "EnterpriseQualification_technology";     
        public static string Honor_EnterpriseQualificationNodeName = "EnterpriseQualification_honor";

        /// <summary>
        /// 资格附件
        /// </summary>
        public static string AttachmentListTypeName { get { return "附件列表"; } }

        /// <summary>
        /// 删除
        /// </summary>
        public static string deleteStr { get { return "删除"; } }

        public static string ImportStr { get { return "导入"; } }

        /// <summary>
        /// 添加
        /// </summary>
        public static string ImportResponseStr { get { return "添加"; } }

        /// <summary>
        /// 附件表
        /// </summary>
        public static string BidAttacedTableNodeName { get { return "AttachmentTable"; } }

        /// <summary>
        /// 封面节点
        /// </summary>
        public static string BidCoverNodeName { get { return "BidCover"; } }
        /// <summary>
        /// 目录节点
        /// </summary>
        public static string BidCatalogueNodeName { get { return "BidCatalogue"; } }
        
        /// <summary>
        /// 清单名称
        /// </summary>
        public static string BillName { get { return "清单"; } }

        //企业资质：文件单据选取
        public static bool IsOldMain = false;        
        #endregion
        /// <summary>
        /// 招标文件结构描述 文件名
        /// </summary>
        public const string TenderStructXmlName = "TenderStruct.xml"; 

        //23号文兼容
        public const string TenderStructXmlName_T = "TenderStruct_T.xml"; 


        /// <summary>
        /// Set by callers and null until then.
        /// </summary>
        public static string ChapterId { get;  set; }
        public static string ChapterName { get; set; }//创建章节名称
        /// <summary>
        /// Drives BidEditDirectory and BidTypeName. The default "01,02,03" selects the "EBBTP"
        /// folder and an empty type name.
        /// </summary>
        public static string ParamMakeType = "01,02,03";//根据传入参数判定制作类型
        /// <summary>
        /// "01" means bid opening and "00" means pre-qualification, as tested by HasBidPrice and
        /// IsPreQualification.
        /// </summary>
        public static string StageType = "01";//01 开标 00预审
        public static bool RePriceEdit = false;//是否进入清单文件


        //招标文件的pdf文档名称
        public const string TenderDocumentXmlName = "BidFileIndex.xml";
        /// <summary>
        /// Name of the index copy made before a bid is built, kept beside TenderDocumentXmlName.
        /// </summary>
        public const string TenderDocumentBackupXmlName = "BidFileIndexBackup.xml";//制作前自动备份的索引文件

        //招标附件的排序索引
        public const string TenderAppendixXmlName = "TenderAppendix.xml";

        public const string PriceXmlName = "BidPrice.xml";
        public const string PriceXmlTempName = "BidPriceTemp.xml";

        public const string BidPriceTableIndexFileName = "BidPriceTableIndex.xml";

        //制作工具生成打印目录树专用XML文件
        public const string BidFileIndexTreeXml = "BidFileIndexTree.xml";
        //界面自适应尺寸大小的配置XML文件
        public const string FormAutoSizeConfigFile = "FormAutoSizeConfig.xml";
        /// <summary>
        ///  pdf转成word
        /// </summary>
        public const string DocPropsFileName = "DocProps.xml";
        /// <summary>
        /// 无pdf文件
        /// </summary>
        public static string NoPdfFileItem { get { return "-3"; } }

        /// <summary>
        /// 图框类型名称
        /// </summary>
        public const string TechnologyTypeName = "Technology";
        /// <summary>
        /// Type-name strings for items; each book kind has a plain, a system and an attachment
        /// form.
        /// </summary>
        public const string TechnologySystemTypeName = "TechnologySystem";

        public const string TechnologyAttachmentTypeName = "TechnologyAttachment";
        public const string BusinessTypeName = "Business";
        public const string BusinessSystemTypeName = "BusinessSystem";

        public const string BusinessAttachmentTypeName = "BusinessAttachment";
        public const string BTTypeName = "BusinessTechnology";
        public const string BTAttachmentTypeName = "BusinessTechnologyAttachment";
        public const string BTSystemTypeName = "BusinessTechnologySystem";
        public const string BTPTypeName = "BusinessTechnologyPrice";
        public const string BTPSystemTypeName = "BusinessTechnologyPriceSystem";
        public const string BPTypeName = "BusinessPrice";
        public const string BPAttachmentTypeName = "BusinessPriceAttachment";
        public const string BPSystemTypeName = "BusinessPriceSystem";
        public const string BidPriceSystemAttachment = "BidPriceSystemAttachment";
        public const string BTPAttachmentTypeName = "BusinessTechnologyBidPriceAttachment";      
        public const string BidPriceTypeName = "BidPrice";
        public const string GoodsPriceTypeName = "ItemizedPriceTable";
        public const string BidPriceAttachmentTypeName = "BidPriceAttachment";
        public const string BidPriceSystemTypeName = "BidPriceSystem";
        public const string BillTypeName = "Bill";
        public const string BillAttachmentTypeName = "BillAttachment";
        public const string BillSystemAttachment = "BillSystemAttachment";
        public const string SystemTypeName = "system";

        //从招标文件结构二合一到自己解析编制器的兼容
        public const string BidPriceLetterChapterType = "PriceFile";
        public const string BidPriceLetterChapterType1 = "BidOfferLetter";
        public const string BidPriceLetterChapterType2 = "TenderLetter";
        public const string BidPriceChapterType = "BidPrice";



        //定义四种标书type
        public static string BusinessName { get { return "商务标文件"; } }
        public static string TechnicalName { get { return "技术标文件"; } }
        public static string EconomyName { get { return "经济标文件"; } }
        public static string BTName { get { return "商务技术文件"; } }//定义12文件类型

        
        public const string BillFileName = "清单文件";

        /// <summary>
        /// True by default, so response items are removed before evaluation factors are imported
        /// unless a caller clears it.
        /// </summary>
        public static bool IsFactorDeleRespItem = true;//导入评审因素前是否删除响应项
        public static bool IsPurcategory = false;

        /// <summary>
        /// 评审因素排序响应项名称
        /// </summary>
        public static string EvalFactorsLink { get { return "评审指标响应一览表"; } }

        /// <summary>
        /// 评审因素索引文件
        /// </summary>
        public const string EvalFactorsXmlName = "EvaluationFactors.xml";


        //业务类型
        public const string Z_BusinessType = "01";
        /// <summary>
        /// These codes are the same strings that BidEditDirectory switches on. Z_BPType "01,03" has
        /// no case there and falls to "EditBuffer", while Z_BPOneBookType "0103" selects "EBOBP".
        /// </summary>
        public const string Z_TechnicalType = "02";
        public const string Z_PriceType = "03";
        public const string Z_BillType = "04";
        public const string Z_BTType = "01,02"; //商务技术
        public const string Z_BPType = "01,03"; //商务价格
        public const string Z_BTPType = "01,02,03"; //商务技术价格
        public const string Z_BTPOneBookType = "010203"; //商务技术价格      
        public const string Z_BTOneBookType = "0102"; //商务技术    
        public const string Z_BPOneBookType = "0103"; //商务价格

        /// <summary>
        /// 系统业务类型和制作编辑器类型对应
        /// </summary>
        public const string BusinessEditDirectory = "EBB";
        /// <summary>
        /// Folder names returned by BidEditDirectory, one per make-type code listed above.
        /// </summary>
        public const string TechnicalEditDirectory = "EBT";
        public const string PriceEditDirectory = "EBP";
        public const string BTEditDirectory = "EBBT";
        public const string BTPDirectory = "EBBTP";
        public const string OBPDirectory = "EBOBP";
        public const string OBTDirectory = "EBOBT";
        public const string OBTPDirectory = "EBOBTP";

        public const string Finish = "_01";
        public const string Conduct = "_00";
        public const string KeyPersonResume = "_02";

        /// <summary>
        /// Both names start empty and are set by callers; KeyPersonChapterType starts as
        /// "EQ_ProjectLeader".
        /// </summary>
        public static string KeyPersonCollectName = "";
        public static string KeyPersonResumeName = "";  
        public static string KeyPersonChapterType = "EQ_ProjectLeader";
        /// <summary>
        /// Set by callers; it starts at the enum's default value until assigned.
        /// </summary>
        public static CollectFileMethodEnum CollectFileMethod { get; set; }
    }
}
