using System.Xml.Serialization;

namespace WELRITEC.QualificationModels.BidFileModel
{
    /// <summary>
    /// 资质库分类（BidFileCategory.xml）：Type 为章节类型（对应 Type+"Model" 的章节模型），
    /// FilePath 为库中的文件夹，FrmClassName 为编辑窗体
    /// </summary>
    [XmlType("BidFileCategory")]
    public class BidFileCategory
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Type { get; set; }

        public string MTType { get; set; }

        public string FrmType { get; set; }

        public string FilePath { get; set; }

        /// <summary>
        /// 证明文件可上传的类型（050新建、修改资质时传给编辑窗体）
        /// </summary>
        public string UploadFileType { get; set; }

        public string FrmClassName { get; set; }

        public bool IsShow { get; set; } = true;
    }
}
