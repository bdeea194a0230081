using System.Windows.Forms;

namespace WELRITEC.BidPrice.Common
{
    public interface IControlReminder
    {
        /// <summary>
        /// 正在导入或导出
        /// </summary>
        bool IsImportingOrExporting { get; set; }

        /// <summary>
        /// This control hosts the loading indicator and progress display.
        /// </summary>
        Control ReminderForm { get; }

        /// <summary>
        /// 加载indicator part的title
        /// </summary>
        /// <param name="b">显示或隐藏</param>
        void SetLoadingVisible(bool b);
        /// <summary>
        /// 加载导入或导出的内容
        /// </summary>
        /// <param name="title"></param>
        /// <param name="article"></param>
        /// <param name="rowCount"></param>
        void SetLoadingProgressContent(string title, int article, int rowCount);

        /// <summary>
        /// 加载导入或导出进度条
        /// </summary>
        /// <param name="b">显示或隐藏</param>
        /// <param name="maxValue">进度条最大值</param>
        void SetLoadingProgressVisible(bool b, int maxValue);

        /// <summary>
        /// 显示信息
        /// </summary>
        /// <param name="content">显示内容</param>
        void SetLoading(string content);
    }
}
