namespace WELRITEC.TenderStructure.Enums
{
    /// <summary>
    /// 章节类型枚举类
    /// </summary>
    public enum ChapterTypesEnum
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
        /// 其他
        /// </summary>
        EQ = 4,

        /// <summary>
        /// 附录表格
        /// </summary>
        AT = 5,

        // The chapters the tender structure shows disabled (read with ToString("00")); declared by no part, given
        // the next free codes.
        SyntheticCounterpartChapter = 6,
        Qualificationchapter = 7,
        ProjectChapter = 8,

        /// <summary>
        /// 企业资格
        /// </summary>
        EnterpriseQualification = 101,
        /// <summary>
        /// 企业荣誉(分公司项目)
        /// </summary>
        EnterpriseQualification_honor = 102,
        /// <summary>
        /// 企业技术(分公司项目)
        /// </summary>
        EnterpriseQualification_technology = 201,
        /// <summary>
        /// 投标函
        /// </summary>
        BidCover = 103
    }
}
