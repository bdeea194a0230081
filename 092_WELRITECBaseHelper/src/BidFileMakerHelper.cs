/*
 * Holds one static, settable reference to a WinForms Form, shared across the process, with no
 * other logic.
 */
using System.Windows.Forms;
using WELRITEC.FrmMessageBox;
using WELRITEC.BaseModel.BidFile;

namespace WELRITEC.BaseHelper
{
    /// <summary>
    /// 投标文件制作工具操作辅助类
    /// </summary>
    public class BidFileMakerHelper
    {
        public static Form BidFileMakerMainForm { get; set; }
    }
}
