/*
 * Holds the tender-structure module's process-wide settings: fixed folder, file and code names,
 * plus static fields and properties that other code assigns at runtime, such as the access token,
 * EditPath and IsPrequalification. Several path properties are rebuilt from these values on each
 * read, so EditPath must be set before TenderDocumentEditPath is used. The buffer and platform
 * resource roots are computed once, when the type is first used, from Application and
 * SettingConfig calls. Every caller reads and writes the same shared values.
 */
using System.IO;
using System.Drawing;

using WELRITEC.TenderStructure.Model;
using WELRITEC.BaseLibrary;
using PDF.Interface;

namespace WELRITEC.TenderStructure.Common
{
    /// <summary>
    /// 公共常量类
    /// </summary>
    public class Consts
    {
        #region 常量

        /// <summary>
        /// 是否投标结构树被改变，默认为改变
        /// <remarks>如果为"是"，则老章节文件需要更新</remarks>
        /// </summary>
        public static bool IsTenderStructChanged = true;
        /// <summary>
        /// XML文件名称(标段投标结构配置文件或者章节投标文件配置文件如This.TenderStruct.xml；)
        /// </summary>
        public static string TenderStruct_XmlFileName = "TenderStruct.xml";

        /// <summary>
        /// 中转文件保存目录
        /// </summary>
        public static readonly string CONST_CHAPTER_FOLDER = "\\Chapters\\";
        /// <summary>
        /// 投标结构树编辑文件名
        /// </summary>
        public static readonly string CONST_TENDERSTRUCT_NAME = "TenderDocument";
        /// <summary>
        /// 开标一览表文件夹
        /// </summary>
        public static readonly string CONST_BIDOPENINGLIST_FOLDER = "BidOpeningList";
        /// <summary>
        /// 投标章节
        /// </summary>
        public static readonly string CONST_CHAPTER = "Chapters";
        /// <summary>
        /// 投标报价常数字段
        /// </summary>
        public static readonly string CONST_BIDPRICE = "BidPrice_";
        /// <summary>
        /// 单价表常数字段
        /// </summary>
        public static readonly string CONST_MULPRICE = "Mul";
        /// <summary>
        /// 分割符
        /// </summary>
        public static readonly string CONST_UNDERLINE = "_";
        /// <summary>
        /// 报价表索引文件名称
        /// </summary>
        public static readonly string CONST_BIDPRICETABLEINDEX_NAME = "BidPriceTableIndex.xml";
        /// <summary>
        /// 相关章节类型(相当于投标文件模板类型，文件服务提供接口定义的字段)
        /// </summary>
        public static readonly string CONST_TEMPLATETYPE_CODE = "BiddingFile";

        /// <summary>
        /// Computed once at type initialization and ended with the platform directory separator,
        /// which is what the BufferPath remark relies on. If the Application call throws, the type
        /// fails to initialize.
        /// </summary>
        private static string bufferPath = Application.GetApplicationBufferPath() + Path.DirectorySeparatorChar.ToString();

        #endregion

        /// <summary>
        /// 标段的类型标识，是专业、是服务、还是其他服务，调用标材库的时候需要过滤相关数据
        /// </summary>
        public static string ProfessionalTypeCode = "";

        /// <summary>
        /// 文件下载需要
        /// </summary>
        public static string AccessToken = "";

        /// <summary>
        /// 文件下载需要
        /// </summary>
        public static string UserName = "";

        /// <summary>
        /// 文件下载需要
        /// </summary>
        public static string Password = "";

        /// <summary>
        /// 表达函
        /// </summary>
        public static string Const_TenderLetter = "TenderLetter";

        /// <summary>
        /// 投标函
        /// </summary>
        public static string Const_LetterTender = "LetterTender";

        /// <summary>
        /// 法定代表人身份证明
        /// </summary>
        public static string Const_LegalRepresentative = "LegalRepresentative";

        /// <summary>
        /// 法定代表人授权委托书
        /// </summary>
        public static string Const_LegalRepreseAttorney = "LegalRepreseAttorney";

        /// <summary>
        /// 竞争性承诺
        /// </summary>
        public static string Const_CompeteCommitment = "CompeteCommitment";

        /// <summary>
        /// 联合体协议书
        /// </summary>
        public static string Const_ConsortiumAgreement = "ConsortiumAgreement";

        /// <summary>
        /// 资格更新说明函
        /// </summary>
        public static string Const_QualificationChangeInstructionLetter = "QualificationChangeInstructionLetter";

