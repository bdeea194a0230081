namespace WELRITEC.BidQualification.Common
{
    /// <summary>
    /// 章节在投标文件中的一级标题样式：级别（Deep）、同级序号（Serail）、样式名 StyleLevel{Deep} 和上级名称
    /// </summary>
    public class SerailStyle
    {
        public int Serail { get; set; }

        public int Deep { get; set; }

        public string StyleName { get; set; }

        public string ParentName { get; set; }
    }
}
