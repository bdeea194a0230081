/*
 * Defines an empty user control whose only setup is the designer's, a fixed 12-pixel font with
 * automatic scaling switched off.
 */
using System.Windows.Forms;

namespace WELRITEC.FormBase.Controls.TabEx
{
    /// <summary>
    /// 继承Tab页面可以滚动的类
    /// </summary>
    public partial class CtrlTabEx : UserControl
    {
        #region 系统方法，不允许改动
        /// <summary>
        /// 构造函数
        /// </summary>
        public CtrlTabEx()
        {
            InitializeComponent();

        }
#endregion
    }
}
