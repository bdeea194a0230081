namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// TreeViewType默认树节点的枚举类
    /// </summary>
    public enum TreeViewType
    {
        /// <summary>
        /// 符合性要素树 
        /// tvComplianceFactors=0
        /// </summary>
        tvComplianceFactors,
        /// <summary>
        /// 评分因素树
        /// tvScoreFactors=1
        /// </summary>
        tvScoreFactors,
        /// <summary>
        /// 价格因素树
        /// tvPriceFactors=2
        /// </summary>
        tvPriceFactors,
        /// <summary>
        /// 材料单价因素树
        /// tvBOQFactors=3
        /// </summary>
        tvBOQFactors,
        /// <summary>
        /// 无(控制树是否为空)
        /// none=4
        /// </summary>
        none
    }

    /// <summary>
    /// 因素类型
    /// </summary>
    public enum FactorType
    {
        /// <summary>
        /// 默认的DefaultIndex
        /// DefaultIndex=0
        /// </summary>
        DefaultIndex,

        /// <summary>
        /// 基准价指标1
        /// </summary>
        BasicIndicators,

        /// <summary>
        /// 暂定材料浮动指标2
        /// </summary>
        FluctuateNorm
    }

    /// <summary>
    /// EvaluationFactorsType评审要素类型
    /// </summary>
    public enum EvaluationFactorsType
    {
        /// <summary>
        /// 符合性要素
        /// ComplianceFactors=0
        /// </summary>
        ComplianceFactors,
        /// <summary>
        /// 评分因素
        /// ScoreFactors=1
        /// </summary>
        ScoreFactors,
        /// <summary>
        /// 价格因素
        /// PriceFactors=2
        /// </summary>
        PriceFactors,
        /// <summary>
        /// 材料单价因素
        /// BoqFactors=3
        /// </summary>
        BoqFactors
    }
}
