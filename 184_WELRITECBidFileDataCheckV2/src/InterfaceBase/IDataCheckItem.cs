using Comm.Controls.VCL;
using WELRITEC.BidFileDataCheckV2.Controls;
using WELRITEC.BidFileDataCheckV2.Model;

namespace WELRITEC.BidFileDataCheckV2.InterfaceBase
{
    /// <summary>
    /// Each check panel implements this interface; LoadData fills it, and IsVerifyPass decides
    /// whether encryption may go on.
    /// </summary>
    public interface IDataCheckItem
    {
        /// <summary>
        /// 序列号
        /// </summary>
        int SerialNumber { set; get; }

        /// <summary>
        /// 界面高度
        /// </summary>
        int ControlHeight { set; get; }

        /// <summary>
        /// 检查类型
        /// </summary>
        string CheckType { set; get; }

        /// <summary>
        /// 是否显示
        /// </summary>
        bool IsVisible { set; get; }


        /// <summary>
        /// 加载数据
        /// </summary>
        /// <returns></returns>
        bool LoadData();

        /// <summary>
        /// Returns false to block; CtrlSAPCheck shows its own message before returning false.
        /// </summary>
        bool IsVerifyPass();
      

        /// <summary>
        /// 跳转到下一个微件
        /// </summary>
        event FormFinishedActionHandle FormFinishedActionEvent;
    }
    /// <summary>
    /// msg carries the check type to jump to; CtrlSAPCheck sends "SAPPrice".
    /// </summary>
    public delegate void FormFinishedActionHandle(string msg);
}
