using System.Drawing;
using System.Windows.Forms;

namespace WELRITEC.VideoConference
{
    /// <summary>
    /// 本机未安装（未注册）视频会议客户端时的提示
    /// </summary>
    public class FrmFSTip : Form
    {
        private static FrmFSTip _instance;

        public static FrmFSTip Instance
        {
            get
            {
                if (_instance == null || _instance.IsDisposed)
                    _instance = new FrmFSTip();
                return _instance;
            }
        }

        private FrmFSTip()
        {
            this.Text = "提示";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(360, 120);
            Label lblTip = new Label { Text = "未检测到视频会议客户端，请安装后重试。", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            Button btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(lblTip);
            Controls.Add(btnOk);
            this.AcceptButton = btnOk;
        }
    }
}
