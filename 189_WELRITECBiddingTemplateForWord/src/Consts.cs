/*
 * Static constants for the partial class Consts: bookmark names with the gxebdItem_ prefix, the
 * chapter folder and navigation XML file names, section keys, two navigation back colors, an
 * editable-flag value and attachment-type keys. The three bookmark names are const, so their
 * values are copied into the calling code at compile time. The rest are static readonly fields
 * read at run time.
 */
using System.Drawing;
using WELRITEC.AppFrame;
using WELRITEC.BaseLibrary;


namespace WELRITEC.BiddingTemplateMakerNew
{
    /// <summary>
    /// The template tool's constants that Consts.cs beside the template maker lacks: the notice and union bookmarks,
    /// the folder, navigation and material-type names.
    /// </summary>
    public partial class Consts
    {
        public const string BM_NOTICE = "gxebdItem_notice";
        public const string MembershipUnitName_Bookmark = "gxebdItem_unionstr";
        public const string MembershipUnitDetail_Bookmark = "gxebdItem_unionlist";
        /// <summary>
        /// Escaped literal that holds one backslash character.
        /// </summary>
        public static readonly string CONST_BACKSLASH = "\\";
        public static readonly string CONST_CHAPTER_FOLDER = "Chapters";
        public static readonly string CONST_NAVIGATION_XML = "FileNavigation.xml";
        public static readonly string CONST_BIDANNOUNCEMENT = "BidAnnouncement";
        public static readonly string CONST_BIDDERSINSTRUCTIONS = "BiddersInstructions";
        public static readonly string CONST_BIDEVALUATION = "BidEvaluation";
        public static readonly string CONST_CONTRACT = "Contract";
        public static readonly string CONST_TECHNICAlSTANDARDS = "TechnicalStandards";
        public static readonly string CONST_TENDERDOCUMENT = "TenderDocument";
        /// <summary>
        /// RGB back colors for the left and right sides of the navigation.
        /// </summary>
        public static readonly Color CONST_NAVIGATION_BACKCOLOR_LEFT = Color.FromArgb(84, 118, 189);
        public static readonly Color CONST_NAVIGATION_BACKCOLOR_RIGHT = Color.FromArgb(211, 227, 255);
        public static readonly string CONST_NAVIGATION_CANEDIT = "Y";

        //附件类型
        public static readonly string CONST_BIDDINGFILE_MATERIAL = "biddingfile"; //投标文件格式资料
        /// <summary>
        /// These attachment keys are lowercase, unlike the PascalCase section names above, so
        /// comparisons against one set do not match the other.
        /// </summary>
        public static readonly string CONST_EVALUATIONINDEX_MATERIAL = "evaluationindex";//评标办法资料审查资料
        public static readonly string CONST_INVALIDCLAUSE_MATERIAL = "invalidclause";  //废标条款资料
        public static readonly string CONST_TENDERDOCUMENT_MATERIAL = "tenderdocument"; //投标文档资料
    }
}