        /// <summary>
        /// 资格承诺函
        /// </summary>
        public static string Const_QualificationCommitmentLetter = "QualificationCommitmentLetter";
        /// <summary>
        /// 投标是否是资格预审
        /// </summary>
        public static bool IsPrequalification { get; set; }

        /// <summary>
        /// Has no default and stays null until assigned; TenderDocumentEditPath then yields
        /// "\\Chapters\\TenderDocument", because string concatenation treats null as empty.
        /// </summary>
        public static string EditPath { get; set; }

        /// <summary>
        /// 缓存路径，为\\结尾，如(C:\\ProjectName1\)
        /// </summary>
        public static string BufferPath
        {
            get { return bufferPath; }
            // The setter stores the value as given, so the trailing separator is guaranteed only
            // for the value computed at start-up.
            set { bufferPath = value; }
        }

        /// <summary>
        /// 获取投标文件编排目录（绝对路径）
        /// </summary>
        public static string TenderDocumentEditPath
        {
            // Plain concatenation: EditPath "C:\\Prj" gives "C:\\Prj\\Chapters\\TenderDocument",
            // with no trailing separator. An EditPath that already ends in a backslash produces a
            // doubled one.
            get { return Consts.EditPath + CONST_CHAPTER_FOLDER + CONST_TENDERSTRUCT_NAME; }
        }

        /// <summary>
        /// 投标文件章节文件文件路径
        /// </summary>
        public static string TenderDocumentFilePath
        {
            // Relative, ending in a backslash, and written as a literal rather than built from
            // CONST_CHAPTER and CONST_TENDERSTRUCT_NAME, so changing those constants does not
            // change it.
            get { return "Chapters\\TenderDocument\\"; }
        }

        /// <summary>
        /// Being const, these two values are copied into any compiled caller, unlike the static
        /// readonly strings above, which are read at runtime.
        /// </summary>
        public const string EvalFactors_XmlFileName = "EvaluationFactors.xml";

        public const string EvalFactors_RootName = "PrjEvalFactors";

        /// <summary>
        /// pdf编辑器
        /// </summary>
        public static IPdf PDFEditorForFinish = null;

        /// <summary>
        /// 资源根目录
        /// </summary>
        private static string resPath = Application.GetApplicationStartupRootResPath();

        /// <summary>
        /// 资源路径
        /// </summary>
        private static string platformResPath = Path.Combine(resPath, SettingConfig.SystemConfigManager().GetAppSettingsPlatformType());
        /// <summary>
        /// 平台对应的资源目录(如S2-Pro)
        /// </summary>
        public static string PlatformResPath
        {
            get
            {
                // platformResPath is set once during type initialization from resPath, which must
                // stay declared above it. Static initializers run in textual order, and with
                // resPath still null Path.Combine would throw.
                return platformResPath;
            }
        }

        /// <summary>
        /// 投标结构树资源文件目录
        /// </summary>
        public static string TenderStructResPath
        {
            get
            {
                // Recombined on every read, but from the platform root fixed at initialization, so
                // the result stays the same as long as that root does.
                return Path.Combine(platformResPath, "TenderStruct");
            }
        }
        /// <summary>
        /// 投标结构树资质证明模板路径
        /// </summary>
        public static string TenderStructZXTemplatePath
        {
            get
            {
                // Rebuilt from GetApplicationStartupRootPath2 on each read. The second argument is
                // relative, so Path.Combine joins it under that root, and the result has no
                // trailing separator.
                return Path.Combine(Application.GetApplicationStartupRootPath2(), "Template\\TenderDocument\\资质证明文件模板");
            }
        }

        /// <summary>
        /// 投标结构树模板路径
        /// </summary>
        public static string TenderStructTemplatePath
        {
            get
            {
                // Same root as TenderStructZXTemplatePath and one folder above it.
                return Path.Combine(Application.GetApplicationStartupRootPath2(), "Template\\TenderDocument");
            }
        }


        #region  公用颜色定义
        /// <summary>
        /// 评分因子（未选中）的前景色
        /// </summary>
        internal static Color EVALUATION_FACTORS_UNSELECT_FORECOLOR = Color.DimGray;

        /// <summary>
        /// 评分因子（未选中）的背景色
        /// </summary>
        internal static Color EVALUATION_FACTORS_UNSELECT_BACKCOLOR = Color.WhiteSmoke;

        /// <summary>
        /// 评分因子（选中）的前景色
        /// </summary>
        internal static Color EVALUATION_FACTORS_SELECT_FORECOLOR = Color.White;
        #endregion
    }
}
