/*
 * Holds the fixed names this template maker shares: Word bookmark names (mostly "gxebd"-prefixed),
 * Chinese labels and messages, chapter and folder names, and XML and DOCX file names. Alongside
 * them sits mutable static state that any caller in the process can read and write: template,
 * industry and professional selections, the host plugin container, and visibility and
 * decimal-point flags. Several folder paths are built from Application helpers by static field
 * initializers. These run once, in declaration order, the first time the class is touched.
 */
using System;
using WELRITEC.BaseLibrary;
using System.IO;

namespace WELRITEC.BiddingTemplateMakerNew
{
    /// <summary>
    /// 常量：行政区域的AreaCode+”_”+IndustryCode构成IndustryFolder值，业务层代码中通过IndustryFolder区分行业；
    /// </summary>
    public partial class Consts
    {
        /// <summary>
        /// Bookmark names for the horizontal accord and score tables; the trailing "_1" is part of
        /// the literal name, not an added index.
        /// </summary>
        public const string BM_ACCORD_TABLE = "gxebd_accord_horizontal_1";
        public const string BM_SCORE_TABLE = "gxebd_score_horizontal_1";

        /// <summary>
        /// 审查因素表位置书签
        /// </summary>
        public const string BM_EVALUATION_TABLE = "gxebdItem_evaluationLocation";
        /// <summary>
        /// 资格审查因素及评审标准位置书签
        /// </summary>
        public const string BM_EVALUATION_TABLE_ComplianceFactors = "gxebdItem_complianceFactors";

        /// <summary>
        /// 商务标书附录审查因素因素及评审标准位置书签
        /// </summary>
        public const string BM_EVALUATION_TABLE_BussScoreFactors = "gxebdItem_bussScoreFactors";

        /// <summary>
        /// 技术标书附录审查因素因素及评审标准位置书签
        /// </summary>
        public const string BM_EVALUATION_TABLE_TechScoreFactors = "gxebdItem_techScoreFactors";

        /// <summary>
        /// 投标报价校正因素量化标准
        /// </summary>
        public const string BM_EVALUATION_TABLE_PriceFactors = "gxebdItem_priceFactors";

        /// <summary>
        /// This text is also the leading part of BM_PRICE_VERTICAL, BM_PRICE_HORIZONTAL and
        /// BM_EVALUATION_TABLE_PriceFactors, so a prefix comparison against it matches those
        /// bookmarks too.
        /// </summary>
        public const string BM_PRICE_START_LOCATION = "gxebdItem_price";

        /// <summary>
        /// 投标报价格式书签（开始位置+表名）
        /// </summary>
        public const string BidPriceLocation_Bookmark = "gxebdItem_bidPriceLocation";
        /// <summary>
        /// "gxebdItem_bidPrice" is likewise the start of BidPriceLocation_Bookmark
        /// ("gxebdItem_bidPriceLocation"), so the two can only be told apart by an exact
        /// comparison.
        /// </summary>
        public const string BM_BIDPRICE_START_LOCATION = "gxebdItem_bidPrice";
        public const string BM_PRICE_VERTICAL = "gxebdItem_price_Vertical";
        public const string BM_PRICE_HORIZONTAL = "gxebdItem_price_Horizontal";

        /// <summary>
        /// 报价小写
        /// </summary>
        public const string BM_PRICE_LOWERCASE = "gxebdprice_lowercase";
        /// <summary>
        /// 报价大写
        /// </summary>
        public const string BM_PRICE_UPPERCASE = "gxebdprice_uppercase";
        /// <summary>
        /// 报价费用项书签前缀
        /// </summary>
        public const string BM_PRICE_EDITABLE_PREFIX = "gxebdprice_editable_";

        #region 投标文件格式表项书签
        /// <summary>
        /// 投标文件结构表起始位置书签（一般一个文件会有多个投标文件结构表，书签为起始位置）
        /// </summary>
        public const string BM_BIDFILE_STRUCT_START_LOCATION = "gxebdItem_submitDocStruct";
       
        /// <summary>
        /// 投标文件结构表(存在路径+FileCategoryIndex两者构成一个唯一键)
        /// </summary>
        public const string BM_BIDFILE_STRUCT_TABLE = "gxebdItem_tenderStruct";
        #endregion

