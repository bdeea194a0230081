/*
 * Contract for one data-check item: LoadData fills it and reports success, IsVerifyPass tells
 * whether it passes before submission, and FormFinishedActionEvent hands back a message string.
 */
namespace WELRITEC.BidFileDataCheckV2.InterfaceBase
{
    public interface IDataCheckItem
    {
        int SerialNumber { get; set; }

        int ControlHeight { get; set; }

        string CheckType { get; set; }

        bool IsVisible { get; set; }

        /// <summary>
        /// 加载用户控件数据
        /// </summary>
        /// <returns>返回加载数据成功标识</returns>
        bool LoadData();
        /// <summary>
        /// 提交前验证
        /// </summary>
        /// <returns>验证是否通过</returns>
        bool IsVerifyPass();

        event FormFinishedActionHandle FormFinishedActionEvent;
    }

    public delegate void FormFinishedActionHandle(string msg);
}
