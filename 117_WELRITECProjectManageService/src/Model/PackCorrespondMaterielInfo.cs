using System.Collections.Generic;
using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{

    /// <summary>
    /// Package with its materials. Order, ProductName, ProductModel, Quantity and Unit have no
    /// JsonProperty and travel under their member names. Order and Quantity are held as text, so
    /// any arithmetic needs parsing first.
    /// </summary>
    public class PackCorrespondMaterielInfo
    {
        /// <summary>
        /// 编号
        /// </summary>
        public string Order { get;set; }
        /// <summary>
        /// 包号id 
        /// </summary>
        [JsonProperty("packId")]
        public string PackId { get; set; }
        /// <summary>
        /// 包编号
        /// </summary>
        [JsonProperty("packNo")]
        public string PackNo { get; set; }
        /// <summary>
        /// 包名
        /// </summary>
        [JsonProperty("packName")]
        public string PackName { get; set; }
        /// <summary>
        /// 物料信息
        /// </summary>
        [JsonProperty("materielInfoVo")]
        public List<TenderMaterielInfo> MaterielInfoVo { get; set; }

        /// <summary>
        /// 产品名称
        /// </summary>
        public string ProductName { get;set; }

        /// <summary>
        /// 规格型号
        /// </summary>
        public string ProductModel { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public string Quantity { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        public string Unit { get; set; }
    }
}
