using System.Drawing;

namespace WELRITEC.StructuralIndicators.Common
{
    /// <summary>
    /// Mixes fixed constants with process-wide mutable settings. Evaluation types overwrite several
    /// of these at setup, and the values persist until something assigns them again.
    /// </summary>
    public class Consts
    {
        /// <summary>
        /// 评审指标控件命名前缀
        /// </summary>
        public const string TENDER_CONTROL_NAME_PREFIX = "ctr";

        /// <summary>
        /// 评审表定义文件名
        /// </summary>
        public const string EVALUATION_FACTORS_XML_FILE_NAME = "EvaluationFactors.xml";
        /// <summary>
        /// 评标步骤
        /// </summary>
        public const string EVALUATION_STEP_XML_FILE_NAME = "EvaluationSteps.xml";
        /// <summary>
        /// 评标步骤模板
        /// </summary>
        public static string EvalStepTemplateFile = WELRITEC.BaseLibrary.Application.GetBiddingFileMakerTemplatePath() + System.IO.Path.DirectorySeparatorChar + "EvaluationStep" + System.IO.Path.DirectorySeparatorChar + "EvaluationStepTemplate.xml";
        /// <summary>
        /// 评标步骤菜单列表文件
        /// </summary>
        public static string EvalStepMenuFile = WELRITEC.BaseLibrary.Application.GetBiddingFileMakerTemplatePath() + System.IO.Path.DirectorySeparatorChar + "EvaluationStep" + System.IO.Path.DirectorySeparatorChar + "EvaluationStepItemList.xml";
        /// <summary>
        /// File name only; callers supply the folder.
        /// </summary>
        public const string EVALUATION_FACTORS_HTML_FILE_NAME = "EvaluationFactors.htm";
        /// <summary>
        /// 标段名称资源名
        /// </summary>
        public const string PackNameRes = "packName";
        /// <summary>
        /// 标段名称常量
        /// </summary>
        public static string PackNameConstValue = "标段(包)";
        /// <summary>
        /// 节点(招标文件 标段)被选择时背景颜色
        /// </summary>
        public static readonly Color TENDER_SELECT_BACKCOLOR = Color.FromArgb(60, 138, 126);

        /// <summary>
        /// 节点(招标文件 标段)未选择时背景颜色
        /// </summary>
        public static readonly Color TENDER_UNSELECT_BACKCOLOR = Color.FromArgb(247, 247, 247);

        /// <summary>
        /// 节点(招标文件 标段)被选择时前景颜色
        /// </summary>
        public static readonly Color TENDER_SELECT_FORECOLOR = Color.FromArgb(255, 255, 255);
        /// <summary>
        /// 节点(招标文件 标段)未选择时前景颜色
        /// </summary>
        public static readonly Color TENDER_UNSELECT_FORECOLOR = Color.FromArgb(100, 100, 100);

        /// <summary>
        /// 评审指标选择时背景颜色
        /// </summary>
        public static readonly Color EVALUATION_FACTORS_SELECT_BACKCOLOR = Color.FromArgb(16, 113, 223);

        /// <summary>
        /// 评审指标选择时前景颜色
        /// </summary>
        public static readonly Color EVALUATION_FACTORS_SELECT_FORECOLOR = Color.White;

        /// <summary>
        /// 评审指标未选择时背景颜色
        /// </summary>
        public static readonly Color EVALUATION_FACTORS_UNSELECT_BACKCOLOR = Color.WhiteSmoke;

        /// <summary>
        /// 评审指标未选择时前景颜色
        /// </summary>
        public static readonly Color EVALUATION_FACTORS_UNSELECT_FORECOLOR = Color.FromArgb(51, 51, 51);

        /// <summary>
        /// 评审指标属性编辑框 可用 背景色
        /// </summary>
        public static readonly Color EDIT_AREA_ENABLED_BACKCOLOR = Color.White;

        /// <summary>
        /// 评审指标属性编辑框 不可用 背景色
        /// </summary>
        public static readonly Color EDIT_AREA_DISABLED_BACKCOLOR = Color.FromArgb(247, 247, 247);
        /// <summary>
        /// 标段选择时背景色
        /// </summary>
        public static readonly Color PACK_SELECT_BACKCOLOR = Color.White;
        /// <summary>
        /// 标段未选择时背景色
        /// </summary>
        public static readonly Color PACK_UNSELECT_BACKCOLOR = Color.FromArgb(243, 248, 253);

        /// <summary>
        /// Empty until assigned; shared by every screen in the process.
        /// </summary>
        public static string EditPath = "";

        public static string FactorTemplatePath = "";

        public static string PackId = "";

        public static string PackName = "";

        /// <summary>
        /// 评标指标数据是否改变过
        /// </summary>
        public static bool HasChanged = false;
        /// <summary>
        /// 是否资格预审
        /// </summary>
        public static bool IsPrequalification = false;

