namespace WELRITEC.BiddingFileMaker.Model
{
    /// <summary>
    /// 缓存工程：本地打开过的招标文件（MyProject.xml 的 tenderProjectList 中一项），按招标编号、标段与开评标环节找回其编辑目录
    /// </summary>
    public class CacheProject
    {
        public string Id { get; set; }

        public string TenderNo { get; set; }

        public string TenderNoNumber { get; set; }

        public string TenderName { get; set; }

        public string IsPack { get; set; }

        public string StageId { get; set; }

        public string StageType { get; set; }

        public string PackCodes { get; set; }

        public string PackNames { get; set; }

        public string StartArgs { get; set; }

        /// <summary>
        /// 最后打开时间
        /// </summary>
        public string Time { get; set; }

        /// <summary>
        /// 编辑目录
        /// </summary>
        public string FileFullPath { get; set; }

        public string TemplateFileName { get; set; }
    }
}
