using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Net.Pkcs11Admin;
using Net.Pkcs11Interop.Common;
using Pridevio.Entities;
using Pridevio.Utils;
using TalreRex.Controls;

namespace TalreRex.Forms
{
    /// <summary>
    /// 电子钥匙登录：输入钥匙的 PIN 码，找到钥匙的插槽后记下 PIN 和插槽（PridevioEUkey），授权检查用它读钥匙
    /// </summary>
    public class Device_Login : Form
    {
        private TextBox pin_textBox;
        private Label tip_label;

        public Device_Login()
        {
            Label pin_label = new Label { Text = "请输入电子钥匙的PIN码：", Location = new Point(20, 20), AutoSize = true };
            pin_textBox = new TextBox { Location = new Point(20, 48), Width = 280, UseSystemPasswordChar = true };
            tip_label = new Label { Location = new Point(20, 80), Size = new Size(280, 36), ForeColor = Color.Red };
            Button ok_button = new Button { Text = "登录", Location = new Point(130, 122), Size = new Size(80, 28) };
            Button cancel_button = new Button { Text = "取消", Location = new Point(220, 122), Size = new Size(80, 28), DialogResult = DialogResult.Cancel };
            ok_button.Click += OK_button_Click;
            Controls.AddRange(new Control[] { pin_label, pin_textBox, tip_label, ok_button, cancel_button });
            AcceptButton = ok_button;
            CancelButton = cancel_button;
            Text = "电子钥匙登录";
            Font = new Font("微软雅黑", 9F);
            ClientSize = new Size(320, 165);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
        }

        private void OK_button_Click(object sender, EventArgs e)
        {
            string pin = pin_textBox.Text;
            if (string.IsNullOrEmpty(pin))
            {
                tip_label.Text = "PIN码不能为空";
                return;
            }
            CKR ckr = CKR.CKR_OK;
            List<string> keys = null;
            Pkcs11Slot slot = null;
            try
            {
                slot = new PRIDEVIOServices().GetSelectedSlot(pin, out ckr, out keys);
            }
            catch (Exception ex)
            {
                Globals.logger.Error("钥匙登录：" + ex);
            }
            if (slot == null)
            {
                tip_label.Text = PridevioErrs.GetLoginError(ckr, keys);
                return;
            }
            PridevioEUkey.KeyPin = pin;
            PridevioEUkey.p11slot = slot;
            UC_CHKeyInfos.UC_KeyInfo.slot = slot;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
