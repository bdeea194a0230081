using System.Collections.Generic;
using System.Xml.Serialization;

namespace WELRITEC.BiddingFileMaker.Model
{
    /// <summary>
    /// 标段（包）列表文件 PackInfoList.xml
    /// </summary>
    [XmlRoot("packInfoList")]
    public class PackInfoList
    {
        [XmlElement("packInfo")]
        public List<PackInfo> ItemList { get; set; }
    }
}
