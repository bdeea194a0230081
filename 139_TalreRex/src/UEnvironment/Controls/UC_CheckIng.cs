using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Pridevio.Entities;
using TalreRex.Controls;
using TalreRex.Utils;

namespace TalreRex.UEnvironment.Controls
{
    /// <summary>
    /// 环境检测页：逐项检测并列出结果；有未通过的项时弹出检测结果（uf_end，钥匙拔出时关闭）。
    /// “返回”发出 Delegate_chkback（没有订阅时调用构造时给的 back）
    /// </summary>
    public class UC_CheckIng : UserControl
    {
        /// <summary>打开着的检测结果窗口</summary>
        internal static Form uf_end;

        public event Delegate_CheckBack Delegate_chkback;

        private readonly Delegate_CheckBack back;
        private readonly ListView result_listView;

        public UC_CheckIng(Delegate_CheckBack back)
        {
            this.back = back;
            Name = "UC_CheckIng";
            Dock = DockStyle.Fill;
            Font = new Font("微软雅黑", 10F);
            result_listView = new ListView { View = View.Details, Dock = DockStyle.Fill, FullRowSelect = true };
            result_listView.Columns.Add("检测项", 200);
            result_listView.Columns.Add("结果", 420);
            Button back_button = new Button { Text = "返回", Dock = DockStyle.Bottom, Height = 34 };
            back_button.Click += (s, e) => (Delegate_chkback ?? this.back)(this, e);
            Controls.Add(result_listView);
            Controls.Add(back_button);
            Load += (s, e) => RunChecks();
        }

        private void RunChecks()
        {
            List<string> failed = new List<string>();
            Check("操作系统", () => { string os = MainForm_Utils.ChkOSversion(); return MainForm_Utils.ChkOSversionIsValid(os) ? os : null; }, failed);
            Check("系统位数", () => { string digit = MainForm_Utils.GetOSDigit(); return digit == "unknow" ? null : digit; }, failed);
            Check(".NET Framework 4.0", () => MainForm_Utils.GetVersionFromRegistryForNET("4.0") ? "已安装" : null, failed);
            Check("电子钥匙", () => new UTCDriver().GetUsbDevices().Count > 0 ? "已插入" : null, failed);
            Check("电子钥匙驱动", () =>
            {
                USPnDevice device = new UC_CHKey_Utils().GetKeyDriverInfo();
                return device != null && device.DriverIsAvailbale ? device.DriverDLL : null;
            }, failed);
            if (failed.Count > 0)
            {
                UTCTIP.UTCCodePop pop = new UTCTIP.UTCCodePop();
                pop.label1.Text = "检测完成";
                pop.label2.Text = "";
                pop.label3.Text = "未通过：" + string.Join("、", failed.ToArray());
                uf_end = pop;
                uf_end.Show();
            }
        }

        /// <summary>check 返回通过时的说明，未通过时返回 null（或抛出异常）</summary>
        private void Check(string name, Func<string> check, List<string> failed)
        {
            string result = null;
            try
            {
                result = check();
            }
            catch (Exception ex)
            {
                Globals.logger.Error("环境检测" + name + "：" + ex.Message);
            }
            ListViewItem item = new ListViewItem(new string[] { name, result ?? "未通过" });
            item.ForeColor = result == null ? Color.Red : MainForm_Utils.GetOKColor();
            result_listView.Items.Add(item);
            if (result == null)
            {
                failed.Add(name);
            }
        }
    }
}
