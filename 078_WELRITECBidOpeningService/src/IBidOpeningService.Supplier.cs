namespace WELRITEC.BidOpeningService
{
    /// <summary>
    /// The supplier side of the bid opening, as its callers (the project page's opening result
    /// table) reach it through BidOpeningServiceFactory.GetBidOpeningService.
    /// </summary>
    public partial interface IBidOpeningService
    {
        /// <summary>
        /// 获取开标一览表总表（各投标人的报价，XML）
        /// </summary>
        string GetAllSupplierBidPriceList(string userName, string password, string accessToken, string tenderNo, string packCode,
            string stageType, string stageId, string tenderNoNumber, string openStageType, out string lInfo);

        /// <summary>
        /// 获取最高限价
        /// </summary>
        string GetMaxLimitPrice(string userName, string password, string accessToken, string tenderNo, string packCode,
            string stageType, string stageId, string tenderNoNumber, out string lInfo);
    }
}
