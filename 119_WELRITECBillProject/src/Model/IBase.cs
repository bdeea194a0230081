namespace WELRITEC.BillProject.Model
{
    /// <summary>
    /// 强制定义属性
    /// </summary>
    public interface IBase {
        /// <summary>
        /// 工程类型 定义类型
        /// </summary>
        string BillType { get; }
    }
}
