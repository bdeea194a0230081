using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WELRITEC.BidFileMaker
{
    /// <summary>
    /// 导出完成的提示：提示文字与导出文件的位置，可打开所在目录；确定关闭
    /// </summary>
    public class FrmShowMessage : Form
    {
        private readonly string _filePath;

        public FrmShowMessage(string message, string filePath)
        {
            _filePath = filePath;
            Text = "提示";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(420, 150);
            Controls.Add(new Label { Name = "lblMessage", Text = message, Location = new Point(20, 20), Size = new Size(380, 24) });
            Controls.Add(new Label { Name = "lblPath", Text = filePath, Location = new Point(20, 50), Size = new Size(380, 40) });
            Button btnOpen = new Button { Name = "btnOpen", Text = "打开目录", Location = new Point(210, 105), Size = new Size(90, 30) };
            btnOpen.Click += btnOpen_Click;
            Button btnOk = new Button { Name = "btnOk", Text = "确定", Location = new Point(310, 105), Size = new Size(90, 30), DialogResult = DialogResult.OK };
            Controls.Add(btnOpen);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            string folder = Path.GetDirectoryName(_filePath);
            if (Directory.Exists(folder))
                Process.Start(folder);
        }
    }
}
