using System.Drawing;
using System.Windows.Forms;

namespace TalreRex.Controls
{
    /// <summary>
    /// 我的钥匙：没有插入电子钥匙
    /// </summary>
    public class UC_Nokey : UserControl
    {
        public UC_Nokey()
        {
            Name = "UC_Nokey";
            Dock = DockStyle.Fill;
            Controls.Add(new Label { Text = "未检测到电子钥匙，请插入电子钥匙", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font("微软雅黑", 14F) });
        }
    }
}
