namespace WELRITEC.BidFileMaker.Model
{
    /// <summary>
    /// 文件类型
    /// </summary>
    public enum FileType
    {
        /// <summary>
        /// Pdf文件
        /// </summary>
        PdfFile = 0,

        /// <summary>
        /// Word文件
        /// </summary>
        WordFile = 1,

        /// <summary>
        /// Excel文件
        /// </summary>
        ExcelFile = 2,

        /// <summary>
        /// 文本文件
        /// </summary>
        TxtFile = 3,
    }
}
