using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BatchPacksBidOpeningV4.Common;

namespace WELRITEC.BatchPacksBidOpeningV4.View
{
    /// <summary>
    /// The decryption password of a pack whose key envelope is asymmetric (EncMethod "04"): the
    /// bidder types the password set when the bid was encrypted; it closes with OK only when the
    /// password matches, and a wrong one is refused. Declared by no part; written from
    /// PackBidOpeningStatusController, which opens it with the password and the pack's name.
    /// </summary>
    public class FrmDecPW : Form
    {
        private readonly string _passWord;
        private readonly TextBox txtPassWord = new TextBox();
        private readonly Label lblTip = new Label();

        public FrmDecPW(string passWord, string packInfo)
        {
            _passWord = passWord;
            Text = Consts.GetLangHelperInstance().GetValueByKey("FrmDecPW_Title", "输入解密密码");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 150);
            Label lblPack = new Label { Text = packInfo, AutoEllipsis = true };
            lblPack.SetBounds(15, 12, 330, 22);
            txtPassWord.SetBounds(15, 42, 330, 24);
            txtPassWord.UseSystemPasswordChar = true;
            lblTip.SetBounds(15, 72, 330, 22);
            lblTip.ForeColor = Color.Red;
            Button btnOK = new Button { Text = "确定" };
            btnOK.SetBounds(176, 104, 80, 30);
            btnOK.Click += btnOK_Click;
            Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            btnCancel.SetBounds(265, 104, 80, 30);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lblPack, txtPassWord, lblTip, btnOK, btnCancel });
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtPassWord.Text == _passWord)
            {
                DialogResult = DialogResult.OK;
                return;
            }
            lblTip.Text = Consts.GetLangHelperInstance().GetValueByKey("FrmDecPW_Wrong", "密码错误，请重新输入");
            txtPassWord.SelectAll();
            txtPassWord.Focus();
        }
    }
}
