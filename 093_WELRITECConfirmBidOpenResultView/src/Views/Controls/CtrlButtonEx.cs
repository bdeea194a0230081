using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.ConfirmBidOpenResult.Common;

namespace WELRITEC.ConfirmBidOpenResult.Views.Controls
{
    /// <summary>
    /// 工具栏的一个按钮：按类型显示文字，点击时以 ClickButton 交出其类型
    /// </summary>
    public class CtrlButtonEx : UserControl
    {
        private readonly Label lblText = new Label();
        private Consts.ButtonType buttonType;

        public event Action<Consts.ButtonType> ClickButton;

        public CtrlButtonEx()
        {
            Height = 44;
            Cursor = Cursors.Hand;
            BackColor = Color.FromArgb(99, 99, 99);
            lblText.Dock = DockStyle.Fill;
            lblText.TextAlign = ContentAlignment.MiddleCenter;
            lblText.Font = new Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            lblText.ForeColor = Color.White;
            lblText.Click += (s, e) => ClickButton?.Invoke(buttonType);
            Controls.Add(lblText);
        }

        public void Init(Consts.ButtonType type)
        {
            buttonType = type;
            Name = type.ToString();
            Tag = Name;
            switch (type)
            {
                case Consts.ButtonType.CASign: lblText.Text = "数字证书签章"; break;
                case Consts.ButtonType.QRSign: lblText.Text = "扫码签章"; break;
                case Consts.ButtonType.CancelSign: lblText.Text = "撤销签章"; break;
                case Consts.ButtonType.Submit: lblText.Text = "提交"; break;
                case Consts.ButtonType.Exit: lblText.Text = "退出"; break;
            }
        }
    }
}
