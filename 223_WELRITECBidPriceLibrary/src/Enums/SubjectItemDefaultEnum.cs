namespace WELRITEC.BidPriceLibrary.Enums
{
    /// <summary>
    /// defaultTable is 10, not 0, so default(SubjectItemDefaultEnum) is totalTable; new members
    /// need numbers other than 0 to 6 and 10.
    /// </summary>
    public enum SubjectItemDefaultEnum
    {
        /// <summary>
        /// 暂时的默认表
        /// </summary>
        defaultTable = 10,

        /// <summary>
        /// 造价汇总表
        /// </summary>
        totalTable = 0,

        /// <summary>
        /// 设计概算各项费用表
        /// </summary>
        itemizedPrices = 1,

        /// <summary>
        /// 主要材料设备表
        /// </summary>
        necessaryAndSpecialTools = 2,

        /// <summary>
        /// 技术措施项目费用计算表
        /// </summary>
        technicalItemizedPrices = 3,

        /// <summary>
        /// 设计概算计算详细表
        /// </summary>
        backUpItemizedPrices = 4,

        /// <summary>
        /// 建筑安装工程量清单表-导入
        /// </summary>
        importedItemizedPrices = 5,

        /// <summary>
        /// 采购清单
        /// </summary>
        purchaseList = 6
    }
}
