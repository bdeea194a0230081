using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.ProjectManage.UserControls
{
    /// <summary>
    /// 加载中的提示：居中显示一行文字（_loadingInfo），加载时显示，加载完隐藏
    /// </summary>
    public class AsynchLoading : UserControl
    {
        /// <summary>
        /// 提示文字
        /// </summary>
        public string _loadingInfo = "正在加载...";

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, _loadingInfo, Font, ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