        /// <summary>
        /// 是否为标段
        /// </summary>
        public static bool IsPack { get; set; }

        /// <summary>
        /// 默认评审指标 文件  指标文件
        /// </summary>
        public const string DefaultFactorFile = "默认评审指标.xml";

        //评标办法类型文件名称
        public const string EvalMethodType = "EvalMethodType.xml";

        /// <summary>
        /// Built once, on first use of Consts. Ends with a separator so a file name can be appended
        /// directly.
        /// </summary>
        private static string evalMethodTemplatePath = WELRITEC.BaseLibrary.Application.GetBiddingFileMakerTemplatePath() + System.IO.Path.DirectorySeparatorChar + "EvaluationMethodTemplate" + System.IO.Path.DirectorySeparatorChar;

        /// <summary>
        /// Must stay declared above platformResPath. Static initializers run in source order, so
        /// moving it below would pass null to Path.Combine and fail type initialization.
        /// </summary>
        private static string resPath = WELRITEC.BaseLibrary.Application.GetApplicationStartupRootResPath();

        //评标办法类型定义根目录
        public static string platformResPath = System.IO.Path.Combine(resPath, WELRITEC.BaseLibrary.SettingConfig.SystemConfigManager().GetAppSettingsPlatformType());

        /// <summary>
        /// 评标办法模板完全限定目录
        /// </summary>
        public static string EvalMethodTemplatePath
        {
            // Fixed at type load; later changes to the template root are not picked up unless this
            // is set again.
            get { return evalMethodTemplatePath; }
            // Callers append file names directly, so an assigned value needs the trailing
            // separator too.
            set { evalMethodTemplatePath = value; }
        }

        /// <summary>
        /// 评标类型EvalType
        /// </summary>
        public static string EvalType { get; set; }


        /// <summary>
        /// NORRETRAServiceEvalType sets this to false during setup.
        /// </summary>
        public static bool IsShowDefaultIndicatorsTemplate { get; set; }
        /// <summary>
        /// A literal Windows backslash, not DirectorySeparatorChar like the template paths above.
        /// </summary>
        public static readonly string CONST_BACKSLASH = "\\";
        /// <summary>
        /// static readonly rather than const, so other assemblies read the current value at run
        /// time instead of a copy made when they were built.
        /// </summary>
        public static readonly string CONST_TEMPORARY_FOLDER = "TemporaryFolder";
        public static readonly string CONST_CHAPTER_FOLDER = "Chapters";
        public static readonly string CONST_BIDEVALUATION_WORD = "评标办法.doc";
        public static readonly string CONST_EVALUATIONINDEX_XML = "EvaluationIndex.xml";
        public static readonly string CONST_INVALIDCLAUSE_XML = "InvalidClause.xml";
        #region 评标相关书签
        /// <summary>
        /// 评审表书签
        /// </summary>
        public const string BM_ACCORD_TABLE = "gxebd_accord_horizontal_1";
        /// <summary>
        /// 评审表书签
        /// </summary>
        public const string BM_SCORE_TABLE = "gxebd_score_horizontal_1";

        /// <summary>
        /// 评审办法书签
        /// </summary>
        public const string BM_EVALUATION_TABLE = "gxebdItem_evaluationLocation";

        /// <summary>
        /// 开标一览表起始书签
        /// </summary>
        public const string BM_PRICE_START_LOCATION = "gxebdItem_price";

        /// <summary>
        /// 报价书签
        /// </summary>
        public const string BidPriceLocation_Bookmark = "gxebdItem_bidPriceLocation";
        /// <summary>
        /// 报价起始位置书签
        /// </summary>
        public const string BM_BIDPRICE_START_LOCATION = "gxebdItem_bidPrice";

        /// <summary>
        /// 开标一览表书签
        /// </summary>
        public const string BM_PRICE_VERTICAL = "gxebdItem_price_Vertical";

        /// <summary>
        /// 开标一览表书签
        /// </summary>
        public const string BM_PRICE_HORIZONTAL = "gxebdItem_price_Horizontal";
        /// <summary>
        /// 开标一览表小写书签
        /// </summary>
        public const string BM_PRICE_LOWERCASE = "gxebdprice_lowercase";
        /// <summary>
        /// 开标一览表大写书签
        /// </summary>
        public const string BM_PRICE_UPPERCASE = "gxebdprice_uppercase";

        /// <summary>
        /// 开标一览表编辑列书签前缀
        /// </summary>
        public const string BM_PRICE_EDITABLE_PREFIX = "gxebdprice_editable_";

        /// <summary>
        /// 投标文档结构定位书签
        /// </summary>
        public const string BM_BIDFILE_STRUCT_START_LOCATION = "gxebdItem_submitDocStruct";
        /// <summary>
        /// 投标文档结构表书签
        /// </summary>
        public const string BM_BIDFILE_STRUCT_TABLE = "gxebdItem_tenderStruct";

