/*
 * Publishing stages of a bulletin, numbered 1 to 5, each carrying a Chinese Description attribute
 * for display text.
 */
namespace WELRITEC.CountryPublicBiddingInfo.Common.Enums
{
    /// <summary>
    /// 公告发布状态
    /// </summary>
    public enum BulletinPubishState
    {
        /// <summary>
        /// Numbering starts at 1, so 0 matches no stage.
        /// </summary>
        [System.ComponentModel.Description("待协调发布")]
        First=1,
        [System.ComponentModel.Description("待市局发送")]
        Second,
        [System.ComponentModel.Description("待中心发送")]
        Third,
        [System.ComponentModel.Description("待中心审核")]
        Fourth,
        [System.ComponentModel.Description("待发布")]
        Five,
    }
}
