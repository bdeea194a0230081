namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// Objective是否客观类型的枚举
    /// </summary>
    public enum ObjectiveType
    {
        /// <summary>
        /// 非客观类型
        /// NonObjective=0
        /// </summary>
        NonObjective,

        /// <summary>
        /// 客观类型
        /// Objective=1
        /// </summary>
        Objective
    }

    /// <summary>
    /// FormatType打印表格的格式类型
    /// </summary>
    public enum FormatType
    {
        /// <summary>
        /// 评审内容
        /// ReviewContent=0
        /// </summary>
        ReviewContent,

        /// <summary>
        /// 选值
        /// OptionalValues=1
        /// </summary>
        OptionalValues
    }
}

namespace WELRITEC.StructuralIndicators.Common
{

    /// <summary>
    /// 评价方法：按投标文件类型分类
    /// </summary>
    public enum EvalBidTypeEnum
    {
        /// <summary>
        /// 默认评价方法
        /// </summary>
        DefaultBidType = 0x00,

        /// <summary>
        /// 商务文件评价方法
        /// </summary>
        BusinessBidType = 0x01,

        /// <summary>
        /// 技术文件评价方法
        /// </summary>
        TechnologyBidType = 0x02,

        /// <summary>
        /// 资信文件评价方法
        /// </summary>
        CreditBidType = 0x03
    }

    /// <summary>
    /// 评标办法：分类
    /// </summary>
    public enum EvalMethodEnum
    {
        /// <summary>
        /// 最低投标价法
        /// </summary>
        MinBidMethod = 0x01,

        /// <summary>
        /// 综合评估法
        /// </summary>
        ExtractFactorMethod = 0x02,

        /// <summary>
        /// 合理低价法
        /// </summary>
        ReasonableLowerPriceMethod = 0x03,

        /// <summary>
        /// 默认评标办法：综合评分法
        /// </summary>
        DefaultMethod = 0x00,

        /// <summary>
        /// 资格预审法
        /// </summary>
        QualifiedMethod = 0x0B,

        /// <summary>
        /// 有限数量法
        /// </summary>
        LimitedNumMethod =  0x0C
    }

    /// <summary>
    /// ExpertGroupEnum专家组人数类型的枚举
    /// </summary>
    public enum ExpertGroupEnum
    {
        /// <summary>
        /// 默认
        /// </summary>
        None = 0,
        /// <summary>
        /// 7个人
        /// </summary>
        Group7 = 7,
        /// <summary>
        /// 9个人
        /// </summary>
        Group9 = 9,
        /// <summary>
        /// 11个人
        /// </summary>
        Group11 = 11
    }

}
