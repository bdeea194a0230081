using WELRITEC.BidOpeningServiceV3.Model;

namespace WELRITEC.BatchPacksBidOpeningV4
{
    /// <summary>
    /// 进入开标室处理程序
    /// </summary>
    public interface IEnterRoomHandler
    {
        /// <summary>
        /// 进入开标室处理
        /// </summary>
        /// <param name="roomInfo"></param>
        void EnterRoom(PackBidOpeningRoomInfo roomInfo);
    }
}
