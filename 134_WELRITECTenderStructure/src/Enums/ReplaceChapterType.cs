namespace WELRITEC.TenderStructure.Enums
{
    /// <summary>
    /// 投标文档结构项所关联的章节类型（RelChapterType 存其名称）：法定代表人身份证明、法定代表人授权、企业资质、附表
    /// </summary>
    public enum ReplaceChapterType
    {
        LegalRepresentativeIdCertificate,
        LegalRepresentative,
        EnterpriseQualification,
        AttachmentTable
    }
}
