namespace WELRITEC.ProjectService.Model
{
    /// <summary>
    /// 单表总价（报价方式 02）时的标的清单行：与标的信息同样的列，报价界面按总价列出。
    /// </summary>
    public class TotalPriceSubjectInfo : SubjectInfo
    {
    }
}
