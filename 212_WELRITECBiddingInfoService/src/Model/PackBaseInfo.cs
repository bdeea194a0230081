using Newtonsoft.Json;
using System.Xml.Serialization;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.BiddingInfoService.Model
{
    /// <summary>
    /// 包件基本信息（公告、报名记录中的 packInfoList 一项）：项目包件（PackInfo）的记录，
    /// 加上报名窗体读的成员
    /// </summary>
    [XmlType("packInfo")]
    public class PackBaseInfo : PackInfo
    {
    }
}
