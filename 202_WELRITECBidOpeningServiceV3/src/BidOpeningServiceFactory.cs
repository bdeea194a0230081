namespace WELRITEC.BidOpeningServiceV3
{
    using System.Reflection;

    /// <summary>
    /// Service Factory pattern, to expose the correct version of the BidOpening Service.
    /// </summary>
    public class BidOpeningServiceFactory
    {
        /// <summary>
        /// Returns a new instance of the Bid Opening Service.
        /// </summary>
        /// <returns>Bid Opening Service</returns>
        public static IBidOpeningService GetBidOpeningService()
        {
            // Reflection by full type name: Assembly.CreateInstance returns null if no such type
            // exists in the executing assembly, so the cast yields null rather than throwing.
            IBidOpeningService bidOpeningService = (IBidOpeningService)Assembly.GetExecutingAssembly().
                CreateInstance("WELRITEC.BidOpeningServiceV3.BidOpeningServiceV2");

            // Callers may receive null and must check before use.
            return bidOpeningService;
        }
    }
}
