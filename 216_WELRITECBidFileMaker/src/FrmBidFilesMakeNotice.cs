using System;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BaseLibrary;

namespace WELRITEC.BidFileMaker
{
    /// <summary>
    /// 投标文件制作提示（设置 IsShowBidFilesMakeNotice 为 true 时主窗口打开后显示；勾选“不再提示”后写回 false）
    /// </summary>
    public class FrmBidFilesMakeNotice : Form
    {
        private readonly Label lblNotice = new Label();
        private readonly CheckBox chkNotShow = new CheckBox();
        private readonly Button btnOk = new Button();

        public FrmBidFilesMakeNotice()
        {
            this.Text = "提示";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(460, 190);
            lblNotice.Location = new Point(20, 20);
            lblNotice.Size = new Size(420, 90);
            lblNotice.Text = "请按招标文件的要求编制投标文件：逐章填写、报价，完成后在“完成”页检查各章节文件是否已生成。";
            chkNotShow.Name = "chkNotShow";
            chkNotShow.Text = "不再提示";
            chkNotShow.Location = new Point(20, 130);
            chkNotShow.AutoSize = true;
            btnOk.Name = "btnOk";
            btnOk.Text = "确定";
            btnOk.Location = new Point(340, 125);
            btnOk.Size = new Size(100, 32);
            btnOk.Click += btnOk_Click;
            this.AcceptButton = btnOk;
            this.Controls.Add(lblNotice);
            this.Controls.Add(chkNotShow);
            this.Controls.Add(btnOk);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (chkNotShow.Checked)
            {
                SettingConfig.SystemConfigManager().SetAppSettingsIsShowBidFilesMakeNotice("false");
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
