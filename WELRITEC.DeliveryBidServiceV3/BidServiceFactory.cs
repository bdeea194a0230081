namespace WELRITEC.DeliveryBidServiceV3
{
    /// <summary>
    /// BidService工厂类
    /// </summary>
    public class BidServiceFactory
    {
        public static IBidService GetBidService()
        {
            return new BidService();
        }
    }
}
