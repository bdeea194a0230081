namespace WELRITEC.TenderStructure.Enums
{
    /// <summary>
    /// Reuses numbers from ChapterTypesEnum, but 103 means BusFactorTable here and BidCover there.
    /// Values are not contiguous, so do not treat them as ranges.
    /// </summary>
    public enum ChapterTypesEnumNoFile
    {
        /// <summary>
        /// 业务部分
        /// </summary>
        Business = 1,

        /// <summary>
        /// 技术部分
        /// </summary>
        Technology = 2,

        /// <summary>
        /// 价格部分
        /// </summary>
        Price = 3,

        /// <summary>
        /// 投标报价
        /// </summary>
        BidPrice = 301,
 
        /// <summary>
        /// 附录表格
        /// </summary>
        AttachmentTable = 5,
        /// <summary>
        /// 企业资格
        /// </summary>
        EnterpriseQualification = 101,
        /// <summary>
        /// 企业荣誉(分公司项目)
        /// </summary>
        EnterpriseQualification_Horor = 102,
        /// <summary>
        /// 企业技术(分公司项目)
        /// </summary>
        EnterpriseQualification_technology = 201,
        /// <summary>
        /// 业务评分表格打印
        /// </summary>
        BusFactorTable = 103,
        /// <summary>
        /// 技术评分表格打印
        /// </summary>
        TecFactorTable = 202
    }
}