        /// <summary>
        /// 解除保护的书签
        /// </summary>
        public const string BM_UNPROTECT_PREFIX = "gxebdItem_unprotect";

        
        /// <summary>
        /// 报价丢标条件（投标文件有给无 通常是报价，因此放置在报价编辑节点，读取报价相关xml）
        /// </summary>
        public const string BusinessReuires_Bookmark = "gxebdItem_businessrequire";
        /// <summary>
        /// 技术性能要求
        /// </summary>
        public const string TechnologyStandard_Bookmark = "gxebdItem_technologystandard";
        /// <summary>
        /// 评审方法
        /// </summary>
        public const string EvaluationMethod_Bookmark = "gxebdItem_evalMethod";
        /// <summary>
        /// 评审表
        /// </summary>
        public const string EvaluationResultTable_Bookmark = "gxebdItem_evalResult";
        /// <summary>
        /// 评审会成员名单
        /// </summary>
        public const string EvaluationMemberTable_Bookmark = "gxebdItem_evalMember";

        /// <summary>
        /// 评审表位置的提示文本
        /// </summary>
        public const string Text_ACCORD = "评审表位置";
        /// <summary>
        /// Chinese display texts. Unlike the BM_ constants above, they hold no bookmark names.
        /// </summary>
        public const string Text_SCORE = "详细审计表";
        public const string Text_PRICE_START = "开标一览表起始位置";
        public const string Text_PRICE = "开标一览表";

        public const string Text_BIDPRICE_START = "报价开始位置";

        public const string Text_PRICE_BK = "报价书签";
        public const string Text_CAPITAL_BK = "报价大写书签";

        public const string Text_LOCATION_BK = "投标文件格式定位书签";
        public const string Text_BIDFORMAT = "投标文档结构表";
        
        /// <summary>
        /// Status texts, one for a check in progress and one for a passed check.
        /// </summary>
        public const string MESSAGE_DETECTION = "检测中……";
        public const string MESSAGE_DETECTED = "检测通过";

