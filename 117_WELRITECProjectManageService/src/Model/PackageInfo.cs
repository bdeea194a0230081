/*
 * Carries one package of a procurement project. The members tagged with JsonProperty map to
 * camel-case names, while TenderMaterielInfoList, Order, IsSelected and the derived
 * PackageNameAndCode have no JsonProperty name. Money values and the yes/no flag stay as strings
 * in their coded form, such as 00 or 01.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace WELRITEC.ProjectManageService.Model
{
    public class PackageInfo
    {
        /// <summary>
        /// This is a public field with no initializer, so it stays null until assigned, unlike
        /// MatterIdList, which starts as an empty list.
        /// </summary>
        public List<TenderMaterielInfo> TenderMaterielInfoList;

        /// <summary>
        /// Order is separate from Orderlevel, which is the value mapped to "orderlevel". Order has
        /// no JSON name of its own and defaults to 0.
        /// </summary>
        public int Order
        {
            get;set;
        }

        /// <summary>
        /// 合同预算
        /// </summary>
        [JsonProperty("contractBudget")]
        public string ContractBudget { get; set; }

        /// <summary>
        /// 是否设置最高投标限价 00.是 01.否
        /// </summary>
        [JsonProperty("isSetUpMaxLimitedPrice")]
        public string IsSetUpMaxLimitedPrice { get; set; }

        /// <summary>
        /// 最高投标限价
        /// </summary>
        [JsonProperty("maxLimitedPrice")]
        public string MaxLimitedPrice { get; set; }

        /// <summary>
        /// 包排序
        /// </summary>
        [JsonProperty("orderlevel")]
        public int Orderlevel { get; set; }

        /// <summary>
        /// 包id
        /// </summary>
        [JsonProperty("packId")]
        public string PackId { get; set; }

        /// <summary>
        /// 包号
        /// </summary>
        [JsonProperty("packName")]
        public string PackName { get; set; }

        /// <summary>
        /// 包编号
        /// </summary>
        [JsonProperty("packNo")]
        public string PackNo { get; set; }

        /// <summary>
        /// 采购项目id
        /// </summary>
        [JsonProperty("tenderId")]
        public string TenderId { get; set; }

        /// <summary>
        /// Starts false on every new instance.
        /// </summary>
        public bool IsSelected { get;set; }

        /// <summary>
        /// 包名和包号
        /// </summary>
        public string PackageNameAndCode
        {
            get
            {
                // Wraps the package name in 【】 and appends the number: PackName "A" with PackNo
                // "01" gives "【A】01". A null part adds nothing, so two nulls give "【】".
                return "【" + PackName + "】" + PackNo;
            }
        }
        /// <summary>
        /// 公告Id
        /// </summary>
        [JsonProperty("bulletinId")]
        public string BulletinId { get; set; }

        /// <summary>
        /// 当前阶段编码
        /// </summary>
        [JsonProperty("stageId")]
        public string StageId { get; set; }

        /// <summary>
        /// 标记导入状态00：未标记 01：已标记
        /// </summary>
        [JsonProperty("markStatus")]
        public string MarkStatus { get; set; }

        /// <summary>
        /// 物料ID集合
        /// </summary>
        [JsonProperty("matterIdList")]
        public List<string> MatterIdList = new List<string>();

    }
}
