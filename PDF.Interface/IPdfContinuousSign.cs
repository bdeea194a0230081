using System.Windows.Forms;

namespace PDF.Interface
{
    /// <summary>
    /// 支持连续签章的控件接口
    /// </summary>
    public interface IPdfContinuousSign
    {
        /// <summary>
        /// 开启连续签章事件
        /// </summary>
        event ControlEventHandler OnSetUpContinuousSign;
        /// <summary>
        /// 关闭连续签章事件
        /// </summary>
        event ControlEventHandler OnCancleContinuousSign;
        /// <summary>
        /// 取消连续签章模式
        /// </summary>
        void CancleConinuousSignModel();
    }
}
