namespace WELRITEC.BiddingTemplateMaker.Enums
{
    /// <summary>
    /// 投标文件结构中的评标方法标签类型
    /// 1.评标办法正文界面
    /// 2.评标因素标准界面
    /// 3.否决投标修正因素标准界面
    /// </summary>
    public enum EvaluationMethodTagType
    {
        /// <summary>
        /// 评标办法正文
        /// </summary>
        Text,
        /// <summary>
        /// 评标因素标准
        /// </summary>
        Factors,
        /// <summary>
        /// 否决投标修正因素标准
        /// </summary>
        InvalidConditions
    }
}
