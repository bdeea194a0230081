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
    }
}
