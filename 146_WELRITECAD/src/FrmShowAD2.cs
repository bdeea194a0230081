using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.AD
{
    /// <summary>
    /// 弹出广告窗口（ad\formShowAD.xml 的 isShow 为 true 时由 ViewAD 打开）。广告内容不在本程序中：
    /// 此窗口是空白的占位窗口，关闭即返回。
    /// </summary>
    public class FrmShowAD2 : Form
    {
        public FrmShowAD2()
        {
            this.Text = "广告";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(400, 300);
            this.ShowInTaskbar = false;
        }
    }
}
