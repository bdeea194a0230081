using System.Windows.Forms;

namespace WELRITEC.BillProject
{
    /// <summary>
    /// 事件帮助类
    /// </summary>
    public static class DelegateHelper
    {
        /// <summary>
        /// 显示加载控件
        /// </summary>
        /// <param name="loadingText">加载项名称</param>
        /// <param name="control">加载控件</param>
        public delegate void ShowLoadingEvent(string loadingText, Control control);

        /// <summary>
        /// 隐藏加载控件
        /// </summary>
        /// <param name="control"></param>
        public delegate void HideLoadingEvent(Control control);

        /// <summary>
        /// 加载树事件
        /// </summary>
        public delegate void LoadTreeView();

        /// <summary>
        /// 系统提示事件
        /// </summary>
        /// <param name="hint"></param>
        public delegate void OnHintEvent(string hint);

        /// <summary>
        /// 导出Xm错误提示时间
        /// </summary>
        public delegate void ExportXmDelegatel();

        /// <summary>
        /// 删除表删除报错事件
        /// </summary>
        public delegate void DeleteTableError();
    }
}
