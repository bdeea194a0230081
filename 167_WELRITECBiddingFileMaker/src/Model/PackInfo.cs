namespace WELRITEC.BiddingFileMaker.Model
{
    /// <summary>
    /// 标段（包）信息：项目的一个标段，编号 pack_{PackNumber}_code / _name 的数据项与其对应
    /// </summary>
    public class PackInfo
    {
        public string PackId { get; set; }

        public string PackCode { get; set; }

        public string PackName { get; set; }

        /// <summary>
        /// 标段序号（1 起）
        /// </summary>
        public string PackNumber { get; set; }

        /// <summary>
        /// 标段的顺序号（从1起）
        /// </summary>
        public int PackIndex { get; set; }

        /// <summary>
        /// 是否选中（选择标段的列表）
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsSelect { get; set; }

        public PackInfo()
        {
        }

        /// <summary>
        /// 平台的标段，index为其顺序号（编号即顺序号）
        /// </summary>
        public PackInfo(WELRITEC.ProjectService.Model.PackInfo packInfo, int index)
        {
            PackId = packInfo.PackId;
            PackCode = packInfo.PackCode;
            PackName = packInfo.PackName;
            PackIndex = index;
            PackNumber = index.ToString();
        }
    }
}
