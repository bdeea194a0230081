using System.Drawing;
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary;


namespace WELRITEC.BiddingTemplateForWord
{
    /// <summary>
    /// Shared constants for the template tool: Word bookmark names the code looks up or creates,
    /// the labels shown for them, check messages, the current template's context and fixed folder
    /// and file names.
    /// </summary>
    public class Consts
    {
        /// <summary>
        /// Matches the form AddBookMark builds with a prefix and numbering, "gxebd_" + name + "_" +
        /// n, here with n = 1.
        /// </summary>
        public const string BM_ACCORD_TABLE = "gxebd_accord_horizontal_1"; // 评审表位置
        public const string BM_SCORE_TABLE = "gxebd_score_horizontal_1";   // 详细审计表
        public const string BM_EVALUATION_TABLE = "gxebdItem_evaluationLocation";  // 评标办法位置
        public const string BM_PRICE_START_LOCATION = "gxebdItem_price";           // 开标一览表起始位置
        public const string BidPriceLocation_Bookmark = "gxebdItem_bidPriceLocation";
        public const string BM_BIDPRICE_START_LOCATION = "gxebdItem_bidPrice";        // 报价开始位置
        public const string BM_PRICE_VERTICAL = "gxebdItem_price_Vertical";        // 开标一览表 竖向
        public const string BM_PRICE_HORIZONTAL = "gxebdItem_price_Horizontal";      // 开标一览表 水平
        /// <summary>
        /// AddBookMark refuses to bookmark a selection that already holds a bookmark whose name
        /// contains this or BM_PRICE_UPPERCASE. CheckPriceBookMark also requires this one for both
        /// table layouts.
        /// </summary>
        public const string BM_PRICE_LOWERCASE = "gxebdprice_lowercase";
        public const string BM_PRICE_UPPERCASE = "gxebdprice_uppercase";
        /// <summary>
        /// Matched with Contains, not as an exact name, so any bookmark name holding this text
        /// blocks AddBookMark at that spot.
        /// </summary>
        public const string BM_PRICE_EDITABLE_PREFIX = "gxebdprice_editable_";     // 报价书签
        /// <summary>
        /// CheckBidFileStructBookMark requires this, and InsertTenderStruct starts its heading scan
        /// here.
        /// </summary>
        public const string BM_BIDFILE_STRUCT_START_LOCATION = "gxebdItem_submitDocStruct";   // 投标文件格式定位书签
        /// <summary>
        /// Its presence makes InsertTenderStruct only jump to the table instead of building it
        /// again.
        /// </summary>
        public const string BM_BIDFILE_STRUCT_TABLE = "gxebdItem_tenderStruct";     // 投标文档结构表
        /// <summary>
        /// Matched with Contains by AddBookMark; keep the text unchanged or that check changes.
        /// </summary>
        public const string BM_UNPROTECT_PREFIX = "gxebdItem_unprotect";

        public const string BusinessReuires_Bookmark = "gxebdItem_businessrequire";
        public const string TechnologyStandard_Bookmark = "gxebdItem_technologystandard";

        public const string EvaluationMethod_Bookmark = "gxebdItem_evalMethod";
        public const string EvaluationResultTable_Bookmark = "gxebdItem_evalResult";
        public const string EvaluationMemberTable_Bookmark = "gxebdItem_evalMember";

        public const string Text_ACCORD = "评审表位置";
        public const string Text_SCORE = "详细审计表";
        public const string Text_PRICE_START = "开标一览表起始位置";
        public const string Text_PRICE = "开标一览表";
        public const string Text_BIDPRICE_START = "报价开始位置";
        public const string Text_PRICE_BK = "报价书签";
        public const string Text_CAPITAL_BK = "报价大写书签";
        public const string Text_LOCATION_BK = "投标文件格式定位书签";
        public const string Text_BIDFORMAT = "投标文档结构表";

        public const string MESSAGE_DETECTION = "检测中……";
        public const string MESSAGE_DETECTED = "检测通过";

        public const string BM_NOTICE = "gxebdItem_notice";

        public const string MembershipUnitName_Bookmark = "gxebdItem_unionstr";
        public const string MembershipUnitDetail_Bookmark = "gxebdItem_unionlist";

        /// <summary>
        /// Current template context, held in static fields and shared by the whole process; reset
        /// them before working on another template.
        /// </summary>
        public static string templatePath = string.Empty;
        public static string templateType = string.Empty;
        public static string templateTypeCode = string.Empty;
        public static string industryType = string.Empty;
        public static string industryTypeCode = string.Empty;
        public static string professionalType = string.Empty;
        public static string professionalTypeCode = string.Empty;
        public static string fileID = string.Empty;

        private static ISmartPluginContainer c;
        /// <summary>
        /// One host container for the whole process; the setter replaces it without any check.
        /// </summary>
        public static ISmartPluginContainer HostApp
        {
            get { return c; }
            set
            {
                c = value;
            }
        }

        public static readonly string CONST_BACKSLASH = "\\";
        public static readonly string CONST_CHAPTER_FOLDER = "Chapters";
        public static readonly string CONST_NAVIGATION_XML = "FileNavigation.xml";
        public static readonly string CONST_BIDANNOUNCEMENT = "BidAnnouncement";
        public static readonly string CONST_BIDDERSINSTRUCTIONS = "BiddersInstructions";
        public static readonly string CONST_BIDEVALUATION = "BidEvaluation";
        public static readonly string CONST_CONTRACT = "Contract";
        public static readonly string CONST_TECHNICAlSTANDARDS = "TechnicalStandards";
        public static readonly string CONST_TENDERDOCUMENT = "TenderDocument";
        public static readonly Color CONST_NAVIGATION_BACKCOLOR_LEFT = Color.FromArgb(84, 118, 189);
        public static readonly Color CONST_NAVIGATION_BACKCOLOR_RIGHT = Color.FromArgb(211, 227, 255);
        public static readonly string CONST_NAVIGATION_CANEDIT = "Y";

        //附件类型
        public static readonly string CONST_BIDDINGFILE_MATERIAL = "biddingfile"; //投标文件格式资料
        public static readonly string CONST_EVALUATIONINDEX_MATERIAL = "evaluationindex";//评标办法资料审查资料
        public static readonly string CONST_INVALIDCLAUSE_MATERIAL = "invalidclause";  //废标条款资料
        public static readonly string CONST_TENDERDOCUMENT_MATERIAL = "tenderdocument"; //投标文档资料
    }
}
