using System.Xml.Serialization;

namespace WELRITEC.BillProject.DataModel
{
    /// <summary>
    /// 设备费用清单计价明细（obe_device_table 的一行，导出为“子目”）
    /// </summary>
    public class DeviceCost
    {
        [XmlIgnore]
        public string ID { get; set; }

        [XmlAttribute("序号")]
        public string DISP_NO { get; set; }

        [XmlAttribute("设备名称")]
        public string DEVICE_NAME { get; set; }

        [XmlAttribute("规格型号")]
        public string Param { get; set; }

        [XmlAttribute("单位")]
        public string UNIT { get; set; }

        [XmlAttribute("数量")]
        public string QUANTITY { get; set; }

        [XmlAttribute("单价")]
        public double Unit_Price { get; set; }

        [XmlAttribute("合价")]
        public double TOTAL_PRICE { get; set; }

        [XmlAttribute("备注")]
        public string REMARK { get; set; }

        [XmlIgnore]
        public int SORT_NO { get; set; }

        [XmlIgnore]
        public string PROJECT_ID { get; set; }
    }
}
