/*
 * Callback that receives each new bid opening status.
 */
using WELRITEC.BidOpeningServiceV3.Model;

namespace WELRITEC.BatchPacksBidOpeningV3
{
    public interface IStatusChangeHandler
    {
        void StatusChange(BidOpeningStatusInfo statusInfo);
    }
}
