using System.Collections.Generic;
using System.Xml.Serialization;
using Comm.Library.XML;
using Newtonsoft.Json;

namespace WELRITEC.GeneralFileService.Model
{
    /// <summary>
    /// 预发布公告 获取标包详情数据
    /// </summary>
    internal class GetSubjectMatterByPackIdsDto
    {
        /// <summary>
        /// 标包编号
        /// </summary>
        [JsonProperty("packNos")]
        public string packNos { get; set; }

        /// <summary>
        /// 阶段Id
        /// </summary>
        [JsonProperty("stageIds")]
        public string StageIds { get; set; }

        /// <summary>
        /// 项目编号
        /// </summary>
        [JsonProperty("tenderNumber")]
        public string TenderNumber { get; set; }

        /// <summary>
        /// 文件Id
        /// </summary>
        [JsonProperty("bizId")]
        public string BizId { get; set; }

        /// <summary>
        /// 文件类型
        /// </summary>
        [JsonProperty("generalFileType")]
        public string GeneralFileType { get; set; }

    }

    /// <summary>
    /// 标包详情
    /// </summary>
    public class PackDetailInfo
    {
        /// <summary>
        /// 标包Id
        /// </summary>
        [JsonProperty("packId")]
        public string PackId { get; set; }

        /// <summary>
        /// This is the price unit for the whole pack. Each GoodsInfo in goodsInfoList has its own
        /// priceUnit under the same key, and nothing here keeps the two in step.
        /// </summary>
        [JsonProperty("priceUnit")]
        public string PriceUnit { get; set; }

        /// <summary>
        /// Mapped from the bizId key, the same name the request GetSubjectMatterByPackIdsDto uses
        /// for its file id.
        /// </summary>
        [JsonProperty("bizId")]
        public string BizId { get; set; }

        /// <summary>
        /// 标的详情列表
        /// </summary>
        [JsonProperty("subjectMatterInfos")]
        public List<GoodsInfo> goodsInfoList { get; set; }
    }

    /// <summary>
    /// 标包中信息
    /// </summary>
    public class GoodsInfo
    {
        /// <summary>
        /// 商品主要参数
        /// </summary>
        [JsonProperty("commodityParameter")]
        public string commodityParameter { get; set; }

        /// <summary>
        /// 交货地点
        /// </summary>
        [JsonProperty("deliveryAdress")]
        public string deliveryAdress { get; set; }

        /// <summary>
        /// 交货期
        /// </summary>
        [JsonProperty("deliveryDate")]
        public string deliveryDate { get; set; }

        /// <summary>
        /// 交货说明
        /// </summary>
        [JsonProperty("deliveryDes")]
        public string deliveryDes { get; set; }

        /// <summary>
        /// 设备编码
        /// </summary>
        [JsonProperty("deviceCode")]
        public string deviceCode { get; set; }

        /// <summary>
        /// 设备Id
        /// </summary>
        [JsonProperty("deviceId")]
        public string deviceId { get; set; }

        /// <summary>
        /// 设备名称
        /// </summary>
        [JsonProperty("deviceName")]
        public string deviceName { get; set; }

        /// <summary>
        /// 主要技术指标
        /// </summary>
        [JsonProperty("mainTechnicalIndicators")]
        public string mainTechnicalIndicators { get; set; }

        /// <summary>
        /// 标的类型
        /// </summary>
        [JsonProperty("matterType")]
        public string matterType { get; set; }

        /// <summary>
        /// 预算单价货币
        /// </summary>
        [JsonProperty("moneyType")]
        public string moneyType { get; set; }

        /// <summary>
        /// 预算单价单位
        /// </summary>
        [JsonProperty("priceUnit")]
        public string priceUnit { get; set; }

        /// <summary>
        /// 产品品牌
        /// </summary>
        [JsonProperty("productBrand")]
        public string productBrand { get; set; }

        /// <summary>
        /// 产品分类
        /// </summary>
        [JsonProperty("productClass")]
        public string productClass { get; set; }

        /// <summary>
        /// 产品型号
        /// </summary>
        [JsonProperty("productModel")]
        public string productModel { get; set; }

        /// <summary>
        /// 产品名称
        /// </summary>
        [JsonProperty("productName")]
        public string productName { get; set; }

        /// <summary>
        /// 产品编码
        /// </summary>
        [JsonProperty("productNo")]
        public string productNo { get; set; }

        /// <summary>
        /// 产品规格
        /// </summary>
        [JsonProperty("productSpecs")]
        public string productSpecs { get; set; }

        /// <summary>
        /// 采购数量
        /// </summary>
        [JsonProperty("quantity")]
        public string quantity { get; set; }

        /// <summary>
        /// 标的物类型
        /// </summary>
        [JsonProperty("subjectType")]
        public string subjectType { get; set; }

        /// <summary>
        /// 项目ID
        /// </summary>
        [JsonProperty("tenderId")]
        public string tenderId { get; set; }

        /// <summary>
        /// 项目名称
        /// </summary>
        [JsonProperty("tenderName")]
        public string tenderName { get; set; }

        /// <summary>
        /// 项目编号
        /// </summary>
        [JsonProperty("tenderNo")]
        public string tenderNo { get; set; }

        /// <summary>
        /// 预算总价
        /// </summary>
        [JsonProperty("totalBudget")]
        public string totalBudget { get; set; }

        /// <summary>
        /// 采购计量单位
        /// </summary>
        [JsonProperty("unit")]
        public string unit { get; set; }

        /// <summary>
        /// 预算单价
        /// </summary>
        [JsonProperty("unitBudget")]
        public string unitBudget { get; set; }

        /// <summary>
        /// 计划明细行号
        /// </summary>
        [JsonProperty("biddingPlanLineNo")]
        public string biddingPlanLineNo { get; set; }

        /// <summary>
        /// 标的所属科室
        /// </summary>
        [JsonProperty("biddingBaseComName")]
        public string biddingBaseComName { get; set; }

        /// <summary>
        /// 采购数量
        /// </summary>
        [JsonProperty("tenderQutity")]
        public string tenderQutity { get; set; }


    }
}
