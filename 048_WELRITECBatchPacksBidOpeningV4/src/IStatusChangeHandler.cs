/*
 * Contract for receivers told about bid-opening room status changes, given a BidOpeningStatusInfo
 * each time.
 */
using WELRITEC.BidOpeningServiceV3.Model;

namespace WELRITEC.BatchPacksBidOpeningV4
{
    public interface IStatusChangeHandler
    {
        /// <summary>
        /// 开标室状态改变
        /// </summary>
        /// <param name="statusInfo"></param>
        void StatusChange(BidOpeningStatusInfo statusInfo);
    }
}
