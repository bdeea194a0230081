namespace WELRITEC.BillForm.Model
{
    /// <summary>
    /// 基础接口
    /// </summary>
    public interface IBase
    {
        /// <summary>
        /// 清单类型
        /// </summary>
        string BillType { get; }
    }
}
