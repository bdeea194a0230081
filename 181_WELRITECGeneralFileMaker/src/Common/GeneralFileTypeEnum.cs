/*
 * Gives each document type a short numeric string code, held as const strings in a plain class
 * rather than an enum. The codes are compared as strings with Consts.GeneralFileType, which is set
 * from the generalFileType startup argument. Consts.GetGeneralFileTypeGroupType sorts eight of
 * these codes into groups "02" and "03".
 */
namespace WELRITEC.GeneralFileMaker.Common
{
    /// <summary>
    /// 公共文件替换项信息类型
    /// </summary>
    public class GeneralFileTypeEnum
    {
        public const string gftBulletin = "01";      //招标公告！
        public const string gftChangeBulletin = "11"; //变更公告！
        public const string gftPreBulletin = "21";    //预发布公告！
        public const string gftInvitation = "31";        //预选邀请书！
        public const string gftPreInvitation = "32";      //预选邀请书！
        public const string gftPosInvitation = "33";      //预选邀请书！
        public const string gftQualifiedNotice = "41"; //合格通知书
        /// <summary>
        /// The only three-character code. Comparisons are exact string matches, so "101" never
        /// matches "10" or "01".
        /// </summary>
        public const string gftQualifiedNoNotice = "101";//不合适格通知书
        public const string gftClarificationNotice = "42"; //澄清函
        public const string gftExtractionTable = "44";     //截标通知书（抽取记录表）
        public const string gftForeBulletin = "46";    //资格预审转公开的公告
        public const string gftInvalidBulletin = "75";  //废标公告
        public const string gftInvalidPackBulletin = "76"; //废包公告
        public const string gftSecondBulletin = "77"; //第二次公告
        public const string gftSecondForeBulletin = "78";  //资格预审转第二次公开的公告
        public const string gftSecondPreBulletin = "79";  //资格预审第二次公开报名的公告
        /// <summary>
        /// Codes 05, 06, 09 and 49 form group "02", the only group for which
        /// Consts.GetIsShowSupplierInfo returns true.
        /// </summary>
        public const string gftCandidateBulletin = "05";    //中标候选人公示
        public const string gftResultBulletin = "06"; //结果公示
        public const string gftReviewReport = "09"; //评审报告
        public const string gftQualifiedReport = "49";       //资格预审结果报告
        public const string gftBidNotice = "43";      //中标结果通知书！
        public const string gftContractNotice = "48"; //合同公示
        public const string gftServiceFeeNotice = "47"; //服务费缴纳通知
        public const string gftNoBidNotice = "50";              //无效标通知
        public const string gftSearchNotice = "07"; //异常情况说明
        /// <summary>
        /// This code is in neither group, so GetGeneralFileTypeGroupType returns an empty string
        /// for the contract file.
        /// </summary>
        public const string gftContractFile = "60"; //合同文件
    }
}
