using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WELRITEC.BatchPacksBidOpeningV4.Common;
using WELRITEC.ProjectService.Model;

namespace WELRITEC.BatchPacksBidOpeningV4.View
{
    /// <summary>
    /// Tells the bidder which packs are void for this opening (their opening in the other stage
    /// ended without a decrypted bid) and are left out; when no pack is left, it says the tool
    /// will close. Declared by no part; written from MainController, which shows it once.
    /// </summary>
    public class FrmInvalidPacksTip : Form
    {
        public FrmInvalidPacksTip(List<PackInfo> invalidPackInfoList, bool isCloseFrmMain)
        {
            Text = Consts.GetLangHelperInstance().GetValueByKey("FrmInvalidPacksTip_Title", "提示");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            BackColor = Color.White;
            ClientSize = new Size(420, 260);
            Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Pixel);

            string tip = string.Format(Consts.GetLangHelperInstance().GetValueByKey("FrmInvalidPacksTip_lblTip",
                "以下{0}在上一阶段开标中未解密成功，已作废，不能参加本次开标："), Consts.PackNameCall);
            if (isCloseFrmMain)
            {
                tip += Consts.GetLangHelperInstance().GetValueByKey("FrmInvalidPacksTip_lblClose", "没有可以开标的" + Consts.PackNameCall + "，开标工具将关闭。");
            }
            Label lblTip = new Label { Text = tip, Location = new Point(16, 12), Size = new Size(388, 40), Name = "lblTip" };
            ListBox lstPacks = new ListBox { Location = new Point(16, 56), Size = new Size(388, 150), Name = "lstPacks" };
            foreach (PackInfo packInfo in invalidPackInfoList)
            {
                lstPacks.Items.Add(packInfo.PackNameWithCode);
            }
            Button btnOK = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(164, 216), Size = new Size(92, 30), Name = "btnOK" };
            Controls.Add(lblTip);
            Controls.Add(lstPacks);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
        }
    }
}
