using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalreRex.UEnvironment.Controls
{
    /// <summary>开始检测的事件</summary>
    public delegate void Delegate_Check(object sender, EventArgs e);

    /// <summary>返回检测首页的事件</summary>
    public delegate void Delegate_CheckBack(object sender, EventArgs e);

    /// <summary>
    /// 环境检测首页：“开始检测”调用 check（切换到检测页 UC_CheckIng）
    /// </summary>
    public class UC_CheckParent : UserControl
    {
        public UC_CheckParent(Delegate_Check check)
        {
            Name = "UC_CheckParent";
            Dock = DockStyle.Fill;
            Font = new Font("微软雅黑", 11F);
            Label tip_label = new Label { Text = "检测电脑的签章使用环境：操作系统、.NET Framework、电子钥匙及其驱动", Location = new Point(40, 40), AutoSize = true };
            Button check_button = new Button { Text = "开始检测", Location = new Point(40, 90), Size = new Size(120, 36) };
            check_button.Click += (s, e) => check(this, e);
            Controls.AddRange(new Control[] { tip_label, check_button });
        }
    }
}