        /// <summary>
        /// Shared selection state for the current template. Each field starts as string.Empty
        /// rather than null, so a test for null alone never sees these as unset.
        /// </summary>
        public static string templatePath = string.Empty;
        public static string templateType = string.Empty;
        public static string templateTypeCode = string.Empty;
        public static string industryType = string.Empty;
        public static string industryTypeCode = string.Empty;
        public static string professionalType = string.Empty;
        public static string professionalTypeCode = string.Empty;
        public static string fileID = string.Empty;
        /// <summary>
        /// 宿主应用程序（111 的插件挂接时记录）
        /// </summary>
        public static WELRITEC.AppFrame.ISmartPluginContainer HostApp;
        /// <summary>
        /// 招标文件-标准文件页面，投标所需格式附件 是否可见
        /// </summary>
        public static string _BiddingDocStruVisble;
        /// <summary>
        /// Only the exact text "false" hides the attachment. An unset field (null), "False" or "0"
        /// all give true; for example, _BiddingDocStruVisble = "FALSE" still yields visible.
        /// </summary>
        public static bool BiddingDocStruVisble
        {
            get
            {
                if (_BiddingDocStruVisble == "false")
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// Auto-property, so unlike the string fields above it is null until something assigns it.
        /// </summary>
        public static string EditPath { get; set; }
        /// <summary>
        /// 文件夹名称 评标办法与评标区路径
        /// </summary>
        public const string Const_FolderName_Chapters = "Chapters";
        /// <summary>
        /// 文件夹名称 章节模板路径 biddingfilemaker自带的
        /// </summary>
        public const string Const_FolderName_TemplateFile = "TemplateFile";
        /// <summary>
        /// 文件目录xml模板文件名称
        /// </summary>
        public const string Const_XmlName_FileNavigation = "FileNavigation.xml";
        /// <summary>
        /// 文件目录 模版路径
        /// </summary>
        public const string Const_XmlName_FileNavigationTemplate = "FileNavigationTemplate.xml";
        
        /// <summary>
        /// 综合评估法因素文件命名规则为：EvaluationFactors.docx
        /// </summary>
        public const string EVALUATION_FACTORS_DOC_FILE_NAME = "EvaluationFactors.docx";
        /// <summary>
        /// 综合评估法因素文件命名规则为：ComplianceFactors_EvaluationFactors.docx
        /// </summary>
        public const string ComplianceFactors_FACTORS_DOC_FILE_NAME = "ComplianceFactors_EvaluationFactors.docx";
        /// <summary>
        /// Same "&lt;prefix&gt;_EvaluationFactors.docx" pattern as the neighbouring factor file
        /// names, here for the score factors.
        /// </summary>
        public const string ScoreFactors_FACTORS_DOC_FILE_NAME = "ScoreFactors_EvaluationFactors.docx";
        ///<summary>
        /// 综合评估法因素文件命名规则为：TechScoreFactors_EvaluationFactors.docx
        /// </summary>
        public const string TechScoreFactors_FACTORS_DOC_FILE_NAME = "TechScoreFactors_EvaluationFactors.docx";
        /// <summary>
        /// 综合评估法因素文件命名规则为：BussScoreFactors_EvaluationFactors.docx
        /// </summary>
        public const string BussScoreFactors_FACTORS_DOC_FILE_NAME = "BussScoreFactors_EvaluationFactors.docx";
        /// <summary>
        /// 综合评估法因素文件命名规则为：PriceFactors_EvaluationFactors.docx
        /// </summary>
        public const string PriceFactors_FACTORS_DOC_FILE_NAME = "PriceFactors_EvaluationFactors.docx";
        /// <summary>
        /// 章节名称-评标办法与评标标准
        /// </summary>
        public const string Const_ChapterName_BidEvaluation = "BidEvaluation";
         /// <summary>
        /// 评标办法评标标准附录
        /// </summary>
        public const string Const_ChapterName_TechnicalStandards = "TechnicalStandards";
        /// <summary>
        /// 章节名称-组织现场踏勘和答疑
        /// </summary>
        public const string Const_ChapterName_SiteConditions = "SiteConditions";
        /// <summary>
        /// 章节名称-图纸
        /// </summary>
        public const string Const_ChapterName_Drawing = "Drawing";
        /// <summary>
        /// 章节名称-线上采购文件
        /// </summary>
        public const string Const_DocumentName_ProcurementDoc = "ProcurementDoc";

        /// <summary>
        /// Same text as Const_FolderName_BidOpeningList, so the chapter name and the folder name
        /// for the opening list coincide.
        /// </summary>
        public const string Const_ChapterName_BidOpeningList = "BidOpeningList";
        /// <summary>
        /// 章节名称-合同
        /// </summary>
        public const string Const_ChapterName_Contract = "Contract";
     
        /// <summary>
        /// 说明:第五章招标文件包括“说明、客商重点关注条款、首页-第八章”
        /// </summary>
        public const string Const_ChapterName_TenderDocument = "TenderDocument";

        /// <summary>
        /// 文件夹名称-开标一览表
        /// </summary>
        public const string Const_FolderName_BidOpeningList = "BidOpeningList";
        /// <summary>
        /// 文件夹-清单部分(三级目录节点)也是清单工具生成的目录
        /// </summary>
        public const string Const_ChapterName_EngineeringBill = "EngineeringBill";
        /// <summary>
        /// 文件夹-投标文件格式自定义章节
        /// </summary>
        public const string Const_ChapterName_UserDefinedChapter = "userDefinedChapter";
        /// <summary>
        /// 文件夹-通用
        /// </summary>
        public const string Const_ChapterName_CommonContract = "CommonContract";
        /// <summary>
        /// 文件夹-专用
        /// </summary>
        public const string Const_ChapterName_SpecialContract = "SpecialContract";
        /// <summary>
        /// 文件夹-合同附件
        /// </summary>
        public const string Const_ChapterName_AttachmentContract = "AttachmentContract";

        /// <summary>
        /// Root element name and file name for the evaluation-factor XML. The file shares its base
        /// name with EVALUATION_FACTORS_DOC_FILE_NAME and differs only by extension.
        /// </summary>
        public const string EvalFactors_RootName = "PrjEvalFactors";
        public const string EvalFactors_XmlFileName = "EvaluationFactors.xml";

        /// <summary>
        /// 投标文件格式候选目录表
        /// </summary>
        public const string BidPriceTableIndexFileName = "BidPriceTableIndex.xml";
        /// <summary>
        /// File name of the tender-structure XML.
        /// </summary>
        public const string TenderStructFileName = "TenderStruct.xml";
        /// <summary>
        /// User-facing messages. The bracketed names refer to buttons by their displayed captions.
        /// </summary>
        public const string Const_Message_DocumentNotExist = "文件不存在，可通过上方的【导入模板素材】或【导入文件】上传文件";
        public const string Const_Message_Upload = "在制作招标文件时上传文件";
        public const string Const_Message_Import = "可在制作招标文件时上传文件，也可通过上方的【导入模板素材】或【导入文件】上传文件";
        public const string Const_Message_ChapterNotExist = "章节不存在，可通过上方的【新建章节】创建章节";
        /// <summary>
        /// Lower-case document-type names for the bidding, prequalification and procurement files.
        /// </summary>
        public const string Const_DocumentName_Biddingfile = "biddingfile";
        public const string Const_DocumentName_PrequalificationFile = "prequalificationfile";
        public const string Const_DocumentName_ProcurementFile = "procurementfile";

        /// <summary>
        /// 书签-合同文件目录
        /// </summary>
        public const string BM_UNPROTECT_PREFIX_CONTRACT = "gxebdItem_contractfiledir";
        /// <summary>
        /// 合同文件目录附件自定义名称
        /// </summary>
        public const string CONST_ContractFileDir = "ContractFileDirectory";
    
        /// <summary>
        /// 合同文件目录Xml模板名称
        /// </summary>
        public static string ContractFileDir_XmlFileName = "ContractFileDir.xml";
        /// <summary>
        /// 是否删除了附件
        /// </summary>
        public static bool IsTenderStructChanged = true;
        /// <summary>
        /// Plain static fields rather than const, so these letter and attachment names can be
        /// reassigned at run time. Const_TenderLetter and Const_LetterTender are distinct values.
        /// </summary>
        public static string Const_QualificationChangeInstructionLetter = "QualificationChangeInstructionLetter";
        public static string Const_QualificationCommitmentLetter = "QualificationCommitmentLetter";
        public static string Const_TenderLetter = "TenderLetter";
        public static string Const_LetterTender = "LetterTender";
        public static string Const_LegalRepresentative = "LegalRepresentative";
        public static string Const_LegalRepreseAttorney = "LegalRepreseAttorney";
        public static string Const_CompeteCommitment = "CompeteCommitment";
        public static string Const_ConsortiumAgreement = "ConsortiumAgreement";

        /// <summary>
        /// These repeat the texts of Const_ChapterName_TenderDocument and Const_FolderName_Chapters
        /// under other names, so changing one without the other makes them diverge.
        /// </summary>
        public const string CONST_TENDERSTRUCT_NAME = "TenderDocument";
        public const string CONST_CHAPTER = "Chapters";

        /// <summary>
        /// Built once during static initialization, giving
        /// "TemplateFile\Chapters\ContractFileDir.xml". ContractFileDir_XmlFileName must stay
        /// declared above this line; placed below, it would still be null here and the segment
        /// would come out empty. Later assignments to it do not update this path.
        /// </summary>
        public static string Const_ContractFileDir_TemplatePath = $@"TemplateFile\{CONST_CHAPTER}\{ContractFileDir_XmlFileName}";



        #region 新建的时候用到
        /// <summary>
        /// Static initializers such as this one call Application helpers when Consts is first used.
        /// An exception thrown there surfaces as a TypeInitializationException on that first
        /// access.
        /// </summary>
        private static string resPath = Application.GetApplicationStartupRootResPath();
        /// <summary>
        /// Application start-up path joined with "Res\NavigationImages" via Path.Combine.
        /// </summary>
        private static string platformResPath = System.IO.Path.Combine(Application.GetApplicationStarupPath(), @"Res\NavigationImages"); //添加平台资源文件与目录树文件图片回收目录。
        /// <summary>
        /// 平台资源路径
        /// </summary>
        public static string PlatformResPath
        {

            // Has no setter, so the navigation-image path stays fixed at the value computed during
            // static initialization.
            get { return Consts.platformResPath; }
        }

        /// <summary>
        /// The empty-string concatenation changes nothing; the result is "&lt;template
        /// path&gt;\FactorTemplates\". The trailing separator lets a file name such as
        /// EVALUATION_FACTORS_DOC_FILE_NAME be appended directly.
        /// </summary>
        private static string factorTemplatesPath = Application.GetBiddingFileMakerTemplatePath() + "" + System.IO.Path.DirectorySeparatorChar + "FactorTemplates" + System.IO.Path.DirectorySeparatorChar;
        /// <summary>
        /// 因素模板路径
        /// </summary>
        public static string FactorTemplatesPath
        {
            get { return Consts.factorTemplatesPath; }
            // The setter stores the value as given and does not add a trailing separator, so
            // appending a file name then depends on the caller's own ending.
            set { Consts.factorTemplatesPath = value; }
        }

        /// <summary>
        /// Built like factorTemplatesPath, ending in "\FileNavigationTemplates\" with a trailing
        /// separator.
        /// </summary>
        private static string fileNavigationTemplatesPath = Application.GetBiddingFileMakerTemplatePath() + "" + System.IO.Path.DirectorySeparatorChar + "FileNavigationTemplates" + System.IO.Path.DirectorySeparatorChar;
        /// <summary>
        /// 文件目录模板路径
        /// </summary>
        public static string FileNavigationTemplatesPath
        {
            get { return Consts.fileNavigationTemplatesPath; }
            set { Consts.fileNavigationTemplatesPath = value; }
        }

        /// <summary>
        /// 是否资格预审文件
        /// </summary>
        public static bool IsPrequalification { get; set; }
        #endregion

        #region Application
        /// <summary>
        /// Auto-property holding the current file name; null until assigned.
        /// </summary>
        public static string FileName { get; set; }
        #endregion

        #region 转换成Word
        /// <summary>
        /// 招标文件包件文件名
        /// </summary>
        public static string BiddingFileWordNameExt { get; internal set; }
        /// <summary>
        /// 标段（包）
        /// </summary>
        public static string PackNameConstValue = "标段(包)";
        /// <summary>
        /// 招标文件名称
        /// </summary>
        public static string Bidding_FileName = "BiddingFile";
        /// <summary>
        /// 单一文件基本信息名称
        /// </summary>
        public const string SingleFileBaseInfo_XmlFileName = "SingleFileBaseInfo.xml";
        /// <summary>
        /// 投标文件格式空白表
        /// </summary>
        public const string BidPriceBlank_DocFileName = "BidPriceBlank.doc";
        #endregion

        /// <summary>
        /// 小数点控制
        /// </summary>
        private static bool isShowPoint;
        /// <summary>
        /// Separates an explicit assignment from the default false of isShowPoint. Nothing resets
        /// it, so after the first set the config value is never consulted again in this process.
        /// </summary>
        private static bool isShowPointAssigned;
        /// <summary>
        /// The application buffer path plus a trailing separator, fixed at static initialization
        /// unless BufferPath is later assigned.
        /// </summary>
        private static string bufferPath = Application.GetApplicationBufferPath() + Path.DirectorySeparatorChar;
        /// <summary>
        /// 是否进行小数点控制，在文本框加限制
        /// </summary>
        public static bool IsShowPoint
        {
            get
            {
                // The setting is read on every get until a value is assigned. Only the exact text "01" turns the control on.
                // A missing key, "1" or "true" all give false.
                if (isShowPointAssigned)
                {
                    return isShowPoint;
                }
                string isShow = SettingConfig.SystemConfigManager().GetAppSettingsKeyValue("IsShowPoint");
                if (string.Equals(isShow, "01"))
                {
                    isShowPoint = true;
                }
                else
                {
                    isShowPoint = false;
                }
                return isShowPoint;
            }
            set
            {
                // Assigning false also locks the value. For example, after IsShowPoint = false, a
                // config value of "01" still reads back as false.
                isShowPoint = value;
                isShowPointAssigned = true;
            }
        }
        /// <summary>
        /// 打包的临时文件夹路径
        /// </summary>
        public static string BufferPath
        {
            get { return bufferPath; }
            // The setter stores the value unchanged, without adding the trailing separator that
            // the initial value carries.
            set { bufferPath = value; }
        }


    }


}
