using System;
using System.Windows.Forms;

namespace WELRITEC.BiddingTemplateForWord
{
    /// <summary>
    /// 关闭模板编辑前的保存确认：IsSaveFlag 为所点的按钮（是：保存后关闭，否：不保存关闭，取消或关闭窗口：不关闭）。
    /// </summary>
    public class FrmSaveTemplateFile : Form
    {
        public DialogResult IsSaveFlag { get; private set; } = DialogResult.Cancel;

        public FrmSaveTemplateFile()
        {
            Text = "提示";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(380, 110);
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            Label lblMessage = new Label { Text = "是否保存当前模板文件？", AutoSize = true, Location = new System.Drawing.Point(20, 22) };
            Controls.Add(lblMessage);
            AddButton("是", DialogResult.Yes, 100);
            AddButton("否", DialogResult.No, 190);
            AddButton("取消", DialogResult.Cancel, 280);
        }

        private void AddButton(string text, DialogResult result, int x)
        {
            Button button = new Button { Text = text, Name = "btn" + result, Size = new System.Drawing.Size(80, 28), Location = new System.Drawing.Point(x, 64) };
            button.Click += (s, e) =>
            {
                IsSaveFlag = result;
                Close();
            };
            Controls.Add(button);
        }
    }
}
