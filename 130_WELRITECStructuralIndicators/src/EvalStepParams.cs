namespace WELRITEC.StructuralIndicators
{
    /// <summary>
    /// 评审步骤参数名（EvalStep.Params 的键；写入 EvaluationSteps.xml 时为 params 下的元素名）
    /// </summary>
    public static class EvalStepParams
    {
        /// <summary>一致性检测</summary>
        public const string CHECK_SAME_EVALUATION = "checkSameEvaluation";
        /// <summary>一致性检测（筛选）</summary>
        public const string CHECK_SAME_EVALUATION_FILTER = "checkSameEvaluationFilter";
        /// <summary>允许查看汇总结果（"01"/"00"）</summary>
        public const string SHOW_SUMMARY_RESULT = "showSummaryResult";
        /// <summary>按供应商评审</summary>
        public const string PARAM_EVALUATION_BY_SUPPLIER = "evaluationBySupplier";
        /// <summary>允许导入历史评审结果</summary>
        public const string PARAM_IMPORT_HISTORY_RESULT = "importHistoryResult";
        /// <summary>允许导入其他专家评审结果</summary>
        public const string PARAM_IMPORT_OTHERE_EXPERT_RESULT = "importOtherExpertResult";
        /// <summary>专家打分保留位数</summary>
        public const string EXPERT_SCORE_ROUND = "expertScoreRound";
        /// <summary>预警范围</summary>
        public const string PARAM_WARNING_RANGE = "warningRange";
        /// <summary>超出预警范围时取最低分</summary>
        public const string PARAM_IGNORE_OVER_WARNING_USE_MIN = "ignoreOverWarningUseMin";
        /// <summary>入围分数</summary>
        public const string PARAM_FILTER_SCORE = "filterScore";
        /// <summary>按价格排序入围数</summary>
        public const string PARAM_FILTER_PRICE_SORT = "filterPriceSort";
        /// <summary>允许修改结论</summary>
        public const string PARAM_ALLOW_EDIT_CONCLUSION = "allowEditConclusion";
        /// <summary>定档评审</summary>
        public const string PARAM_FIXED_FACTOR = "fixedFactor";
        /// <summary>定档指标Id</summary>
        public const string PARAM_FIXED_FACTOR_ID = "fixedFactorId";
        /// <summary>定档指标编码</summary>
        public const string PARAM_FIXED_FACTOR_CODE = "fixedFactorCode";
        /// <summary>定档规则（FixedRule 列表的 JSON）</summary>
        public const string PARAM_FIXED_FACTOR_LIST = "fixedFactorList";
        /// <summary>暗标</summary>
        public const string PARAM_SEALED_BID = "sealedBid";
        /// <summary>按暗标编号排序</summary>
        public const string PARAM_ORDERBY_SEALED_BID_CODE = "orderBySealedBidCode";
        /// <summary>序号为投标编号（"01"/"00"）</summary>
        public const string PARAM_INDEX_IS_BIDNUMBER = "indexIsBidNumber";
    }
}
