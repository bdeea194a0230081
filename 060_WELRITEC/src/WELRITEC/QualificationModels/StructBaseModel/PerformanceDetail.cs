using System.Collections.Generic;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace WELRITEC.QualificationModels.StructBaseModel.PerformanceDetail
{
    /// <summary>
    /// 业绩明细列表
    /// </summary>
    public class PerformanceDetailsList
    {
        [XmlElement("details")]
        [JsonProperty("details")]
        public List<PerformanceDetails> Details { get; set; }
    }

    /// <summary>
    /// 业绩明细（如货物清单）
    /// </summary>
    public class PerformanceDetails
    {
        [XmlElement("id")]
        [JsonProperty("id")]
        public string Id { get; set; }

        [XmlElement("unit")]
        [JsonProperty("unit")]
        public string Unit { get; set; }

        [XmlElement("memo")]
        [JsonProperty("memo")]
        public string Memo { get; set; }

        [XmlArray("detaillist")]
        [JsonProperty("detaillist")]
        public List<GoodsDetail> Detaillist { get; set; }
    }

    /// <summary>
    /// 货物明细
    /// </summary>
    [XmlType("detail")]
    public class GoodsDetail
    {
        [XmlIgnore]
        public bool IsSelect { get; set; }

        [XmlIgnore]
        public int SortNo { get; set; }

        [XmlElement("goodsName")]
        public string GoodsName { get; set; }

        [XmlElement("goodsUnit")]
        public string GoodsUnit { get; set; }

        [XmlElement("goodsQuantity")]
        public string GoodsQuantity { get; set; }
    }
}
