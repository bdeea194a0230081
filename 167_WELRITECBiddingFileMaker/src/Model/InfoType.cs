using WELRITEC.BiddingFileMaker.Common;

namespace WELRITEC.BiddingFileMaker.Model
{
    /// <summary>
    /// 导航栏项：名称、序号、信息类型与文件扩展名
    /// </summary>
    public class InfoType
    {
        public string Name { get; set; }

        public int ID { get; set; }

        public InformationType NodeType { get; set; }

        public string FileExt { get; set; }
    }
}
