using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Pridevio.Entities;

namespace TalreRex.Controls
{
    /// <summary>
    /// 我的钥匙：电子钥匙的驱动没有安装，给出驱动的下载地址（UTCEKACI 中该钥匙的 DriverUrl）
    /// </summary>
    public class UC_DLDriver : UserControl
    {
        public UC_DLDriver()
        {
            Name = "UC_DLDriver";
            Dock = DockStyle.Fill;
            Font = new Font("微软雅黑", 11F);
            string url = PridevioEUkey.Ware == null ? null : PridevioEUkey.Ware.DriverUrl;
            Label tip_label = new Label { Text = "未检测到电子钥匙的驱动程序，或钥匙的管理工具没有运行：请下载安装后重新插入电子钥匙", Location = new Point(40, 40), AutoSize = true };
            LinkLabel dl_link = new LinkLabel { Text = string.IsNullOrEmpty(url) ? "没有驱动的下载地址" : url, Location = new Point(40, 80), AutoSize = true, Enabled = !string.IsNullOrEmpty(url) };
            dl_link.LinkClicked += (s, e) =>
            {
                try
                {
                    Process.Start(url);
                }
                catch (Exception ex)
                {
                    Globals.logger.Error("打开驱动下载地址：" + ex);
                }
            };
            Controls.AddRange(new Control[] { tip_label, dl_link });
        }
    }
}
