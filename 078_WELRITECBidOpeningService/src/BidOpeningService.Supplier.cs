namespace WELRITEC.BidOpeningService
{
    /// <summary>
    /// The supplier-side requests hand on to the supplier bid-opening service (202,
    /// WELRITEC.BidOpeningServiceV3), which sends them to the platform.
    /// </summary>
    public partial class BidOpeningService
    {
        private readonly WELRITEC.BidOpeningServiceV3.IBidOpeningService _supplierService =
            WELRITEC.BidOpeningServiceV3.BidOpeningServiceFactory.GetBidOpeningService();

        public string GetAllSupplierBidPriceList(string userName, string password, string accessToken, string tenderNo, string packCode,
            string stageType, string stageId, string tenderNoNumber, string openStageType, out string lInfo)
        {
            lInfo = "";
            return _supplierService.GetAllSupplierBidPriceList(userName, password, accessToken, tenderNo, packCode, stageType, stageId,
                tenderNoNumber, openStageType, ref lInfo);
        }

        public string GetMaxLimitPrice(string userName, string password, string accessToken, string tenderNo, string packCode,
            string stageType, string stageId, string tenderNoNumber, out string lInfo)
        {
            lInfo = "";
            return _supplierService.GetMaxLimitPrice(userName, password, accessToken, tenderNo, packCode, stageType, stageId,
                tenderNoNumber, ref lInfo);
        }
    }
}
