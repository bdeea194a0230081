using System.Collections.Generic;
using System.Xml.Serialization;
using WELRITEC.GeneralFileService.Model;

namespace WELRITEC.GeneralFileMaker.Model
{
    /// <summary>
    /// 标段（包）列表文件 PackInfoList.xml
    /// </summary>
    [XmlRoot("packInfoList")]
    public class PackInfoList
    {
        [XmlElement("packInfo")]
        public List<PackSupplierInfo> ItemList { get; set; }
    }
}