        /// <summary>
        /// 非编辑保护书签
        /// </summary>
        public const string BM_UNPROTECT_PREFIX = "gxebdItem_unprotect";

        /// <summary>
        /// 商务要求书签
        /// </summary>
        public const string BusinessReuires_Bookmark = "gxebdItem_businessrequire";

        /// <summary>
        /// 技术/质量/政策/专项要求书签
        /// </summary>
        public const string TechnologyStandard_Bookmark = "gxebdItem_technologystandard";

        /// <summary>
        /// 评标方法位置
        /// </summary>
        public const string EvaluationMethod_Bookmark = "gxebdItem_evalMethod";

        /// <summary>
        /// 评标小组组成表（评标结果汇总表）
        /// </summary>
        public const string EvaluationResultTable_Bookmark = "gxebdItem_evalResult";

        /// <summary>
        /// 评标委员会
        /// </summary>
        public const string EvaluationMemberTable_Bookmark = "gxebdItem_evalMember";
       
        /// <summary>
        /// 评审办法书签 【文字】
        /// </summary>
        public const string Text_ACCORD = "评审表位置";
        /// <summary>
        /// 详细评审表书签 【文字】
        /// </summary>
        public const string Text_SCORE = "详细审计表";

        /// <summary>
        /// 开标一览表书签 【文字】
        /// </summary>
        public const string Text_PRICE_START = "开标一览表起始位置";

        /// <summary>
        /// 开标一览表书签 【文字】
        /// </summary>
        public const string Text_PRICE = "开标一览表";

        /// <summary>
        /// 报价开始位置书签 【文字】
        /// </summary>
        public const string Text_BIDPRICE_START = "报价开始位置";

        /// <summary>
        /// 价格书签 【文字】
        /// </summary>
        public const string Text_PRICE_BK = "报价书签";
        /// <summary>
        /// 大写金额 【文字】
        /// </summary>
        public const string Text_CAPITAL_BK = "报价大写书签";

        /// <summary>
        /// 定位书签 【文字】
        /// </summary>
        public const string Text_LOCATION_BK = "投标文件格式定位书签";





        /// <summary>
        /// 投标文档结构表书签 【文字】
        /// </summary>
        public const string Text_BIDFORMAT = "投标文档结构表";
        #endregion

        #region 结构化生成文本内容
        /// <summary>
        /// Status text shown while a check runs; MESSAGE_DETECTED replaces it when the check
        /// passes.
        /// </summary>
        public const string MESSAGE_DETECTION = "检测中……";
        public const string MESSAGE_DETECTED = "检测通过";
        #endregion
        #region 默认指标文件
        /// <summary>
        /// 符合性指标模板
        /// </summary>
        public const string DefaultComplianceFactorExcelFile = "符合性指标Excel导入模板";
        /// <summary>
        /// 评分指标模板
        /// </summary>
        public const string DefaultScoreFactorExcelFile = "评分指标Excel导入模板";
        /// <summary>
        /// 指标文件模板
        /// </summary>
        public const string DefaultFactorExcelFile = "指标文件Excel导入模板";
        #endregion

        #region 评标办法
        /// <summary>
        /// Defaults only. NORRETRAServiceEvalType sets this and the other IsShow flags to false, and
        /// they stay false for later screens in the same process.
        /// </summary>
        public static bool IsShowExpertGroup = false;
        public static bool IsShowEnterpriseAptitude = false;

        private static string scoreFactorsName = "详细评审指标";
        public static bool IsShowScoreOffset = true;
        public static bool IsShowScoreRange = true;
        public static bool IsShowTitle = true;
        /// <summary>
        /// Overwritten through ComplianceFactorsName. In prequalification mode NORRETRAServiceEvalType
        /// leaves all three names unchanged, so they keep whatever was last assigned.
        /// </summary>
        private static string complianceFactorsName = "符合性评审指标";
        private static string priceFactorsName = "价格评审指标";
        /// <summary>
        /// Mutable, unlike the readonly colours above; any code can change it for the whole
        /// process.
        /// </summary>
        public static Color SelectBackColor = Color.FromArgb(239, 250, 254);

        /// <summary>
        /// Used as the score section's caption. NORRETRAServiceEvalType sets it to match
        /// btnScoreFactors.Text outside prequalification.
        /// </summary>
        public static string ScoreFactorsName
        {
            get { return Consts.scoreFactorsName; }
            set { Consts.scoreFactorsName = value; }
        }

        public static string ComplianceFactorsName
        {
            get { return Consts.complianceFactorsName; }
            set { Consts.complianceFactorsName = value; }
        }

        public static string PriceFactorsName
        {
            get { return Consts.priceFactorsName; }
            set { Consts.priceFactorsName = value; }
        }
        #endregion

    }
}
