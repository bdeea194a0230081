/*
 * Describes one pack's opening-room details returned by EnterBidOpening: entry status, deadlines,
 * room name, and the agenda and live-stream addresses. Every value is a string with no
 * serialization attributes or parsing, so times and URLs reach callers exactly as received. Only
 * IsCanEnterRoom interprets a field.
 */
namespace WELRITEC.BidOpeningServiceV3.Model
{
    /// <summary>
    /// 标包实体
    /// </summary>
    public class PackBidOpeningRoomInfo
    {
        /// <summary>
        /// BidOpeningStatusInfo carries a StageId as well, so entries from the two lists can be
        /// matched on this value.
        /// </summary>
        private string stageId;
        /// <summary>
        /// 阶段ID
        /// </summary>
        public string StageId
        {
            get { return stageId; }
            set { stageId = value; }
        }

        /// <summary>
        /// 进入开标室的状态
        /// </summary>
        private string enterOpenRoomStatus;
        public string EnterOpenRoomStatus
        {
            get { return enterOpenRoomStatus; }
            set { enterOpenRoomStatus = value; }
        }

        /// <summary>
        /// 开标时间
        /// </summary>
        private string bidOpeningTime;
        /// <summary>
        /// Times are unparsed strings. The room test data uses a year-month-day hour:minute:second
        /// layout, but nothing here enforces it, so callers must parse the value and handle bad
        /// input themselves.
        /// </summary>
        public string BidOpeningTime
        {
            get { return bidOpeningTime; }
            set { bidOpeningTime = value; }
        }
        /// <summary>
        /// 签到截止时间
        /// </summary>
        private string bidOpeningSignDeadLine;
        public string BidOpeningSignDeadLine
        {
            get { return bidOpeningSignDeadLine; }
            set { bidOpeningSignDeadLine = value; }
        }
        /// <summary>
        /// 进入开标室截止时间
        /// </summary>
        private string bidOpeningDeadLine;
        /// <summary>
        /// This entry deadline is kept separate from the sign-in deadline above. The two are
        /// independent strings, and no ordering between them is checked.
        /// </summary>
        public string BidOpeningDeadLine
        {
            get { return bidOpeningDeadLine; }
            set { bidOpeningDeadLine = value; }
        }

        /// <summary>
        /// 开标室
        /// </summary>
        private string bidOpeningRoom;
        public string BidOpeningRoom
        {
            get { return bidOpeningRoom; }
            set { bidOpeningRoom = value; }
        }

        /// <summary>
        /// 开标议程
        /// </summary>
        private string bidOpeningAgendaUrl;
        public string BidOpeningAgendaUrl
        {
            get { return bidOpeningAgendaUrl; }
            set { bidOpeningAgendaUrl = value; }
        }

        /// <summary>
        /// 扩展类型
        /// </summary>
        private string extendType;
        public string ExtendType
        {
            get { return extendType; }
            set { extendType = value; }
        }

        /// <summary>
        /// 开标远程实时视频直播地址
        /// </summary>
        private string bidOpeningLiveCameraUrl;
        public string BidOpeningLiveCameraUrl
        {
            get { return bidOpeningLiveCameraUrl; }
            set { bidOpeningLiveCameraUrl = value; }
        }

        /// <summary>
        /// 开标远程实时桌面直播的地址
        /// </summary>
        private string bidOpeningLiveDesktopUrl;
        public string BidOpeningLiveDesktopUrl
        {
            get { return bidOpeningLiveDesktopUrl; }
            set { bidOpeningLiveDesktopUrl = value; }
        }

        /// <summary>
        /// 是否可以进入到开标室
        /// </summary>
        /// <returns></returns>
        public bool IsCanEnterRoom()
        {
            // Only the exact code 01 permits entry; null, empty or any other status returns false.
            return this.EnterOpenRoomStatus == "01";
        }
    }
}
