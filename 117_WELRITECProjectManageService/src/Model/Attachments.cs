/*
 * Describes one attachment record that is bound from the service's JSON through camelCase
 * JsonProperty keys. Order and LocalFileName carry no attribute, so Newtonsoft matches them by
 * their own names. FileName has no setter, so deserialization never fills it and it is rebuilt
 * from Title and Extend on each read.
 */
using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
   public class Attachments
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// 文件id
        /// </summary>
        [JsonProperty("fileId")]
        public string FileId { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// FileName inserts its own dot before this value, so a value that already starts with a
        /// dot produces two dots in the name.
        /// </summary>
        [JsonProperty("extend")]
        public string Extend { get; set; }

        /// <summary>
        /// Title 合同 and Extend pdf give 合同.pdf. string.Format treats a null argument as empty text,
        /// so a null Extend gives 合同. with a trailing dot.
        /// </summary>
        public string FileName { get { return string.Format("{0}.{1}", this.Title, this.Extend); } }

        /// <summary>
        /// 文件类型
        /// </summary>
        [JsonProperty("fileType")]
        public string FileType { get; set; }

        /// <summary>
        /// 引用id，cf_tender_bulletin表中的id，公告主键
        /// </summary>
        [JsonProperty("bizId")]
        public string BizId { get; set; }

        /// <summary>
        /// 创建时间，yyyy-MM-dd HH:mm:ss
        /// </summary>
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }

        /// <summary>
        /// 路径(按此路径下载)
        /// </summary>
        [JsonProperty("path")]
        public string Path { get; set; }

        /// <summary>
        /// 存储方式；aliyun-oss(在线查看地址后增加das_token=dasToken)，fastdfs下载地址后增加&token=token
        /// </summary>
        [JsonProperty("mode")]
        public string Mode { get; set; }

        /// <summary>
        /// 状态；1-正常，0-已删除
        /// </summary>
        [JsonProperty("status")]
        public string Status { get; set; }

        /// <summary>
        /// 本地tdf文件名，该参数是无法从服务器获取到的，故不是服务器返回的。用于tdf解密
        /// </summary>
        public string LocalFileName { get; set; }
    }
}
