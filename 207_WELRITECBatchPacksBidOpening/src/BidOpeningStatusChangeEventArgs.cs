using System.Web;

namespace WELRITEC.BatchPacksBidOpening
{
    /// <summary>
    /// 开标状态改变事件参数类型
    /// </summary>
    public class BidOpeningStatusChangeEventArgs
    {
        /// <summary>
        /// 状态描述
        /// </summary>
        private string _statusInfo;

        /// <summary>
        /// 状态Id 状态Id 01 待开标 02 开标中 03 开标中止 04 开标完成 05 仅查看
        /// </summary>
        private string _statusId;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="statusInfo">状态描述</param>
        /// <param name="statusId">状态Id</param>
        public BidOpeningStatusChangeEventArgs(string statusInfo, string statusId)
        {
            // Both values are stored as given, with no check, so the ID may be null or outside the
            // documented 01 to 05 codes.
            _statusInfo = statusInfo;
            _statusId = statusId;
        }
         
        /// <summary>
        /// 状态描述
        /// </summary>
        public string StatusInfo
        {
            // Read-only after construction, so one args object can be passed to several handlers
            // without one changing it for another.
            get { return _statusInfo; }
        }
         
        /// <summary>
        /// 状态Id Consts.PackBidOpeningStatus.XXX
        /// </summary>
        public string StatusId
        {
            get { return _statusId; }
        }
    }
}
