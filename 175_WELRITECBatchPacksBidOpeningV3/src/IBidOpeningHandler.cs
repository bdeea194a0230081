/*
 * Callbacks that a bid opening handler supplies: its pack child status, plus start, exception,
 * status change and completion notices.
 */
using WELRITEC.BidOpeningServiceV3.Model;

namespace WELRITEC.BatchPacksBidOpeningV3
{
    public interface IBidOpeningHandler
    {
        PackChildStatus PackChildStatusInfo { get; }

        void StartBidOpening();

        void BidOpeningException(System.Exception ex);

        void BidOpeningStatusChange(BidOpeningStatusChangeEventArgs e);

        void BidOpeningDone();
    }
}
