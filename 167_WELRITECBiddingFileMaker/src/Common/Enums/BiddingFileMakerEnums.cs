namespace WELRITEC.BiddingFileMaker.Common.Enums
{
    public enum ConstractTagType
    {
        General,
        Special,
        Additional
    }
    public enum EngineeringBillTagType
    {
        Text,
        Bill
    }

    /// <summary>
    /// need is 0, so an unassigned field reads as need.
    /// </summary>
    public enum NeedBulletinEnum
    {
        need,
        noNeed
    }

    public enum RequestTypeStatus
    {
        Normal,
        Save,
        Jump
    }

    public enum TenderProjectTypeEnum
    {
        /// <summary>
        /// Starts at 1, so 0 names no member.
        /// </summary>
        Bidding = 1,
        Purchase = 2,
        // The names the start parameters' parser gives them: tenderProjectType "01" (a tender) or another (a purchase).
        FirstStage = Bidding,
        SecondStage = Purchase
    }

    /// <summary>
    /// 平台按阶段筛选标段的方式（GetPackListByStageID的accessType，传其名称）
    /// </summary>
    public enum StageFilterType
    {
        PARTICIPATING_TENDER
    }

    /// <summary>
    /// 下载后的处理方式
    /// </summary>
    public enum afterDownHandle
    {
        directDown,
        downReplace
    }
}
