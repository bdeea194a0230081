/*
 * Review states of a bulletin, each carrying a Chinese Description attribute for display text.
 */
namespace WELRITEC.CountryPublicBiddingInfo.Common.Enums
{
    /// <summary>
    /// 审核状态
    /// </summary>
    public enum BulletinCheckState
    {
        [System.ComponentModel.Description("未审核")]
        UnCheced = 0,
        [System.ComponentModel.Description("审核成功")]
        Success,
        [System.ComponentModel.Description("审核失败")]
        Failed,
        [System.ComponentModel.Description("暂存")]
        TempSave,
        /// <summary>
        /// All, value 4, follows the four actual states.
        /// </summary>
        [System.ComponentModel.Description("所有")]
        All,
    }
}
