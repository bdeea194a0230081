/*
 * Callback that receives the room information when a pack's room is entered.
 */
using WELRITEC.BidOpeningServiceV3.Model;

namespace WELRITEC.BatchPacksBidOpeningV3
{
    public interface IEnterRoomHandler
    {
        void EnterRoom(PackBidOpeningRoomInfo roomInfo);
    }
}
