/*
 * Holds one file entry of the bidFileStatusInfoList that BidService.GetBidInfo returns; every
 * value, including size and time, is kept as a string.
 */
namespace WELRITEC.DeliveryBidService.Model
{
    /// <summary>
    /// 2015-11-12 update 投标文件状态类
    /// </summary>
    public class BidFileStatusInfo
    {
        private string _name;
        private string _fileId;
        private string _fileSize;
        /// <summary>
        /// GetLastUploadTime returns this value from the first list entry as it stands, without
        /// parsing it as a date.
        /// </summary>
        private string _lastUploadTime;
        /// <summary>
        /// 文件名称
        /// </summary>
        public string Name { set { _name = value; } get { return _name; } }
        /// <summary>
        /// 文件编号
        /// </summary>
        public string FileId { set { _fileId = value; } get { return _fileId; } }
        /// <summary>
        /// 文件大小.单位（K）
        /// </summary>
        public string FileSize { set { _fileSize = value; } get { return _fileSize; } }

        /// <summary>
        /// 文件最后修改时间
        /// </summary>
        public string LastUploadTime { set { _lastUploadTime = value; } get { return _lastUploadTime; } }
    }
}
