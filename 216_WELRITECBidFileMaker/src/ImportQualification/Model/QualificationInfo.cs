namespace WELRITEC.BidFileMaker.ImportQualification.Model
{
    /// <summary>
    /// 可引用的一类企业资质（另一投标文件中已填写的资质章节）
    /// </summary>
    public class QualificationInfo
    {
        /// <summary>
        /// 章节名称
        /// </summary>
        public string QuaName { get; set; }

        /// <summary>
        /// 章节类型（ChapterType，如 EQ_Qualification）
        /// </summary>
        public string QuaType { get; set; }

        /// <summary>
        /// 资质数据文件名（如 Qualification.xml）
        /// </summary>
        public string DataFileName { get; set; }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// 导入后对应的编辑器是否需要重新加载
        /// </summary>
        public bool IsNeedReLoad { get; set; }
    }
}
