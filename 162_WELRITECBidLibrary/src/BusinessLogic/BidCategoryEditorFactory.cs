using System.Windows.Forms;

namespace WELRITEC.BidLibrary.BusinessLogic {
    /// <summary>
    /// 项目类别编辑器工厂类
    /// </summary>
    public class BidCategoryEditorFactory {
        #region 构造
        /// <summary>
        /// 无参数构造方法
        /// </summary>
        public BidCategoryEditorFactory() {
        }
        #endregion
    }
}
