/*
 * Holds one document-fee order detail row bound from JSON, with a read-only label derived from the
 * raw file-type code.
 */
namespace WELRITEC.ProjectManageService.Model
{
    /// <summary>
    /// 获取标书费订单详情vo
    /// </summary>
    public class QueryOrderDetailVo
    {
        /// <summary>
        /// This has no JSON key attribute, so the serializer matches it by its own property name.
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// The price stays a string as received; nothing in this class parses or formats it.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("docPrice")]
        public string DocPrice { get; set; }

        /// <summary>
        /// 购买标书类型：00招标文件，01资审文件
        /// </summary>
        [Newtonsoft.Json.JsonProperty("fileType")]
        public string fileType { get; set; }

        /// <summary>
        /// 购买标书类型：00招标文件，01资审文件
        /// </summary>
        public string FileType
        {
            get
            {
                // Only "00" maps to the tender-file label. Every other value, null and empty
                // included, reads as the prequalification-file label, so an unexpected code is
                // never shown blank.
                switch (fileType)
                {
                    case "00":
                        return "招标文件";
                    default:
                        return "资审文件";
                }
            }
        }

        /// <summary>
        /// 标段名称
        /// </summary>
        [Newtonsoft.Json.JsonProperty("packName")]
        public string PackName { get; set; }

        /// <summary>
        /// 标包编号
        /// </summary>
        [Newtonsoft.Json.JsonProperty("packNo")]
        public string PackNo { get; set; }

        /// <summary>
        /// 销售单位
        /// </summary>
        [Newtonsoft.Json.JsonProperty("saleDepart")]
        public string SaleDepart { get; set; }

        /// <summary>
        /// 项目名称
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tenderName")]
        public string TenderName { get; set; }

        /// <summary>
        /// 项目编号
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tenderNo")]
        public string TenderNo { get; set; }
    }
}
