/*
 * One pack's bail price row, keyed by tender, pack and stage ids. The amount lives in a private
 * property that Json.NET binds to bailPrice through its attribute, and the public BailPrice wraps
 * it for code and display.
 */
using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    public class TenderBailPriceInfoVo
    {
        /// <summary>
        /// Order has no JsonProperty attribute and is not set here.
        /// </summary>
        public int Order { get; set; }
        /// <summary>
        /// 标段Id
        /// </summary>
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }

        /// <summary>
        /// 文件包Id
        /// </summary>
        [JsonProperty("packId")]
        public string PackId { get; set; }

        /// <summary>
        /// 文件包编号
        /// </summary>
        [JsonProperty("packNo")]
        public string PackNo { get; set; }

        /// <summary>
        /// 文件包名称
        /// </summary>
        [JsonProperty("packName")]
        public string PackName { get; set; }

        /// <summary>
        /// 阶段Id
        /// </summary>
        [JsonProperty("stageId")]
        public string StageId { get; set; }

        /// <summary>
        /// 保证金金额
        /// </summary>
        [JsonProperty("bailPrice")]
        private string bailPrice { get; set; }

        public string BailPrice
        {
            get
            {
                // Null or empty returns "0", so a pack without an amount shows zero. Any other
                // string is returned as is, including non-numeric text. Setting null later reads
                // back as "0".
                if (string.IsNullOrEmpty(bailPrice))
                    return "0";
                else
                    return this.bailPrice;
            }
            set
            {
                this.bailPrice = value;
            }
        }
    }
}
