namespace WELRITEC.PDFSignModels
{
    /// <summary>
    /// 投标文件澄清的签章要求：配置项BidDocumentClairfyNeedSign以数值保存它，按NeedSignType读出后与之比较
    /// </summary>
    public enum NeedSignTypeEnum
    {
        /// <summary>
        /// 无需签章，直接提交
        /// </summary>
        NoSign,

        /// <summary>
        /// 投标人签章后提交（CA/扫码签章）
        /// </summary>
        NeedSignWithTender,

        /// <summary>
        /// 合同签章（CA/扫码签章，提交时不校验）
        /// </summary>
        NeedSignWithContract,

        /// <summary>
        /// 签章后提交，不显示CA/扫码签章按钮
        /// </summary>
        NeedSignWithMark,

        /// <summary>
        /// 项目负责人签字，不显示CA/扫码签章按钮
        /// </summary>
        NeedPersonManagerSign
    }
}
