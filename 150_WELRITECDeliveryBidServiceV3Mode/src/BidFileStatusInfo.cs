namespace WELRITEC.DeliveryBidServiceV3.Model
{
    /// <summary>
    /// 标书信息
    /// </summary>
    public class BidFileStatusInfo
    {
        /// <summary>
        /// 标书文件名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 提交标书文件唯一ID
        /// </summary>
        public string FileId { get; set; }
        /// <summary>
        /// 文件大小
        /// </summary>
        public string FileSize { get; set; }
        /// <summary>
        /// 最后上传时间
        /// </summary>
        public string LastUploadTime { get; set; }
    }
}
