namespace WELRITEC.BidLibrary
{
    /// <summary>
    /// 投标文件索引项的类型（Type）：商务、技术、商务技术合一，评审指标响应一览表
    /// </summary>
    public class TypeConst
    {
        public const string Business = "Business";
        public const string Technology = "Technology";
        public const string None = "None";
        public const string EvalFactorsLink = "EvalFactorsLink";
    }

    /// <summary>
    /// 投标文件索引项的章节类型（ChapterType）
    /// </summary>
    public class ChapterTypeConst
    {
        public const string EnterpriseQualification = "EnterpriseQualification";
        public const string TenderLetter = "TenderLetter";
        public const string LegalRepresentative = "LegalRepresentative";
        public const string Deposit = "Deposit";
        public const string BTDeviationTable = "BTDeviationTable";
    }
}
