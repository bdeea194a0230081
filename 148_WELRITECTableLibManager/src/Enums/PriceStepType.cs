#region using


#endregion

namespace WELRITEC.TableLibManager.Enums
{
    /// <summary>
    /// 开标一览表步骤类型
    /// </summary>
    public enum PriceStepType
    {
        /// <summary>
        /// 选择开标一览表样式
        /// </summary>
        SelectStyleForm = 0,

        /// <summary>
        /// 单样式开标一览表列表
        /// </summary>
        BidOpeningListForm = 1,

        /// <summary>
        /// 多样式开标一览表，编辑模式列表
        /// </summary>
        MulBidOpeningListEditForm = 2,

        /// <summary>
        /// 多样式开标一览表，非编辑模式列表
        /// </summary>
        MulBidOpeningListViewForm = 3
    }
}
