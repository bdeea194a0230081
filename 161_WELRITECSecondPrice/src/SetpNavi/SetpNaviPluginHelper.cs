/*
 * Defines numeric codes for step-navigation operations and step actions.
 */
using WELRITEC.SecondPriceModels;

namespace WELRITEC.SecondPrice.SetpNavi
{
    /// <summary>
    /// Each value is set explicitly, and no member uses 3.
    /// </summary>
    public enum StepOperationType
    {
        //返回步骤状态信息
        PRICE_STATE=0,
        //编制Pdf文档
        COMPOSE_PDF=1,
        //关闭Pdf文档
        CLOSE_PDF=2,
        //关闭步骤
        CLOSE_NAVIGATION = 4,
        //隐藏右键菜单
        HIDDEN_CONTEXTMENU=5
    }

    public enum StepActionTypeEnum
    {
        OpenPDF = 0,
        RefreshFactor = 1
    }
}
